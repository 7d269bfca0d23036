/*
 * A snow floor that answers looks and pick-up attempts with dialogue that changes each time. Each
 * kind of attempt has its own counter, and only the third pick-up attempt hands the Snowball field
 * to the player through Pickup.
 */
using System.Collections.Generic;

public class IceWorldFloor : Item, ILookAt, IPickUp
{
    public Snowball Snowball;

    /// <summary>
    /// Values 0 and 1 pick the first two look replies, and every higher value repeats the last one.
    /// </summary>
    private int TimesLookedAt                           = 0;
    private int pickupCount                             = 0;

    #region Implementation of ILookAt

    public void OnLookAt()
    {
        if(TimesLookedAt == 0)
            DisplayDialogue(new List<string>{"=> Look at the snow.", "Snow. Lots of it."});
        else if(TimesLookedAt == 1)
            DisplayDialogue(new List<string>{"=> Look at the snow.", "Snow. Isnt that exiting."});
        else
            DisplayDialogue(new List<string>{"=> Look at the snow.", "Snow, snow, snow, really boring."});

        TimesLookedAt++;
    }

    #endregion

    #region Implementation of IPickUp

    public bool IsPickupable()
    {
        return true;
    }

    public void OnPickUp()
    {
        // Pick-up attempts run 0: refusal, 1: complaint, 2: gives Snowball, 3 and later: refusal.
        // The counter only ever rises here, so the snowball is handed out exactly once.
        switch(pickupCount)
        {
            case(0):
                DisplayDialogue(new List<string>{"=> Pick up some snow.", "What about no? I don't like that."});
                break;
            case(1):
                DisplayDialogue(new List<string>{"=> Why not pickup the snow?", "It is too cold!"});
                break;
            case(2):
                DisplayDialogue(new List<string>{"=> Pick up the snow! Now!!!", "Fine..."});
                Pickup(Snowball);
                break;
            default:
                DisplayDialogue(new List<string>{"=> Pick up some more snow.", "Never!"});
                break;
        }
        pickupCount++;
    }

    #endregion
}
