/*
 * The spikes carry the bear-killing puzzle. While the dolphin is in the room and not grilled, it
 * counts as lying on them, and they can't be picked up. Thrown at the Jumppad after the platform
 * has been looked at, the first throw only drops them back into the room. A later throw kills the
 * bear if it is alive, by setting Platform.isBearDead, and in either case removes the spikes from
 * the inventory without returning them to the room. A missed second throw at the Bear also counts
 * as that first throw.
 */
using System.Collections.Generic;
using UnityEngine;

public class Spikes : Item, ILookAt, IPickUp, IUseWith {
    public Dolphin Dolphin;
    public Platform Platform;
    /// <summary>
    /// Only ever goes from 0 to 1. Any value above 0 takes the miss branch, which returns the
    /// spikes to the room.
    /// </summary>
    private int throwAtBear = 0;
    /// <summary>
    /// Set by the first failed throw at either target, and it is what lets the next jumppad throw
    /// hit the bear.
    /// </summary>
    private bool hasThrownSpikes = false;

    public void OnLookAt()
    {
        // Same test as in OnPickUp: the dolphin counts as lying on the spikes only while it is in
        // the current room and isOnGrill is false.
        if (GameState.Instance.CurrentRoom.Items.Contains(Dolphin) && !Dolphin.isOnGrill)
        {
            var narrative = new List<string>();
            narrative.Add("=> Take a look at the spikes.");
            narrative.Add("There's a dead dolphin lying on them.");
            DisplayDialogue(narrative);
        }
        else
        {
            var narrative = new List<string>();
            narrative.Add("=> Take a look at the the spikes.");
            narrative.Add("Pointy spikes, the most common cause of death and frustration in platformer games.");
            DisplayDialogue(narrative);
        }
    }
    public void OnPickUp()
    {
        if (GameState.Instance.CurrentRoom.Items.Contains(Dolphin) && !Dolphin.isOnGrill)
        {
            var narrative = new List<string>();
            narrative.Add("=> Pick up the the spikes.");
            narrative.Add("There's a dead dolphin lying on them.");
            DisplayDialogue(narrative);
        }
        else
        {
            var narrative = new List<string>();
            narrative.Add("=> Pick up the the spikes.");
            narrative.Add("Carefull...");
            narrative.Add("Carefull...");
            narrative.Add("Got 'em.");
            DisplayDialogue(narrative);
            Pickup(this);
        }
    }


    public bool IsUseableWith(Item item)
    {
        return item is Jumppad || item is Bear;
    }

    public void OnUseWith(Item item)
    {
        if (item is Jumppad)
        {
            // Before the platform is looked at, the bear is unknown, so the throw is refused and
            // nothing changes.
            if (!Platform.getWasLookedAt())
            {
                var narrative = new List<string>();
                narrative.Add("=> Throw the spikes on the jumppad.");
                narrative.Add("Why would I do that?");
                DisplayDialogue(narrative);
            }
            else
            {
                if (hasThrownSpikes)
                {
                    if (!Platform.isBearDead)
                    {
                        var narrative = new List<string>();
                        narrative.Add("=> Try throwing the spikes again.");
                        narrative.Add("Ok. This time I'm going to be more careful.");
                        narrative.Add("Aaaand...");
                        narrative.Add("*sproink*");
                        narrative.Add("*growl*");
                        narrative.Add("Headshot!");
                        narrative.Add("*crash*");
                        narrative.Add("Ha, in its shock the bear jumped of the platform and fell to its death.");
                        DisplayDialogue(narrative);
                        // The spikes leave the inventory without AddToRoom, so after this throw
                        // they are not returned to the room; the else branch below does the same.
                        GameState.Instance.CurrentInventory.Remove(this);
                        Platform.isBearDead = true;
                    }
                    else
                    {
                        var narrative = new List<string>();
                        narrative.Add("=> Try throwing the spikes again.");
                        narrative.Add("Yeah thats fun!");
                        narrative.Add("Aaaand...");
                        narrative.Add("*sproink*");
                        narrative.Add("...");
                        narrative.Add("Mmh, I hit nothing.");
                        DisplayDialogue(narrative);
                        GameState.Instance.CurrentInventory.Remove(this);
                    }
                }
                else
                {
                    var narrative = new List<string>();
                    narrative.Add("=> Throw the spikes on the jumppad.");
                    narrative.Add("Killing the bear with a trickshot. I like the way you think.");
                    narrative.Add("Aaaand...");
                    narrative.Add("Oops.");
                    narrative.Add("Ouch! My foot! I dropped them on my foot. I have to be more careful with those spikes.");
                    DisplayDialogue(narrative);
                    // Removal plus AddToRoom puts the spikes back on the ground, so they must be
                    // picked up again before the real throw.
                    hasThrownSpikes = true;
                    GameState.Instance.CurrentInventory.Remove(this);
                    AddToRoom(this);
                }
            }
        }

        // Example: the first Bear throw only raises throwAtBear to 1. The second one misses, sets
        // hasThrownSpikes and drops the spikes in the room, so the next Jumppad throw kills a live
        // bear.
        if (item is Bear)
        {
            if (throwAtBear == 0)
            {
                var narrative = new List<string>();
                narrative.Add("=> Throw the spikes on the bear.");
                narrative.Add("I could try, but i think i wont hit it.");
                narrative.Add("It is too far away!");
                DisplayDialogue(narrative);
                throwAtBear++;
            }
            else
            {
                var narrative = new List<string>();
                narrative.Add("=> Throw the spikes on the bear I said");
                narrative.Add("Ok i will try.");
                narrative.Add("...");
                narrative.Add("Like I said, I missed.");
                DisplayDialogue(narrative);
                hasThrownSpikes = true;
                GameState.Instance.CurrentInventory.Remove(this);
                AddToRoom(this);
            }
        }
    }

    public bool IsPickupable()
    {
        return true;
    }
}
