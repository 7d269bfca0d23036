/*
 * Defines a room whose entry dialogue is two lines, passed together as one list to the base
 * class's dialogue display.
 */
using System.Collections.Generic;

public class Gravity : Room
{
    public Gravity()
    {
    }

    protected override void PlayOnEnterDialogue()
    {
        var dialogue = new List<string>();
        dialogue.Add("Looks like the portal has brought me to a testing chamber of some kind...");
        dialogue.Add("Haven't seen that one before.");

        DisplayDialogue(dialogue);
    }
}
