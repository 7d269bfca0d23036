/*
 * The hoe can be looked at, picked up and used on the ground (HeroSurroundings), the Bear or the
 * Grill. Digging the ground yields the HeroStone once, tracked by firstTimeOnFloor. Uses on the
 * Bear and the Grill read the linked Platform's isBearDead and isPlayerOnPlatform flags and the
 * Grill's haveEat and broken flags. The only lasting change outside the hoe is setting
 * Grill.broken, which needs the player off the platform and the dolphin already grilled.
 */
using System.Collections.Generic;
using UnityEngine;

public class Hoe : Item, ILookAt, IPickUp, IUseWith {
    public HeroStone HeroStone;
    public Grill Grill;
    public Platform Platform;
    /// <summary>
    /// Public, and cleared after the first dig; while it is true, digging adds the stone to the
    /// room.
    /// </summary>
    public bool firstTimeOnFloor = true;

    public void OnLookAt()
    {
        var narrative = new List<string>();
        narrative.Add("=> Look at the hoe!");
        narrative.Add("A beautiful hoe");
        narrative.Add("I think I can do cool things with it.");
        DisplayDialogue(narrative);
    }
    public void OnPickUp()
    {
        var narrative = new List<string>();
        narrative.Add("=> Pick up the hoe!");
        narrative.Add("Alright, lets have some fun.");
        DisplayDialogue(narrative);
        Pickup(this);
    }
    public bool IsPickupable()
    {
        return true;
    }

    /// <summary>
    /// Matches the branches in OnUseWith, which handle exactly these three types.
    /// </summary>
    public bool IsUseableWith(Item item)
    {
        return item is HeroSurroundings || item is Bear || item is Grill;
    }

    public void OnUseWith(Item item)
    {
        if (item is HeroSurroundings)
        {
            // The first dig calls AddToRoom(HeroStone) and clears the flag. Every later dig only
            // shows a dialogue, so the stone comes out of the ground just once.
            if (firstTimeOnFloor)
            {
                var narrative = new List<string>();
                narrative.Add("=> Use the hoe on the ground!");
                narrative.Add("Ok");
                narrative.Add("*bang*");
                narrative.Add("*bang*");
                narrative.Add("*bang*");
                narrative.Add("Oh, I could get a stone out of the ground");
                DisplayDialogue(narrative);
                AddToRoom(HeroStone);
                firstTimeOnFloor = false;
            }
            else
            {
                var narrative = new List<string>();
                narrative.Add("=> Use the hoe on the ground!");
                narrative.Add("Ok");
                narrative.Add("*bang*");
                narrative.Add("*bang*");
                narrative.Add("*bang*");
                narrative.Add("Nothing happend.");
                DisplayDialogue(narrative);
            }

        }
        else if (item is Bear)
        {

            // A live bear is always out of reach. Once it is dead, the reply depends on whether
            // the player is up on the platform.
            if (!Platform.isBearDead)
            {
                var narrative = new List<string>();
                narrative.Add("=> Use the hoe on the bear.");
                narrative.Add("It is too far away.");
                DisplayDialogue(narrative);
            }
            else
            {
                if (Platform.isPlayerOnPlatform)
                {
                    var narrative = new List<string>();
                    narrative.Add("=> Use the hoe on the dead bear.");
                    narrative.Add("I can't reach it from up here.");
                    DisplayDialogue(narrative);
                }
                else
                {
                    var narrative = new List<string>();
                    narrative.Add("=> Use the hoe on the dead bear.");
                    narrative.Add("What!? You are insane");
                    DisplayDialogue(narrative);
                }
            }
        }
        else if (item is Grill)
        {
            // Order of checks: standing on the platform blocks everything, then a meal not yet
            // eaten (haveEat false) gets a refusal, and only after both can the grill be broken.
            if (Platform.isPlayerOnPlatform)
            {
                var narrative = new List<string>();
                narrative.Add("=> Let's break the grill with the hoe, just for the fun of it.");
                narrative.Add("I can't reach it from up here.");
                DisplayDialogue(narrative);
            }
            else
            {
                // haveEat is set by Dolphin.OnUseWith when the dolphin goes on the grill.
                if (!Grill.haveEat)
                {
                    var narrative = new List<string>();
                    narrative.Add("=> Let's break the grill with the hoe, just for the fun of it.");
                    narrative.Add("Mmh I would like to eat somthing..");
                    DisplayDialogue(narrative);
                }
                else
                {
                    // Breaking works once. It sets Grill.broken, which switches Grill.OnLookAt to
                    // its broken text, and every later try takes the else branch and changes
                    // nothing.
                    if (!Grill.broken)
                    {
                        var narrative = new List<string>();
                        narrative.Add("=> Let's break the grill with the hoe, just for the fun of it.");
                        narrative.Add("Yeah, lets do it.");
                        narrative.Add("*clonk*");
                        narrative.Add("*clonk*");
                        narrative.Add("*clonk*");
                        narrative.Add("Now it looks funny.");
                        DisplayDialogue(narrative);
                        Grill.broken = true;
                    }
                    else
                    {
                        var narrative = new List<string>();
                        narrative.Add("=> Let's try to completely break the grill with the hoe!");
                        narrative.Add("Yeah, lets do it.");
                        narrative.Add("*clonk*");
                        narrative.Add("*clonk*");
                        narrative.Add("*clonk*");
                        narrative.Add("I think it won't break any further.");
                        DisplayDialogue(narrative);
                    }

                }
            }
        }
    }
}
