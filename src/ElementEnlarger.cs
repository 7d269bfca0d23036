/*
 * Anti-item paired with SlowedTime; using the two together destroys both, and looking at it only
 * shows dialogue.
 */
using System.Collections.Generic;

public class ElementEnlarger : AntiItem<SlowedTime>
{
	public override void OnLookAt()
	{
		List<string> lines = new List<string>();
		lines.Add("=> Let's check the " + Name.ToLower() + ".");
		lines.Add("...");
		lines.Add("=> What did you do?");
		lines.Add("Nothing!");
		DisplayDialogue(lines);
	}
}
