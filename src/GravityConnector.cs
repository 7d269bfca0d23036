/*
 * When the code is accepted, TimeItself is removed and the portal is added to the room already
 * open, so using it switches rooms.
 */
using System.Collections.Generic;

public class GravityConnector : ConnectorItem
{
    public TimeItself TimeItself;
	public Portal Portal;
	public Key Key;

	protected override void OnCodeCorrect()
	{
		List<string> lines = new List<string>();
		lines.Add("I finished the puzzle while you were gone.");
		lines.Add("No big deal...");
		lines.Add("Even a child could have figured that one out!");
		DisplayDialogue(lines);
		Remove(TimeItself);
		AddToRoom(Portal);
		Portal.Open = true; 
	}
}
