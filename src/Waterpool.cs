/*
 * Every look at the pool, not just the first, sets UsingMakesSense on the frozen connector. Only
 * the top hat and the carrot can be used with it, and both only get refusals, so the room never
 * changes from here.
 */
using System.Collections.Generic;

public class Waterpool : Item, ILookAt, IUseWith
{
	public FrozenConnector FrozenConnector;

	public void OnLookAt()
	{
		List<string> lines = new List<string>();
		lines.Add("=> Take a look at the pool of water.");
		lines.Add("I guess it will be frozen soon.");
		lines.Add("I could use a break, anyway.");
		lines.Add("Why don't you play another game in the meantime?");
		lines.Add("Maybe there is something else 'mirroring this freezing theme'.");
		DisplayDialogue(lines);
		FrozenConnector.UsingMakesSense = true;
	}

	public bool IsUseableWith(Item item)
	{
		// Every other item is rejected, so the two branches of OnUseWith cover all accepted cases.
		return (item is Tophat || item is Carrot);
	}
	public void OnUseWith(Item item)
	{
		List<string> lines;
		if(item is Tophat)
		{
			lines = new List<string>();
			lines.Add("=> Wet the hat.");
			lines.Add("No can do.");
			DisplayDialogue(lines);
		}
		else if(item is Carrot)
		{
			lines = new List<string>();
			lines.Add("=> Wet the carrot.");
			lines.Add("It won't get any larger, trust me.");
			DisplayDialogue(lines);
		}
	}
}
