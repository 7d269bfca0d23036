/*
 * When the base connector reports a correct code, this removes the wood and metal from the room
 * and adds the bridge in their place, with a matching line of dialogue.
 */
using System.Collections.Generic;

public class PlanetConnector : ConnectorItem
{
    public Wood Wood;
    public Metal Metal;

    public Bridge Bridge;

    public PlanetConnector()
    {
    }

    protected override void OnCodeCorrect()
    {
        var dialogue = new List<string>();
        dialogue.Add("Oh, great - you are back. In the meantime I have planted a tree, raised a family and built a bridge.");

        DisplayDialogue(dialogue);

        Remove(Wood);
        Remove(Metal);
        AddToRoom(Bridge);
    }
}
