/*
 * Time itself can be looked at and used with a fixed set of items. Using it with Yourself sets
 * UsingMakesSense on the linked GravityConnector, and any other accepted item gives a generic
 * "Nothing happened." line built from both items' names. IncDestructionCount is public and adds
 * Yourself to the room on its third call.
 */
using System.Collections.Generic;
using UnityEngine;

public class TimeItself : Item, ILookAt, IUseWith
{
    public Yourself Yourself;
    public GravityConnector GravityConnector;
    private int destructionCount = 0;

    public void OnLookAt()
    {
        var narrative = new List<string>();
        narrative.Add("=> Let's check the time itself.");
        narrative.Add("It's moving much to fast.");
        narrative.Add("Just a few days ago we didn't even know each other...");
        narrative.Add("And now we are 'best friends', are we not?");
        narrative.Add("=> Shut up!");
        DisplayDialogue(narrative);
    }

    public bool IsUseableWith(Item item)
    {
        // The type list includes TimeItself, so the final item != this check is what stops this
        // item being used with itself while still allowing another TimeItself instance.
        return (item is NormalGravity || item is InvertedGravity || item is LowGravity || item is SlowedTime || item is ElementEnlarger || item is TimeItself || item is GravJumppad || item is Yourself) && item != this;
    }

    public void IncDestructionCount()
    {
        destructionCount++;

        // Uses equality, not >=, so only the third call adds Yourself, and later calls add nothing
        // more.
        if (destructionCount == 3)
        {
            AddToRoom(Yourself);
        }
    }

    public void OnUseWith(Item item)
    {
        if (item is Yourself)
        {
            var narrative = new List<string>();
            narrative.Add("=> Let's harness the power of time itself.");
            narrative.Add("What?");
            narrative.Add("=> I'll go and do something else while you figure out this puzzle.");
            narrative.Add("=> Like to play a non-broken game toying with gravity.");
            narrative.Add("=> Heard there is a multiverse full of neon just around the corner.");
            narrative.Add("=> Be back later...");
            DisplayDialogue(narrative);
            GravityConnector.UsingMakesSense = true;
        }
        else
        {
            var narrative = new List<string>();
            narrative.Add("=> Use the " + Name.ToLower() + " with the " + item.Name.ToLower() + ".");
            narrative.Add("Nothing happened.");
            DisplayDialogue(narrative);
        }
    }
}
