/*
 * A knife that turns a carrot into a key. Using it on a carrot removes both the carrot and the
 * knife, then adds the Key field to the game state's inventory.
 */
using System.Collections.Generic;

public class Knife : Item, ILookAt, IPickUp, IUseWith
{
    public Key Key;

    #region Implementation of ILookAt

    public void OnLookAt()
    {
        DisplayDialogue(new List<string> {"=> Take a look at the knife.", "Should that be a sharp look?", "=> Nevermind."});
    }

    #endregion
    #region Implementation of IPickUp

    public bool IsPickupable()
    {
        return true;
    }

    public void OnPickUp()
    {
        DisplayDialogue(new List<string> { "=> Pick up the knife", "Fine..." });
        Pickup(this);
    }

    #endregion

    #region Implementation of IUseWith

    public bool IsUseableWith(Item item)
    {
        return (item is Carrot);
    }

    public void OnUseWith(Item item)
    {
        if (item is Carrot)
        {
            DisplayDialogue(new List<string> {"=> Carve the carrot with the knife!", "Ok. I made a key."});
            Remove(item);
            Remove(this);
            // The Key field is the item given, and it goes directly into the GameState singleton's
            // CurrentInventory rather than through Pickup.
            Singleton<GameState>.Instance.CurrentInventory.Add(Key);
        }
        else if (item is Mirror)
        {
            DisplayDialogue(new List<string> {"=> Stab the mirror monster with the knife!", "I don't want to go near that thing."});
        }
    }
    #endregion
}
