/*
 * Gives the grill's look and pick-up replies. The look text has three states, driven by two public
 * flags that other items set: haveEat, set when the dolphin is grilled, and broken, set when the
 * hoe breaks the grill. broken is checked first, so it decides the text whatever haveEat holds.
 * The grill can never be picked up; trying only shows a refusal.
 */
using System.Collections.Generic;
using UnityEngine;

public class Grill : Item, ILookAt, IPickUp
{
    public bool broken;
    public bool haveEat;

    public void OnLookAt()
    {
        if (!broken)
        {
            if (!haveEat)
            {
                var narrative = new List<string>();
                narrative.Add("=> Look at the barbecue!");
                narrative.Add("A nice barbecue");
                narrative.Add("I am so hungry.");
                DisplayDialogue(narrative);
            }
            else
            {
                var narrative = new List<string>();
                narrative.Add("=> Look at the barbecue!");
                narrative.Add("A nice barbecue");
                narrative.Add("But I am not hungry anymore");
                narrative.Add("I really would like to destroy it");
                DisplayDialogue(narrative);
            }
        }
        else
        {
            var narrative = new List<string>();
            narrative.Add("=> Look at the barbecue!");
            narrative.Add("Now it is broken");
            narrative.Add("No one will eat something here anymore.");
            DisplayDialogue(narrative);
        }
    }

    public void OnPickUp()
    {
        var narrative = new List<string>();
        narrative.Add("=> Pick up the barbecue!");
        narrative.Add("It is really heavy");
        narrative.Add("Better I bring the food to the barbecue.");
        DisplayDialogue(narrative);
    }

    /// <summary>
    /// Always false, which matches OnPickUp never calling Pickup.
    /// </summary>
    public bool IsPickupable()
    {
        return false;
    }
}
