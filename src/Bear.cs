/*
 * Gives the bear's look and pick-up replies, which switch on the linked Platform's isBearDead
 * flag. While the bear lives, each look adds one more "really" to the description, and every
 * refused pick-up after the first gets a shorter reply. Once it is dead, both actions give fixed
 * lines. It can never be picked up.
 */
using System.Collections.Generic;
using UnityEngine;

public class Bear : Item, ILookAt, IPickUp
{
    public HeroConnector HeroConnector;
    public Platform Platform;
    private int timesPickedUp = 0;
    private int timesLookedAt = 0;

    public void OnLookAt()
    {
        if (!Platform.isBearDead)
        {
            var improvement = "really ";
            var wholeThing = " ";
            // Runs timesLookedAt + 1 times. On the second look timesLookedAt is 1, so wholeThing
            // becomes " really really " and the line reads "It looks really really scary!".
            for (int looks = 0; looks < timesLookedAt + 1; looks++)
            {
                wholeThing += improvement;
            }

            var narrative = new List<string>();
            narrative.Add("=> What about the bear?");
            narrative.Add("It looks" + wholeThing + "scary!");
            DisplayDialogue(narrative);
            timesLookedAt++;
        }
        else
        {
            var narrative = new List<string>();
            narrative.Add("=> What looks the the bear like now?");
            narrative.Add("He doesnt look so scary anymore.");
            narrative.Add("Hahahahaha!");
            DisplayDialogue(narrative);
        }
    }

    public void OnPickUp()
    {
        if (!Platform.isBearDead)
        {
            // timesPickedUp only grows here, so it stops at 1, and every later try while the bear
            // lives gets the short refusal.
            if (timesPickedUp == 0)
            {
                var narrative = new List<string>();
                narrative.Add("=> Lets pickup the bear!");
                narrative.Add("Yeah..");
                narrative.Add("No.");
                narrative.Add("I cant reach it anyways.");
                DisplayDialogue(narrative);
                timesPickedUp++;
            }
            else
            {
                var narrative = new List<string>();
                narrative.Add("=> Common, lets pickup the bear!");
                narrative.Add("I said no!");
                DisplayDialogue(narrative);
            }
        }
        else
        {
            var narrative = new List<string>();
            narrative.Add("=> Lets pickup the bear!");
            narrative.Add("I dont want to pick up a dead bear.");
            DisplayDialogue(narrative);
        }
    }

    public bool IsPickupable()
    {
        return false;
    }
}
