/*
 * Water is scenery revealed by the pig's uranium step. It can be looked at but not picked up, and
 * a pick-up request only answers with a line of dialogue.
 */
using System.Collections.Generic;

public class Water : Item, ILookAt, IPickUp
{
    public Water()
    {
    }

    public void OnLookAt()
    {
        var dialogue = new List<string>();
        dialogue.Add("=> What do you think of water?");
        dialogue.Add("Feel the flow.");

        DisplayDialogue(dialogue);
    }

    public bool IsPickupable()
    {
        return false;
    }

    public void OnPickUp()
    {
        var dialogue = new List<string>();
        dialogue.Add("=> Pick up the water.");
        dialogue.Add("With my bare hands?");

        DisplayDialogue(dialogue);
    }
}
