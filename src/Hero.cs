/*
 * Defines a room that, on entry, shows one line of dialogue through the base room's display.
 */
using System.Collections.Generic;

public class Hero : Room
{
    public Hero()
    {
    }

    protected override void PlayOnEnterDialogue()
    {
        var dialogue = new List<string>();
        dialogue.Add("Oh wow, I seem to have landed in a platformer game.");

        DisplayDialogue(dialogue);
    }
}
