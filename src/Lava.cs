/*
 * Scenery in the lava world. Looking at it, picking it up or jumping in only produces dialogue,
 * and IsPickupable returns false. The combination that does something is handled by Courage.
 */
using System.Collections.Generic;

public class Lava : Item, ILookAt, IPickUp, IUse
{
	public void OnLookAt()
	{
		List<string> lines = new List<string>();
		lines.Add("=> What's your take on the lava?");
		lines.Add("Every bad guy should have some around his fortress.");
		DisplayDialogue(lines);
	}

	public bool IsPickupable()
	{
		return false;
	}

	public void OnPickUp()
	{
		List<string> lines = new List<string>();
		lines.Add("=> Pick up the lava.");
		lines.Add("I'm not even gonna answer to that.");
		DisplayDialogue(lines);
	}

	public void OnUse()
	{
		List<string> lines = new List<string>();
		lines.Add("=> Jump into the lava.");
		lines.Add("I'm not even gonna answer to that.");
		DisplayDialogue(lines);
	}

}
