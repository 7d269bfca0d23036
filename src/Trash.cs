/*
 * Trash keeps two flags, Burning and Manhole, which are set from outside through Burn and
 * AddManholeCover, plus counters for repeated looks and pickups. While it is unburnt, the second
 * look hands over the machine gun and sets Searched. Once it is burning with the cover inside, a
 * look shows the melting dialogue and sets UsingMakesSense on the TenUp connector. Pickups are
 * always refused.
 */
using System.Collections.Generic;
using UnityEngine;

public class Trash : Item, ILookAt, IPickUp
{
	public Machinegun Machinegun;
	public TenUpConnector TenUpConnector;
	public bool Searched;
	public bool Burning;
	public bool Manhole;

	private int lookAtCount;
	private int pickUpCount;

	public void OnLookAt()
	{
		List<string> lines;
		if(Burning == false)
		{
			// lookAtCount counts only unburnt looks. 0 refuses, 1 hands over the machine gun and
			// higher values refuse again, so the gun is handed over once.
			switch(lookAtCount)
			{
				case 0:
					lines = new List<string>();
					lines.Add("=> Look through the trash.");
					lines.Add("What am I, some kind of hobo?");
					DisplayDialogue(lines);
				break;
				case 1:
					lines = new List<string>();
					lines.Add("=> Just look through the trash. I bet there's something useful in there.");
					lines.Add("Urgh.");
					lines.Add("Oh, a brand new machine gun.");
					DisplayDialogue(lines);
					// The cover line appears only if AddManholeCover ran before this search.
					if(Manhole)
					{
						lines = new List<string>();
						lines.Add("Also there's the manhole cover in there.");
						DisplayDialogue(lines);
					}
					Pickup(Machinegun);
					Searched = true;
				break;
				default:
					lines = new List<string>();
					lines.Add("=> Look through the trash again.");
					lines.Add("Definitively not!");
					DisplayDialogue(lines);
				break;
			}
			// Incremented after the switch, so the first look sees 0.
			lookAtCount++;
		}
		else if (Manhole == false)
		{
			lines = new List<string>();
			lines.Add("=> What about the trash?");
			lines.Add("It's burning now.");
			DisplayDialogue(lines);
		}
		else
		{
			// Reached when Burning and Manhole are both true, in either order of the calls that
			// set them.
			lines = new List<string>();
			lines.Add("=> What about the trash?");
			lines.Add("The manhole cover is slowly melting.");
			lines.Add("Wait a minute, I think I could use the molted manhole cover. Let's wait a bit.");
			lines.Add("I could use a break, anyway.");
			lines.Add("Why don't you play one or two other games in the meantime?");
			lines.Add("Maybe drink two 10Ups, to sum it up.");
			DisplayDialogue(lines);
			TenUpConnector.UsingMakesSense = true;
		}
	}

	public void AddManholeCover()
	{
		Manhole = true;

		// The name shows which came first. A cover added to unburnt trash gives "Trash with
		// cover"; added to burning trash, "Burning cover".
		if(Burning == false)
			Name = "Trash with cover";
		else
			Name = "Burning cover";
	}

	/// <summary>
	/// Overwrites the name even if the cover is already inside, so calling Burn after
	/// AddManholeCover leaves "Burning Trash".
	/// </summary>
	public void Burn()
	{
		Burning = true;

		Name = "Burning Trash";
	}

	public void OnPickUp()
	{
		List<string> lines;
		// The pre-increment makes the first attempt case 1; from the seventh attempt on, the
		// default reply repeats.
		switch(++pickUpCount)
		{
			case 1:
				lines = new List<string>();
				lines.Add("=> Pick up some trash.");
				lines.Add("Yeah, no.");
				DisplayDialogue(lines);
			break;
			case 2:
				lines = new List<string>();
				lines.Add("=> Pick up some trash.");
				lines.Add("No way.");
				DisplayDialogue(lines);
			break;
			case 3:
				lines = new List<string>();
				lines.Add("=> Pick up some trash.");
				lines.Add("Don't you listen? That's not going to happen.");
				DisplayDialogue(lines);
			break;
			case 4:
				lines = new List<string>();
				lines.Add("=> Pick up some trash.");
				lines.Add("Why am I even doing this?");
				DisplayDialogue(lines);
			break;
			case 5:
				lines = new List<string>();
				lines.Add("=> Pick up some trash.");
				lines.Add("Seriously, what have I done to deserve this?");
				DisplayDialogue(lines);
			break;
			case 6:
				lines = new List<string>();
				lines.Add("=> Pick up some trash.");
				lines.Add("Screw you.");
				DisplayDialogue(lines);
			break;
			default:
				lines = new List<string>();
				lines.Add("=> Pick up some trash?");
				lines.Add("...");
				DisplayDialogue(lines);
			break;
		}
	}

	public bool IsPickupable()
	{
		return false;
	}
}
