/*
 * Runs the pig puzzle as a stage counter: 0 is the plain pig, 1 follows uranium, 2 follows oil,
 * and 3 follows the vegetables ramp through MakeRocket, at which point pointing it at the stone
 * releases a diamond and a portal. OnUseWith checks the given item's type and the current Stage,
 * removes consumed items and changes what the room holds, while a wrong-stage attempt only shows a
 * refusal line. Uranium and Oil forward their own use-with calls here, and Vegetables calls
 * MakeRocket. Name changes with each stage and is lowercased into the dialogue prompts.
 */
using System.Collections.Generic;

public class Pig : Item, ILookAt, IPickUp, IUseWith
{
    /// <summary>
    /// Puzzle progress from 0 to 3. OnLookAt has a case for each value, and OnUseWith gates each
    /// combination on one exact value. A value outside 0 to 3 makes OnLookAt show nothing.
    /// </summary>
    public int Stage = 0;

    /// <summary>
    /// The objects in these fields are added to the room later: Oil and Water when uranium is given
    /// at stage 0, and Diamond and Portal when the stone is destroyed.
    /// </summary>
    public Diamond Diamond;
    public Portal Portal;
    public Oil Oil;
    public Water Water;

    /// <summary>
    /// Selects the longer wordplay dialogue for the first pick-up attempt only; every later attempt
    /// gets the short refusal.
    /// </summary>
    private bool firstPickUp = true;

    public Pig()
    {
    }

    public void OnLookAt()
    {
        // The dialogue follows Stage, and the prompt uses the current Name, so at stage 1 it reads
        // "What do you think of the space pig?"
        switch (this.Stage)
        {
            case 0:

                var dialogue0 = new List<string>();
                dialogue0.Add("=> What do you think of the " + Name.ToLower() + "?");
                dialogue0.Add("Just some meat to be eaten.");
                dialogue0.Add("I'm not piggy, erm, picky.");

                DisplayDialogue(dialogue0);
                break;

            case 1:

                var dialogue1 = new List<string>();
                dialogue1.Add("=> What do you think of the " + Name.ToLower() + "?");
                dialogue1.Add("We should get patent on pigs that can surive without oxygen.");

                DisplayDialogue(dialogue1);
                break;

            case 2:

                var dialogue2 = new List<string>();
                dialogue2.Add("=> What do you think of the " + Name.ToLower() + "?");
                dialogue2.Add("It has a large destruction potential, but without some kind of ramp it wouldn't fly straight.");

                DisplayDialogue(dialogue2);
                break;

            case 3:

                var dialogue3 = new List<string>();
                dialogue3.Add("=> What do you think of the " + Name.ToLower() + "?");
                dialogue3.Add("We should destory something with it.");
                dialogue3.Add("Immediately!");

                DisplayDialogue(dialogue3);
                break;
        }
    }

    /// <summary>
    /// The pig is never pickupable, and OnPickUp only shows dialogue without calling Pickup.
    /// </summary>
    public bool IsPickupable()
    {
        return false;
    }

    public void OnPickUp()
    {
        if (firstPickUp)
        {
            var dialogue = new List<string>();
            dialogue.Add("=> Pig up the pick.");
            dialogue.Add("You mean 'pick up the pig?'");
            dialogue.Add("=> ...");
            dialogue.Add("Can't do that, the pig seems quite dangerous.");

            DisplayDialogue(dialogue);

            firstPickUp = false;
        }
        else
        {
            var dialogue = new List<string>();
            dialogue.Add("=> Pick up the pig.");
            dialogue.Add("Can't do that, the pig seems quite dangerous.");

            DisplayDialogue(dialogue);
        }
    }

    public bool IsUseableWith(Item item)
    {
        // Accepts the three item types that have a branch in OnUseWith. The stage is not checked
        // here, so a wrong-stage combination counts as usable and OnUseWith answers it with a
        // refusal line.
        return item is Uranium || item is Oil || item is Stone;
    }

    public void OnUseWith(Item item)
    {
        // Each type gets its own if rather than an else-if chain, but Uranium, Oil and Stone are
        // unrelated classes, so at most one branch runs.
        if (item is Uranium)
        {
            // Stage 0 consumes the uranium, reveals the oil and water and renames the pig. The
            // dialogue is built before Name changes, so its prompt still uses the old name.
            if (Stage == 0)
            {
                var dialogueG = new List<string>();
                dialogueG.Add("=> Give the " + Name.ToLower() + " some uranium.");
                dialogueG.Add("Looks like we created a space pig.");
                dialogueG.Add("The pig run off immediately and dug up some oil and water.");

                DisplayDialogue(dialogueG);
                Remove(item);
                AddToRoom(this.Oil);
                AddToRoom(this.Water);
                Stage = 1;
                Name = "Space pig";
            }
            else
            {
                var dialogueG = new List<string>();
                dialogueG.Add("=> Give the " + Name.ToLower() + " some uranium.");
                dialogueG.Add("I guess it won't respond kindly to that, at least in it's current state.");
                DisplayDialogue(dialogueG);
            }
        }
        if (item is Oil)
        {
            // Only stage 1 accepts oil; AddOil then moves the pig to stage 2 and renames it
            // "Rocket pig".
            if (Stage == 1)
            {
                var dialogueO = new List<string>();
                dialogueO.Add("=> Give the " + Name.ToLower() + " some oil.");
                dialogueO.Add("Looks like we created a rocket pig.");

                DisplayDialogue(dialogueO);
                Remove(item);
                AddOil();
            }
            else
            {
                var dialogueO = new List<string>();
                dialogueO.Add("=> Give the " + Name.ToLower() + " some oil.");
                dialogueO.Add("I guess it won't respond kindly to that, at least in it's current state.");
                DisplayDialogue(dialogueO);
            }
        }
        if (item is Stone)
        {
            // Only stage 3, reached after MakeRocket, destroys the stone: the stone and the pig
            // both leave the room and the diamond and portal take their place.
            if(Stage == 3)
            {
                var dialogueS = new List<string>();
                dialogueS.Add("=> Point the " + Name.ToLower() + " at the stone.");
                dialogueS.Add("Ok.");
                dialogueS.Add("...");
                dialogueS.Add("Wow, what an explosion!");
                dialogueS.Add("There was a portal hidden inside the stone, and there is also some diamond.");

                DisplayDialogue(dialogueS);
                Remove(item);
                // The pig removes itself here, and the lines after it only read its Diamond and
                // Portal fields.
                Remove(this);
                AddToRoom(this.Diamond);
                AddToRoom(this.Portal);

            }
            else
            {
                var dialogueS = new List<string>();
                dialogueS.Add("=> Point the " + Name.ToLower() + " at the stone.");
                dialogueS.Add("The pig doesn't seem too impressed by the stone.");
                DisplayDialogue(dialogueS);
            }
        }
        return;
    }

    /// <summary>
    /// Sets stage 2 without checking the current stage; OnUseWith calls it only from stage 1.
    /// </summary>
    public void AddOil()
    {
        Stage = 2;
        Name = "Rocket pig";
    }

    /// <summary>
    /// Sets stage 3 without a check of its own; Vegetables calls it once Stage is at least 2.
    /// </summary>
    public void MakeRocket()
    {
        Stage = 3;
        Name = "Pig-Rocket";
    }
}
