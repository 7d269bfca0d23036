/*
 * Anti-item that breaks together with the jumppad; looking at it only shows dialogue.
 */
using System.Collections.Generic;

public class LowGravity : AntiItem<GravJumppad>
{
	public override void OnLookAt()
	{
		List<string> lines = new List<string>();
		lines.Add("=> Let's check the " + Name.ToLower() + ".");
		lines.Add("Whheeeeeeee!");
		DisplayDialogue(lines);
	}
}
