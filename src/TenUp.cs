/*
 * Defines a room whose entry dialogue is a single remark, shown through the base room's dialogue
 * display.
 */
using System.Collections.Generic;

public class TenUp : Room
{
    public TenUp()
    {
    }

    protected override void PlayOnEnterDialogue()
    {
        var dialogue = new List<string>();
        dialogue.Add("Urgh, this one seems to be a worn down neighbourhood.");

        DisplayDialogue(dialogue);
    }
}
