/*
 * The saw can be picked up and used with the stone. The combination itself is passed to
 * RoundStone.OnUseWith, so all stage handling for sawing lives there.
 */
using System.Collections.Generic;

public class StoneSaw : Item, ILookAt, IPickUp, IUseWith
{
	public void OnLookAt()
	{
		List<string> lines = new List<string>();
		lines.Add("=> Look at the stone saw.");
		lines.Add("Looks like it can be used to carve stone.");
		DisplayDialogue(lines);
	}

	public bool IsPickupable()
	{
		return true;
	}

	public void OnPickUp()
	{
		List<string> lines = new List<string>();
		lines.Add("=> Pick up the stone saw.");
		lines.Add("Ok.");
		DisplayDialogue(lines);
		Pickup(this);
	}

	public bool IsUseableWith(Item item)
	{
		return item is RoundStone;
	}

	public void OnUseWith(Item item)
	{
		if(item is RoundStone)
		{
			((RoundStone)item).OnUseWith(this);
		}
	}
}
