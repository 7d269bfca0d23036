/*
 * A matchbox that holds a coin and burns the trash. The EuroCoin is picked up the first time the
 * matches are looked at, or, if that never happened, when they burn the trash. foundCoin keeps the
 * coin from being given twice.
 */
using System.Collections.Generic;

public class Match : Item, ILookAt, IPickUp, IUseWith
{
    public EuroCoin EuroCoin;

    private bool foundCoin              = false;

    #region Implementation of IPickUp

    public void OnPickUp()
    {
        DisplayDialogue(new List<string>{"=> Pick up the matches.", "Done."});
        Pickup(this);
    }

    public bool IsPickupable()
    {
        return true;
    }

    #endregion

    #region Implementation of ILookAt

    public void OnLookAt()
    {
        if(foundCoin)
            DisplayDialogue(new List<string>{"=> Look at the matches.", "We didn't start the fire.", "Yet..."});
        else
        {
            DisplayDialogue(new List<string>{"=> Look at the matches.", "Oh, there's a coin in the box."});
            Pickup(EuroCoin);
            foundCoin = true;
        }
    }

    #endregion

    #region Implementation of IUseWith

    public bool IsUseableWith(Item item)
    {
        return (item is Trash);
    }

    public void OnUseWith(Item item)
    {
        if(item is Trash)
        {
            Trash trash = item as Trash;

            // Burning is refused until the trash has been searched, and in that case the matches
            // are kept.
            if(!trash.Searched)
                DisplayDialogue(new List<string>{"=> You know, I cannot let you burn this stuff now.", "Come on, why?", "=> There might me something useful in there."});
            else
            {
                DisplayDialogue(new List<string>{"=> Burn the trash.", "I thought you would never ask. Fire in the hole!"});
                // The matches are used up by a successful burn, and Trash.Burn runs before the
                // coin check.
                Remove(this);
                trash.Burn();

                // Only reached if the box was never looked at. Example: burn first and look later,
                // and the look shows the fire lines instead of giving a second coin.
                if (!foundCoin)
                {
                    DisplayDialogue(new List<string> {"Oh, there was a coin in the matchbox."});
                    Pickup(EuroCoin);
                    foundCoin = true;
                }
            }
        }
    }
    #endregion
}
