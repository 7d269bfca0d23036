/*
 * Overrides OnCodeCorrect to finish the grilled-dolphin step. It shows the eating dialogue, passes
 * the Dolphin to Remove and adds the linked Key straight to the current inventory.
 */
using System.Collections.Generic;
using UnityEngine;

public class HeroConnector : ConnectorItem
{
    public Dolphin Dolphin;
    public Key Key;

    protected override void OnCodeCorrect()
    {
        var narrative = new List<string>();
        narrative.Add("You came back just in time. I think the dolphin is done now.");
        narrative.Add("*munch* *much* *clank*");
        narrative.Add("Ouch, there was a key in the dolphin. What is it with this game and keys in food?");
        narrative.Add("Anyways, I feel better already. Ok, let's continue.");
        DisplayDialogue(narrative);

        Remove(Dolphin);
        GameState.Instance.CurrentInventory.Add(Key);
    }
}
