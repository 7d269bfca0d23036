/*
 * A stone the player can look at, pick up and use with the Bear, the Jumppad or the surroundings.
 * Each use passes the stone to Remove. Against the bear or the surroundings it is then handed to
 * AddToRoom so it can be picked up again, while the jumppad throw only removes it.
 */
using System.Collections.Generic;
using UnityEngine;

public class HeroStone : Item, ILookAt, IPickUp, IUseWith {

    public void OnLookAt()
    {
        var narrative = new List<string>();
        narrative.Add("=> Look at the stone");
        narrative.Add("It is a simple stone");
        DisplayDialogue(narrative);
    }

    public void OnPickUp()
    {
        var narrative = new List<string>();
        narrative.Add("=> Pickup the stone");
        narrative.Add("Ok.");
        DisplayDialogue(narrative);
        Pickup(this);
    }

    public bool IsPickupable()
    {
        return true;
    }

    public bool IsUseableWith(Item item)
    {
        return item is Bear || item is Jumppad || item is HeroSurroundings;
    }

    public void OnUseWith(Item item)
    {
        if (item is Bear)
        {
            var narrative = new List<string>();
            narrative.Add("=> Throw the stone at the bear");
            narrative.Add("Ok.");
            narrative.Add("...");
            narrative.Add("What?!");
            narrative.Add("Ouch.");
            narrative.Add("The bear catched the stone and throw it back at me.");
            DisplayDialogue(narrative);
            // Remove followed by AddToRoom moves the stone back into the room instead of losing
            // it, so the player can retry.
            Remove(this);
            AddToRoom(this);
        }

        else if (item is Jumppad)
        {
            var narrative = new List<string>();
            narrative.Add("=> Throw the stone onto the jumppad");
            narrative.Add("Ok. Lets see how far we can go");
            narrative.Add("...");
            narrative.Add("*boing*");
            narrative.Add("Whooooohooo.");
            narrative.Add("I cant see it anymore.");
            DisplayDialogue(narrative);
            // Unlike the other two branches there is no AddToRoom here, so after this throw the
            // stone is not put back in the room.
            Remove(this);
        }
        else if (item is HeroSurroundings)
        {
            var narrative = new List<string>();
            narrative.Add("=> Just throw the stone away");
            narrative.Add("Ok.");
            DisplayDialogue(narrative);
            Remove(this);
            AddToRoom(this);
        }
    }
}
