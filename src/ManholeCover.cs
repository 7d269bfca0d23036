/*
 * A manhole cover that ends up in the trash. Picking it up is refused while Trash.Manhole is true.
 * Throwing it into the trash passes it on through AddManholeCover, and if the trash is not burning
 * the cover is also put into the room. The water creature only rejects it as a trade, with a
 * different reply once TriedTrade is set.
 */
using System.Collections.Generic;

public class ManholeCover : Item, ILookAt, IPickUp, IUseWith
{
    public Trash Trash;

    /// <summary>
    /// Set by the first trade attempt with the creature; it only changes which reply is shown.
    /// </summary>
    private bool TriedTrade;

    #region Implementation of ILookAt

    public void OnLookAt()
    {
       DisplayDialogue(new List<string> { "=> Look at the manhole cover.", "It is curiously unburned." }); 
    }

    #endregion
    #region Implementation of IPickUp

    public bool IsPickupable()
    {
        return true;
    }

    public void OnPickUp()
    {
        if(Trash.Manhole)
            DisplayDialogue(new List<string>{"=> Pick up the manhole cover.", "I don't see why I would need it."});
        else
        {
            DisplayDialogue(new List<string>{"=> Pick up the manhole cover.", "Strange, there's no manhole beneath the manhole cover."});
            Pickup(this);
        }
    }
    #endregion

    #region Implementation of IUseWith

    public bool IsUseableWith(Item item)
    {
        // The creature counts as a target only once its FoundFriendly is true.
        return item is Trash || (item is WaterCreature && (item as WaterCreature).FoundFriendly);
    }

    public void OnUseWith(Item item)
    {
        if(item is Trash)
        {
            Trash trash = item as Trash;
            if(!trash.Burning)
            {
                DisplayDialogue(new List<string>{"=> Throw the manhole cover into the thrash.", "I guess I won't need it."});
                Remove(this);
                AddToRoom(this);
                trash.AddManholeCover();
            }
            else
            {
                DisplayDialogue(new List<string>{"=> Throw the manhole cover into the fire.", "Why?", "=> Because fire.", "Fair enough."});
                Remove(this);
                // When the trash is burning, the cover is removed without being added to the room,
                // unlike the non-burning case above.
                trash.AddManholeCover();
            }
        }
        else if(item is WaterCreature)
        {
            if(TriedTrade)
                DisplayDialogue(new List<string>{"=> Maybe you can trade the manhole cover?", "Already tried that. He says he's not interested."});
            else
            {
                DisplayDialogue(new List<string> { "=> Maybe you can trade the manhole cover?", "He says he's not interested." });
                TriedTrade = true;
            }
        }
    }
    #endregion
}
