/*
 * A top hat that yields a key when used with the carrot. The carrot branch counts tries in
 * useWithCount: the first hesitates, the second removes the carrot and the hat and adds Key to the
 * game state's inventory, and later ones only show a reply. The other targets accepted by
 * IsUseableWith each get a fixed line.
 */
using System.Collections.Generic;

public class Tophat : Item, ILookAt, IPickUp, IUseWith
{
    public Key Key;

    /// <summary>
    /// Counts only carrot uses; using the hat on any other target leaves it unchanged.
    /// </summary>
    private int useWithCount                            = 0;

    #region Implementation of ILookAt

    public void OnLookAt()
    {
        DisplayDialogue(new List<string>{"=> Take a look at the top hat.", "Black, and very british." });
    }

    #endregion
    #region Implementation of IPickUp

    public bool IsPickupable()
    {
        return true;
    }

    public void OnPickUp()
    {
        DisplayDialogue(new List<string>{"=> Pick up the top hat.", "Allright."});
        Pickup(this);
    }

    #endregion

    #region Implementation of IUseWith

    public bool IsUseableWith(Item item)
    {
        return ((item is Carrot) || (item is IceSurroundings) || (item is Portal) || (item is Mirror) || (item is Waterpool));
    }

    public void OnUseWith(Item item)
    {
        if(item is Carrot)
        {
            // Example: using the carrot twice gives counts 0 then 1, so the second try makes the
            // key and the counter ends at 2.
            switch(useWithCount)
            {
                case(0):
                    DisplayDialogue(new List<string>{"=> Use the carrot with the top hat.", "Why? I'm not sure..."});
                    break;
                case(1):
                    DisplayDialogue(new List<string>{"=> Just use the carrot with the top hat.", "...", "...", "...", "A rabbit jumped out of the top hat and gave me a key."});
                    Remove(item);
                    Remove(this);
                    // Like the knife, the hat puts Key directly into the GameState singleton's
                    // CurrentInventory.
                    Singleton<GameState>.Instance.CurrentInventory.Add(Key);
                    break;
                default:
                    DisplayDialogue(new List<string>{"=> I want to see the rabbit again.", "*signs*"});
                    break;
            }
            useWithCount++;
        }
        else if(item is IceSurroundings)
            DisplayDialogue(new List<string>{"=> Throw the hat into the snow.", "Why? I just picked that up."});
        else if(item is Waterpool)
            DisplayDialogue(new List<string>{"=> Throw the hat into the pool of water.", "Why? I just picked that up."});
        else if (item is Portal)
            DisplayDialogue(new List<string> { "=> Throw the carrot into the portal.", "That doesn't work, the portal is still closed." });
        else if(item is Mirror)
            DisplayDialogue(new List<string>{"=> Put the hat on and look at the mirror.", "The monster inside appears to be well dressed."});
    }

    #endregion
}
