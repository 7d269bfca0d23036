/*
 * Defines the final room, whose entry dialogue is a ten-line farewell and thank-you, all handed as
 * one list to the base dialogue display.
 */
using System.Collections.Generic;

public class Outro : Room
{
    public Outro()
    {
    }

    protected override void PlayOnEnterDialogue()
    {
        var dialogue = new List<string>();
        dialogue.Add("Looks like this was the last portal.");
        dialogue.Add("I'm supposed to thank you for playing now.");
        dialogue.Add("So...");
        dialogue.Add("'Thank you for playing!'");
        dialogue.Add("'... this little game created by Alex Doe, Sam Roe and Kim Poe.'");
        dialogue.Add("Also, on a personal note:");
        dialogue.Add("Your commands were really stu-, erm, 'creative' sometimes...");
        dialogue.Add("And I certainly won't forget the incident with the spikes!");
        dialogue.Add("Anyway, it was still a pleasure to be your 'player character'.");
        dialogue.Add("Bye!");

        // The whole farewell goes over in a single call rather than line by line.
        DisplayDialogue(dialogue);
    }
}
