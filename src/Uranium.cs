/*
 * Uranium is the first ingredient of the pig puzzle. Picking it up moves it into the inventory
 * through Pickup, and using it with the pig forwards to the pig's handler.
 */
using System.Collections.Generic;

public class Uranium : Item, ILookAt, IPickUp, IUseWith
{
    public Uranium()
    {
    }

    public void OnLookAt()
    {
        var dialogue = new List<string>();
        dialogue.Add("=> What do you think of uranium?");
        dialogue.Add("They say it makes you bright.");

        DisplayDialogue(dialogue);
    }

    public bool IsPickupable()
    {
        return true;
    }

    public void OnPickUp()
    {
        var dialogue = new List<string>();
        dialogue.Add("=> Pick up the uranium.");
        dialogue.Add("Isn't that dangerous?");
        dialogue.Add("=> No.");
        dialogue.Add("Ok.");

        DisplayDialogue(dialogue);
        Pickup(this);
    }

    public bool IsUseableWith(Item item)
    {
        return item is Pig;
    }

    public void OnUseWith(Item item)
    {
        // Forwarding lets the pig's stage check decide, so the uranium is consumed only while the
        // pig is at stage 0.
        if (item is Pig)
        {
            (item as Pig).OnUseWith(this);
        }
        return;
    }
}
