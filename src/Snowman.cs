/*
 * A snowman that reports it cannot be picked up and answers looks and pick-up attempts with
 * replies chosen by two counters.
 */
using System.Collections.Generic;

public class Snowman : Item, ILookAt, IPickUp
{
    private int TimesLookedAt                           = 0;
    private int TimesPickedUp                           = 0;

    #region Implementation of ILookAt

    public void OnLookAt()
    {
        if(TimesLookedAt == 0)
            DisplayDialogue(new List<string>{"=> What does the snowman look like?", "White and fat. He has a top hat and a carrot for a nose, just like any snoman you know."});
        else if (TimesLookedAt == 1 || TimesLookedAt > 2)
            DisplayDialogue(new List<string>{"=> What does the snowman look like now?", "Still like any snowman."});
        else
            DisplayDialogue(new List<string>{"=> What does the snowman look like now?", "Oh wait, the snowman transforms", "...", "...", "into an", "...", "big", "...", "just kidding it is still a normal snowman."});

        TimesLookedAt++;
    }

    #endregion

    #region Implementation of IPickUp

    public bool IsPickupable()
    {
        return false;
    }

    public void OnPickUp()
    {
        // The first attempt gives the full refusal, and every later attempt gives the short one.
        if(TimesPickedUp == 0)
            DisplayDialogue(new List<string>{"=> Pick up the snowman.", "No chance, he is to heavy.", "And the top hat and carrot are frozen straight to it."});
        else
            DisplayDialogue(new List<string>{"=> Pick up the snowman.", "I wont pick up the fat snowman."});
        TimesPickedUp++;
    }

    #endregion
}
