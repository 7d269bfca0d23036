/*
 * Using meditation shows its dialogue and sets UsingMakesSense on the connection connector, the
 * item whose accepted code later swaps meditation for courage.
 */
using System.Collections.Generic;

public class Meditation : Item, IUse
{
	public ConnectionConnector ConnectionConnector;

	public void OnUse()
	{
		List<string> lines = new List<string>();
		lines.Add("=> I'll let you medidate now.");
		lines.Add("Are you sure?");
		lines.Add("This might take some time.");
		lines.Add("=> Yes, go ahead.");
		lines.Add("Ok, then you can play another game in the meantime.");
		lines.Add("Maybe some crumbling worlds will keep you in the mood.");
		DisplayDialogue(lines);
		ConnectionConnector.UsingMakesSense = true;
	}
}
