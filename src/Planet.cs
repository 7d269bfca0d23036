/*
 * Defines the space room, whose entry dialogue is three short lines shown as one list through the
 * base display.
 */
using System.Collections.Generic;

public class Planet : Room
{
    public Planet()
    {
    }

    protected override void PlayOnEnterDialogue()
    {
        var dialogue = new List<string>();
        dialogue.Add("I'm...");
        dialogue.Add("in...");
        dialogue.Add("Spaaaace!");

        DisplayDialogue(dialogue);
    }
}
