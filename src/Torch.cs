/*
 * A torch that melts the snowman. Using it on the snowman removes the torch and the snowman and
 * adds the Carrot, Tophat and Waterpool fields to the room; the top hat and the knife use the
 * carrot later. The snow and the snowball only get a refusal, and looks cycle through three
 * replies by count.
 */
using System.Collections.Generic;

public class Torch : Item, ILookAt, IPickUp, IUseWith
{
    public Carrot Carrot;
    public Tophat Tophat;
    public Waterpool Waterpool;

    /// <summary>
    /// Values 0 and 1 choose the first two replies, and every later look repeats the last one.
    /// </summary>
    private int TimesLookedAt                           = 0;

    #region Implementation of ILookAt

    public void OnLookAt()
    {
        if(TimesLookedAt == 0)
            DisplayDialogue(new List<string>{"=> Look at the torch.", "It looks hot."});
        else if(TimesLookedAt == 1)
            DisplayDialogue(new List<string>{"=> Take a closer look of the torch!", "Ouch!"});
        else
            DisplayDialogue(new List<string>{"=> Take a closer look of the torch!", "Stop it!"});

        TimesLookedAt++;
    }
    #endregion

    #region Implementation of IPickUp

    public bool IsPickupable()
    {
        return true;
    }

    public void OnPickUp()
    {
        DisplayDialogue(new List<string>{"=> Pick up the torch.", "Ok."});
        Pickup(this);
    }

    #endregion

    #region Implementation of IUseWith

    public bool IsUseableWith(Item item)
    {
        return item is Snowman || item is IceSurroundings || item is Snowball;
    }

    public void OnUseWith(Item item)
    {
        if(item is Snowman)
        {
            DisplayDialogue(new List<string>{"=> Use the torch on the snowman.", "With pleasure.", "Oh, it melted into a pool of water. It's carrot and tophat are laying on the ground."});
            // The torch and the snowman are removed first, and the three items added next take the
            // snowman's place in the room.
            Remove(this);
            Remove(item);
            AddToRoom(this.Carrot);
            AddToRoom(this.Tophat);
            AddToRoom(this.Waterpool);
        }
        else if (item is IceSurroundings)
            DisplayDialogue(new List<string>{"=> Use the torch on the snow.", "It would take ages to melt all that snow.", "=> Can I take that as a 'no'?", "Yes."});
        else if (item is Snowball)
            DisplayDialogue(new List<string>{"=> Use the torch on the snowball.", "And then pick up another one?", "Forget it!"});
    }

    #endregion
}
