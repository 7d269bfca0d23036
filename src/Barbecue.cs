/*
 * Answers a look at the grill with a fixed opening line, then a second line chosen by whether the
 * linked Dolphin is still among the current room's items.
 */
using System.Collections.Generic;
using UnityEngine;

public class Barbecue : Item, ILookAt
{
    public Dolphin Dolphin;
    public void OnLookAt()
    {
        var narrative = new List<string>();
        narrative.Add("=> Take a look at the babecue grill.");
        DisplayDialogue(narrative);
        // The room is checked through GameState on every look, so the reply follows wherever the
        // dolphin has gone.
        if (GameState.Instance.CurrentRoom.Items.Contains(Dolphin))
        {
            narrative = new List<string>();
            narrative.Add("It's hot already.");
            DisplayDialogue(narrative);
        }
        else
        {
            narrative = new List<string>();
            narrative.Add("It's still hot.");
            DisplayDialogue(narrative);
        }
    }
}
