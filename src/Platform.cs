/*
 * Holds the shared state of the platform puzzle that Jumppad, Spikes, Hoe, HeroKey and HeroPortal
 * read: whether the player stands on it, whether the bear is dead, whether it was looked at and
 * whether the portal was seen. setLookedAtPlatform adds the Bear to the room once, and
 * OnPlayerSeesPortal adds the Portal once and reports whether this call was the first.
 */
using System.Collections.Generic;
using UnityEngine;

public class Platform : Item, ILookAt
{
	private bool playerOnPlatform;
	public bool isPlayerOnPlatform
	{
		get { return playerOnPlatform; }
		private set { playerOnPlatform = value; }
	}

	public Bear Bear;
	private bool wasLookedAt;
	public bool isBearDead;

	private bool playerSeenPortal;
    public bool hasPlayerSeenPortal
    {
        get { return playerSeenPortal; }
    }

    public Spikes Spikes;

	public Portal Portal;

	public void OnLookAt()
	{
        
        setLookedAtPlatform();
        if (isPlayerOnPlatform)
		{
			var narrative = new List<string>();
			narrative.Add("=> Take a look at the platform.");
			narrative.Add("There's a portal at my feet.");
			DisplayDialogue(narrative);
		}
		else if (isBearDead)
		{
			var narrative = new List<string>();
			narrative.Add("=> Take a look at the platform.");
			narrative.Add("A platform that's too far away to reach.");
			DisplayDialogue(narrative);

			if (OnPlayerSeesPortal())
			{
				narrative = new List<string>();
				narrative.Add("Wait, now I can see a portal up there.");
				DisplayDialogue(narrative);
			}
			else
			{
				narrative = new List<string>();
				narrative.Add("But there's a portal on it so there must be a way to get on top of the platform.");
				DisplayDialogue(narrative);
			}
		}
		else
		{
			var narrative = new List<string>();
			narrative.Add("=> Take a look at the platform.");
			narrative.Add("A platform that's too far away to reach. It looks like there's a bear on top of it.");
			DisplayDialogue(narrative);
		}
	}

	public bool OnPlayerSeesPortal()
	{
		// Captured before the flag changes, so the first call returns true and every later call
		// returns false.
		var wasAdded = !playerSeenPortal;
		if (!playerSeenPortal)
		{
			playerSeenPortal = true;
			AddToRoom(Portal);
		}

		return wasAdded;
	}

	/// <summary>
	/// The player flag is set before the portal check, so a landing after an earlier crash that
	/// revealed the portal still puts the player up, even though it returns false.
	/// </summary>
	public bool OnPlayerLands()
	{
		isPlayerOnPlatform = true;
		return OnPlayerSeesPortal();
    }

    public void setLookedAtPlatform()
    {
        if (!wasLookedAt)
        {
            AddToRoom(Bear);
        }
        wasLookedAt = true;
    }

    public bool getWasLookedAt()
    {
        return wasLookedAt;
    }

}
