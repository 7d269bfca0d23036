/*
 * When the connector's code is accepted, meditation is removed and courage goes into the inventory
 * in its place.
 */
using System.Collections.Generic;

public class ConnectionConnector : ConnectorItem
{
	public Meditation Meditation;
	public Courage Courage;

	protected override void OnCodeCorrect()
	{
		List<string> lines = new List<string>();
		lines.Add("I feel that all this meditation has given me lots of courage.");
		DisplayDialogue(lines);
		Remove(Meditation);
		Pickup(Courage);
	}
}
