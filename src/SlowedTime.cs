/*
 * Anti-item that breaks together with the element enlarger; looking at it only shows slowed-down
 * dialogue.
 */
using System.Collections.Generic;

public class SlowedTime : AntiItem<ElementEnlarger>
{
	public override void OnLookAt()
	{
		List<string> lines = new List<string>();
		lines.Add("=> Let's check the " + Name.ToLower() + ".");
		lines.Add("Wwwhhhyyy???");
		lines.Add("=> Ssseeeeeemmmsss tttooo wwwooorrrkkk...");
		DisplayDialogue(lines);
	}
}
