/*
 * Defines a room whose entry dialogue is a single line, shown through the base room's dialogue
 * display.
 */
using System.Collections.Generic;

public class ConnectionRoom : Room
{
    public ConnectionRoom()
    {
    }

    protected override void PlayOnEnterDialogue()
    {
        var dialogue = new List<string>();
        dialogue.Add("Hm, what a strange world...");

        DisplayDialogue(dialogue);
    }
}
