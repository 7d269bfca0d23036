/*
 * The pig's uranium step adds this oil to the room; the oil is never pickupable and combines only
 * with the pig.
 */
using System.Collections.Generic;

public class Oil : Item, ILookAt, IPickUp, IUseWith
{
    public Oil()
    {
    }

    public void OnLookAt()
    {
        var dialogue = new List<string>();
        dialogue.Add("=> What do you think of oil?");
        dialogue.Add("You don't want it in your gulf.");

        DisplayDialogue(dialogue);
    }

    public bool IsPickupable()
    {
        return false;
    }

    public void OnPickUp()
    {
        var dialogue = new List<string>();
        dialogue.Add("=> Pick up the oil.");
        dialogue.Add("With my bare hands?");

        DisplayDialogue(dialogue);
    }

    public bool IsUseableWith(Item item)
    {
        return item is Pig;
    }

    public void OnUseWith(Item item)
    {
        // Passing this sends the pig down its oil branch, which consumes the oil only at pig stage
        // 1; any other item is ignored without dialogue.
        if (item is Pig)
        {
            (item as Pig).OnUseWith(this);
        }
        return;
    }
}
