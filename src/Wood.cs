/*
 * Wood can be picked up and combined with metal, and the combination forwards to Metal.OnUseWith,
 * which decides the result. PlanetConnector removes this wood when its code is correct.
 */
using System.Collections.Generic;

public class Wood : Item, ILookAt, IPickUp, IUseWith
{
    public Bridge Bridge;

    public Wood()
    {
    }

    public void OnLookAt()
    {
        var dialogue = new List<string>();
        dialogue.Add("=> What do you think of wood?");
        dialogue.Add("Nice and natural.");

        DisplayDialogue(dialogue);
    }

    public bool IsPickupable()
    {
        return true;
    }

    public void OnPickUp()
    {
        var dialogue = new List<string>();
        dialogue.Add("=> Pick up the wood.");
        dialogue.Add("Ok.");

        DisplayDialogue(dialogue);
        Pickup(this);
    }

    public bool IsUseableWith(Item item)
    {
        return item is Metal;
    }

    public void OnUseWith(Item item)
    {
        // Any item other than metal is ignored without dialogue.
        if (item is Metal)
        {
            (item as Metal).OnUseWith(this);
        }
        return;
    }
}
