/*
 * Lets the player look at the diamond, pick it up and use it with Water. That use shows a
 * dialogue, then passes the diamond to Remove and the linked Key to Pickup, swapping one for the
 * other.
 */
using System.Collections.Generic;
using UnityEngine;

public class Diamond : Item, ILookAt, IPickUp, IUseWith
{
    public Key Key;

    public void OnLookAt()
    {
        var narrative = new List<string>();
        narrative.Add("=> What do you think of diamond?");
        narrative.Add("Rough question.");
        DisplayDialogue(narrative);
	}

    public bool IsPickupable()
    {
        return true;
    }

    public void OnPickUp()
    {
        var narrative = new List<string>();
        narrative.Add("=> Pick up the diamond.");
        narrative.Add("Ok.");
        DisplayDialogue(narrative);
        Pickup(this);
    }

    public bool IsUseableWith(Item item)
    {
        return item is Water;
    }

    public void OnUseWith(Item item)
    {
        // Only Water does anything here, matching IsUseableWith; any other item falls through with
        // no effect.
        if (item is Water)
        {
            var narrative = new List<string>();
            narrative.Add("=> Throw the diamond into the water.");
            narrative.Add("Seriously?");
            narrative.Add("=> Yes.");
            narrative.Add("Why?");
            narrative.Add("=> Just do it!");
            narrative.Add("...");
            narrative.Add("I got a...");
            narrative.Add("key?");
            DisplayDialogue(narrative);

            // The diamond is handed to Remove before the key is handed to Pickup.
            Remove(this);
            Pickup(Key);
        }
    }
}
