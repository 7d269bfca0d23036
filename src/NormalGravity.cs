/*
 * Anti-item that breaks together with InvertedGravity; looking at it only shows a short dismissal.
 */
using System.Collections.Generic;

public class NormalGravity : AntiItem<InvertedGravity>
{
	public override void OnLookAt()
	{
		List<string> lines = new List<string>();
		lines.Add("=> Let's check the " + Name.ToLower() + ".");
		lines.Add("No, that's boring.");
		DisplayDialogue(lines);
	}
}
