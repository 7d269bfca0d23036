/*
 * One stone object moves through three stages: 0 while the stones are out of reach, 1 after the
 * other player hands over a rectangular stone, and 2 after the saw rounds it. Stage selects the
 * reply to looking and to the saw, and the name changes with it. Using it with the other player is
 * passed on to OtherPlayer.OnUseWith, which reads the same stage.
 */
using System.Collections.Generic;

public class RoundStone : Item, ILookAt, IPickUp, IUseWith
{
	/// <summary>
	/// Expected to be 0, 1 or 2; the switches here and in OtherPlayer give no reply for any other
	/// value.
	/// </summary>
	public int Stage;

	public void OnLookAt()
	{
		List<string> lines;
		switch(Stage)
		{
			case 0:
				lines = new List<string>();
				lines.Add("=> Look at the stones.");
				lines.Add("Some are round, some not.");
				lines.Add("But all of them are out of reach in the other world.");
				DisplayDialogue(lines);
			break;

			case 1:
				lines = new List<string>();
				lines.Add("=> Look at the stone you got.");
				lines.Add("It's a stone, but sadly not round.");
				DisplayDialogue(lines);
			break;

			case 2:
				lines = new List<string>();
				lines.Add("=> Look at the stone now.");
				lines.Add("It's round.");
				DisplayDialogue(lines);
			break;
		}
	}

	public bool IsPickupable()
	{
		return false;
	}

	public void OnPickUp()
	{
		List<string> lines = new List<string>();
		lines.Add("=> Take a stone.");
		lines.Add("They are all out of reach in the other world.");
		DisplayDialogue(lines);
	}

	public bool IsUseableWith(Item item)
	{
		return item is StoneSaw || item is OtherPlayer;
	}

	/// <summary>
	/// Called by OtherPlayer just before the stone is picked up, moving it from stage 0 to 1.
	/// </summary>
	public void OnPickedUp()
	{
		Stage = 1;
		Name = "Rectangular stone";
	}

	public void OnUseWith(Item item)
	{
		if(item is StoneSaw)
		{
			switch(Stage)
			{
				case 0:
					List<string> lines = new List<string>();
					lines.Add("=> Use the saw on the stones.");
					lines.Add("The stones are out of reach.");
					DisplayDialogue(lines);
				break;

				case 1:
					lines = new List<string>();
					lines.Add("=> Use the saw to make the stone round.");
					lines.Add("Allright, we now have a round stone.");
					DisplayDialogue(lines);
					// Stage 2 is what OtherPlayer needs before the stone can dissolve the
					// connection.
					Stage = 2;
					Name = "Round stone";
				break;

				case 2:
					lines = new List<string>();
					lines.Add("=> Use the saw to make the stone even rounder.");
					lines.Add("The stone is perfectly round already.");
					DisplayDialogue(lines);
				break;
			}
		}
		else if(item is OtherPlayer)
		{
			((OtherPlayer)item).OnUseWith(this);
		}
	}
}
