/*
 * Defines a room that, on entry, shows a one-line remark through the shared dialogue display.
 */
using System.Collections.Generic;

public class FrozenMirror : Room
{
    public FrozenMirror()
    {
    }

    protected override void PlayOnEnterDialogue()
    {
        var dialogue = new List<string>();
        dialogue.Add("Oh! An ice world.");

        DisplayDialogue(dialogue);
    }
}
