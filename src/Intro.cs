/*
 * Defines the opening room, whose entry dialogue is one short line shown through the base display.
 */
using System.Collections.Generic;

public class Intro : Room
{
    public Intro()
    {
    }

    protected override void PlayOnEnterDialogue()
    {
        var dialogue = new List<string>();
        dialogue.Add("Hello?");

        DisplayDialogue(dialogue);
    }
}
