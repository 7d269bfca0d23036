/*
 * Metal can be looked at, picked up and used with Wood. That use shows a dialogue and sets
 * UsingMakesSense on the linked PlanetConnector. The metal is not passed to Remove, so the use can
 * be repeated and sets the same flag again.
 */
using System.Collections.Generic;
using UnityEngine;

public class Metal : Item, ILookAt, IPickUp, IUseWith
{
    /// <summary>
    /// Its UsingMakesSense flag is the only outside state the metal changes.
    /// </summary>
    public PlanetConnector PlanetConnector;

    public void OnLookAt()
    {
        var narrative = new List<string>();
        narrative.Add("=> What do you think of metal?");
        narrative.Add("A useful material.");
        narrative.Add("Also: Great music.");

        DisplayDialogue(narrative);
    }

    public bool IsPickupable()
    {
        return true;
    }

    public void OnPickUp()
    {
        var narrative = new List<string>();
        narrative.Add("=> Pick up the metal.");
        narrative.Add("Ok.");
        DisplayDialogue(narrative);
        Pickup(this);
    }

    public bool IsUseableWith(Item item)
    {
        return item is Wood;
    }

    public void OnUseWith(Item item)
    {
        // Only Wood does anything here, matching IsUseableWith; other items are ignored.
        if (item is Wood)
        {
            var narrative = new List<string>();
            narrative.Add("=> Build me something from metal and wood.");
            narrative.Add("This will take quite some time.");
            narrative.Add("Why don't you play another game in the meantime?");
            narrative.Add("Maybe pioneer something in space.");
            DisplayDialogue(narrative);
            PlanetConnector.UsingMakesSense = true;
        }
    }
}
