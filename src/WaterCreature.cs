/*
 * The creature's look reply depends on FoundFriendly and on how often it has been looked at. The
 * first unfriendly look adds the portal gun to the room, and later looks give firmer refusals.
 * While FoundFriendly is set the counter stops changing. Pickups are always refused, with a reply
 * chosen by attempt number.
 */
using System.Collections.Generic;
using UnityEngine;

public class WaterCreature : Item, ILookAt, IPickUp
{
	public bool FoundFriendly;
	public PortalGun PortalGun;

	private int lookCounter;
	private int pickUpCount;

	/// <summary>
	/// True after at least one unfriendly look. Setting it to any value, true or false, resets the
	/// counter to 1, so the next look gets the stage-1 line and the portal gun is not added again.
	/// </summary>
	public bool wasLookedAt
	{
		get
		{
			return lookCounter > 0;
		}
		set
		{
			lookCounter = 1;
		}
	}
	public void OnLookAt()
	{
		List<string> lines;
		// A friendly creature shows fixed text and leaves lookCounter unchanged.
		if(FoundFriendly)
		{
			lines = new List<string>();
			lines.Add("=> What does the creature look like?");
			lines.Add("He's still a scary blue fish guy.");
			DisplayDialogue(lines);
		}
		else
		{
			if (lookCounter == 0)
			{
				lines = new List<string>();
				lines.Add("=> Take a look at the creature.");
				lines.Add("He has blue scales instead of skin. It makes him look like some kind of mix between a human and a fish.");
				lines.Add("I have never seen someone looking so angry while eating buns.");
				lines.Add("Also there's a trident and some kind of glowing gun by his side.");
				lines.Add("All in all, a totally normal guy. Nothing strange about him at all.");
				lines.Add("=> He has some nice things though. Maybe you can trade with him.");
				lines.Add("I'm not going to talk to him. He's scary.");
				DisplayDialogue(lines);
				// Only the zero-count look adds the portal gun, and the counter never returns to
				// 0, so this method adds it once.
				AddToRoom(PortalGun);
			}
			else if (lookCounter == 1)
			{
				lines = new List<string>();
				lines.Add("=> Take a closer look at the creature.");
				lines.Add("Maybe I should stop staring. He looks like he's going to murder me if I don't.");
				DisplayDialogue(lines);
			}
			else if (lookCounter == 2)
			{
				lines = new List<string>();
				lines.Add("=> Look at the creature again.");
				lines.Add("I won't look at him again. He will kill me.");
				DisplayDialogue(lines);
			}
			else if (lookCounter > 2)
			{
				lines = new List<string>();
				lines.Add("=> Look at the creature again.");
				lines.Add("I already told you, I won't look at him again. He will kill me.");
				DisplayDialogue(lines);
			}
			lookCounter++;
		}
	}

	public void OnPickUp()
	{
		List<string> lines;
		// The pre-increment makes the first attempt case 1. Attempt 6 swaps in a joke opening, and
		// from 7 on the default line repeats.
		switch(++pickUpCount)
		{
			case 1:
				lines = new List<string>();
				lines.Add("=> Pick up the creature.");
				lines.Add("But I don't have any pick-up line.");
				DisplayDialogue(lines);
			break;
			case 2:
				lines = new List<string>();
				lines.Add("=> Pick up the creature.");
				lines.Add("I don't think he's going to let me.");
				DisplayDialogue(lines);
			break;
			case 3:
				lines = new List<string>();
				lines.Add("=> Pick up the creature.");
				lines.Add("Just give up.");
				DisplayDialogue(lines);
			break;
			case 4:
				lines = new List<string>();
				lines.Add("=> Pick up the creature.");
				lines.Add("Why am I even doing this?");
				DisplayDialogue(lines);
			break;
			case 5:
				lines = new List<string>();
				lines.Add("=> Pick up the creature.");
				lines.Add("Seriously, why am I even doing this?");
				DisplayDialogue(lines);
			break;
			case 6:
				lines = new List<string>();
				lines.Add("=> Do a barrel roll.");
				lines.Add("What?!");
				lines.Add("=> Just kidding. Pick up the creature.");
				lines.Add("Screw you.");
				DisplayDialogue(lines);
			break;
			default:
				lines = new List<string>();
				lines.Add("=> Pick up the creature.");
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
