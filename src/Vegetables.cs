/*
 * The vegetables hide the pig and later serve as bait on the bridge. Looking at them or picking
 * them up the first time hands the pig over through Pickup. Using them with the bridge once the
 * pig is at stage 2 or above removes both items and turns the pig into a rocket through
 * MakeRocket.
 */
using System.Collections.Generic;

public class Vegetables : Item, ILookAt, IPickUp, IUseWith
{
    public Pig Pig;

    /// <summary>
    /// Shared by OnLookAt and OnPickUp, so the pig is handed over once, whichever of the two
    /// happens first.
    /// </summary>
    bool gotPig = false;

    public Vegetables()
    {
    }

    public void OnLookAt()
    {
        if (!gotPig)
        {
            var dialogue = new List<string>();
            dialogue.Add("=> What do you think of vegetables?");
            dialogue.Add("Not as tasty as meat.");
            dialogue.Add("Speaking of which, there was a small pig hiding in the vegetables.");

            DisplayDialogue(dialogue);
            Pickup(Pig);
            gotPig = true;
        }
        else
        {
            var dialogue = new List<string>();
            dialogue.Add("=> What do you think of vegetables?");
            dialogue.Add("Not as tasty as meat.");

            DisplayDialogue(dialogue);
        }
    }

    public bool IsPickupable()
    {
        return true;
    }

    public void OnPickUp()
    {
        var dialogue = new List<string>();
        dialogue.Add("=> Pick up the vegetables.");
        dialogue.Add("Ok.");

        DisplayDialogue(dialogue);
        if (!gotPig)
        {
            dialogue = new List<string>();
            dialogue.Add("There was a small pig hinding inside the vegetables.");

            DisplayDialogue(dialogue);
            // The pig is handed over before the vegetables themselves, so a single command picks
            // up both.
            Pickup(Pig);
            gotPig = true;
        }
        Pickup(this);
    }

    public bool IsUseableWith(Item item)
    {
        return item is Bridge;
    }

    public void OnUseWith(Item item)
    {
        if (item is Bridge)
        {
            // Stage 0 or 1 is refused. Stage 2 goes ahead, and so would stage 3, because the test
            // is Stage < 2.
            if (Pig.Stage < 2)
            {
                var dialogue = new List<string>();
                dialogue.Add("=> Put the vegetables onto the bridge.");
                dialogue.Add("Why should I do that?");

                DisplayDialogue(dialogue);
            }
            else {
                var dialogue = new List<string>();
                dialogue.Add("=> Put the vegetables onto the bridge to lure the rocket pig onto it.");
                dialogue.Add("Looks like we created a rocket ramp.");

                DisplayDialogue(dialogue);
                Remove(this);
                Remove(item);
                Pig.MakeRocket();
            }
        }
    }
}
