/*
 * A snowball that turns the mirror into a portal. Throwing it at the mirror is refused until
 * Mirror.WasLookedAt is true; after that, the snowball and mirror are removed and the Portal field
 * is added to the room. The snowman and the snow only get a refusal.
 */
using System.Collections.Generic;

public class Snowball : Item , ILookAt, IUseWith
{
    public Portal Portal;

    #region Implementation of ILookAt

    public void OnLookAt()
    {
        DisplayDialogue(new List<string> { "=> Take a look at the snowball.", "It looks cool."});
    }

    #endregion
    #region Implementation of IUseWith

    public bool IsUseableWith(Item item)
    {
        return ((item is Mirror) || (item is Snowman) || (item is IceSurroundings));
    }

    public void OnUseWith(Item item)
    {
        if(item is Mirror)
        {
            Mirror mirror = item as Mirror;
            // A single earlier look is enough; the mirror's own look count is not checked here.
            if(!mirror.WasLookedAt)
                DisplayDialogue(new List<string> { "=> Throw the snowball at the mirror!", "Why should I want to do that?" });
            else
            {
                DisplayDialogue(new List<string> {"=> Throw the snowball at the monster in the mirror!", "Ok...", "Great!", "It looks like the snow created some kind of portal."});
                Remove(this);
                Remove(item);
                AddToRoom(this.Portal);
            }
        }
        else if (item is IceSurroundings)
            DisplayDialogue(new List<string> {"=> Throw the snowball at the snow.", "Seriously?", "=> Yes.", "No."});
        else if (item is Snowman)
            DisplayDialogue(new List<string> { "=> Throw the snowball at the snowman.", "That would be like extinguishing a fire by drowning it in matches." });
    }

    #endregion
}
