/*
 * Handles the dolphin, which can be looked at, picked up and used with the Grill. Grilling it sets
 * three flags that other code reads: its own isOnGrill, which Spikes checks; UsingMakesSense on
 * the linked HeroConnector; and haveEat on the Grill, which changes the grill's look text and lets
 * the hoe break it.
 */
using System.Collections.Generic;
using UnityEngine;

public class Dolphin : Item, ILookAt, IPickUp, IUseWith
{
    public HeroConnector HeroConnector;
    public Grill Grill;
    /// <summary>
    /// Stays false until the dolphin is grilled, and nothing shown here resets it.
    /// </summary>
    public bool isOnGrill = false;

    public void OnLookAt()
    {
        var narrative = new List<string>();
        narrative.Add("=> Take a look at the dolphin.");
        narrative.Add("Looks like it's dead. Maybe that's because it's impaled by those spikes it's laying on.");
        DisplayDialogue(narrative);
    }

    public void OnPickUp()
    {
        var narrative = new List<string>();
        narrative.Add("=> Take the dolphin off those spikes.");
        narrative.Add("Ok,  I have a nice idea what I can do with this.");
        DisplayDialogue(narrative);
        Pickup(this);
    }

    public bool IsPickupable()
    {
        return true;
    }

    public void OnUseWith(Item item)
    {
        // Only a Grill does anything here; other items are ignored.
        if (item is Grill)
        {
            var narrative = new List<string>();
            narrative.Add("=> Grill the dolphin.");
            narrative.Add("Yeah, you know what? I think I deserve a break.");
            narrative.Add("Uff, dolphins are heavy.");
            narrative.Add("And on the grill you go.");
            narrative.Add("*fizz*");
            narrative.Add("This is going to be good. Go heroing elements else while I'm eating.");
            DisplayDialogue(narrative);
            isOnGrill = true;
            HeroConnector.UsingMakesSense = true;
            Grill.haveEat = true;
        }
    }

    public bool IsUseableWith(Item item)
    {
        return item is Grill;
    }
}
