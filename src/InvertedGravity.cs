/*
 * Anti-item that breaks together with NormalGravity; looking at it shows a one-line reaction.
 */
using System.Collections.Generic;

public class InvertedGravity : AntiItem<NormalGravity>
{
	public override void OnLookAt()
	{
		List<string> lines = new List<string>();
		lines.Add("=> Let's check the " + Name.ToLower() + ".");
		lines.Add("¿");
		DisplayDialogue(lines);
	}
}
