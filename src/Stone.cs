/*
 * Stone is a fixed object that can be inspected but not picked up. Beyond its dialogue, its role
 * is as the target that the pig-rocket destroys in the pig's use-with logic.
 */
using System.Collections.Generic;

public class Stone : Item, ILookAt, IPickUp
{
    public Stone()
    {
    }

    public void OnLookAt()
    {
        var dialogue = new List<string>();
        dialogue.Add("=> What do you think of stone?");
        dialogue.Add("Hard question.");

        DisplayDialogue(dialogue);
    }

    public bool IsPickupable()
    {
        return false;
    }

    public void OnPickUp()
    {
        var dialogue = new List<string>();
        dialogue.Add("=> Pick up the stone.");
        dialogue.Add("Sorry, but this one is much to big.");

        DisplayDialogue(dialogue);
    }
}
