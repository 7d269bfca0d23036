/*
 * The other player's replies depend on Connection.Discorvered and, for the stone, on its Stage. At
 * stage 0 he hands over the stone, moving it to stage 1 and into the inventory. After the portal
 * has revealed the connection, throwing the stage-2 stone at him removes the stone, himself and
 * the connection and clears ConnectionPortal.ConnectionActive, which moves the portal onto its
 * normal open and closed handling.
 */
using System.Collections.Generic;

public class OtherPlayer : Item, ILookAt, IPickUp, IUseWith
{
	public Connection Connection;
	public ConnectionPortal ConnectionPortal;

	public void OnLookAt()
	{
		List<string> lines;
		// Discorvered is set only by ConnectionPortal, so this reply changes after the player has
		// tried the portal.
		if (!Connection.Discorvered)
		{
			lines = new List<string>();
			lines.Add("=> What do you think of the other player?");
			lines.Add("I'm not sure yet.");
			DisplayDialogue(lines);
		}
		else
		{
			lines = new List<string>();
			lines.Add("=> What do you think of the other player?");
			lines.Add("He is holding me back, preventing me from reaching the portal.");
			DisplayDialogue(lines);
		}
	}

	public bool IsPickupable()
	{
		return false;
	}

	public void OnPickUp()
	{
		List<string> lines = new List<string>();
		lines.Add("=> Pick up the other player.");
		lines.Add("He is out of reach.");
		DisplayDialogue(lines);
	}

	public bool IsUseableWith(Item item)
	{
		// The connection is a valid target only once discovered; the portal, lava and stone are
		// always accepted.
		return item is Portal || (item is Connection && ((Connection)item).Discorvered) ||
		item is Lava || item is RoundStone;
	}

	public void OnUseWith(Item item)
	{
		List<string> lines;
		if(item is Portal)
		{
			// Only the text differs by discovery state; nothing in the room changes from either
			// branch.
			if (!Connection.Discorvered)
			{
				lines = new List<string>();
				lines.Add("=> Use the other player with the portal.");
				lines.Add("That does't even make sense to me.");
				DisplayDialogue(lines);
			}
			else
			{
				lines = new List<string>();
				lines.Add("=> Carry the other player with you to the portal.");
				lines.Add("That would be a great idea if he wasn't out of reach.");
				DisplayDialogue(lines);
			}
		}
		else if(item is Connection)
		{
			if (!Connection.Discorvered)
			{
				lines = new List<string>();
				lines.Add("=> Ask the other player about the connection.");
				lines.Add("The developers say you cannont ask me this question now because you do not now about the connection yet.");
				DisplayDialogue(lines);
			}
			else
			{
				lines = new List<string>();
				lines.Add("=> Ask the other player about the connection.");
				lines.Add("...");
				lines.Add("He likes it.");
				lines.Add("Says he didn't want to move since he was born, so he was quite lonely all the time");
				lines.Add("Not that I showed up he want's to continue standing in one place, keeping me here too.");
				lines.Add("I hate those NPCs...");
				DisplayDialogue(lines);
			}
		}
		else if(item is Lava)
		{
			lines = new List<string>();
			lines.Add("=> Throw the other player into the lava.");
			lines.Add("That would be mean...");
			lines.Add("Which means I like that idea, if he wasn't out of reach");
			DisplayDialogue(lines);
		}
		else if(item is RoundStone)
		{
			RoundStone stone = (RoundStone)item;
			// Stage 0 is the out-of-reach pile, 1 the rectangular stone he hands over, and 2 the
			// stone after the saw has rounded it. Any other value produces no reply.
			switch(stone.Stage)
			{
			case 0:
				lines = new List<string>();
				lines.Add("=> Ask the other player to give you a stone.");
				lines.Add("...");
				lines.Add("He says round stones are his only weakness.");
				lines.Add("So he gave me a rectagular one.");
				DisplayDialogue(lines);
				// OnPickedUp runs first so the stone is already at stage 1 and renamed when it
				// reaches the inventory, and later looks and combinations take the stage-1
				// branches.
				stone.OnPickedUp();
				Pickup(stone);
			break;
			case 1:
				lines = new List<string>();
				lines.Add("=> Throw the stone at the other player.");
				lines.Add("He said he is only afraid of round stones, remember?");
				DisplayDialogue(lines);
			break;
			case 2:
				// The round stone resolves nothing until the portal has revealed the connection;
				// until then the stone stays and no state changes.
				if (!Connection.Discorvered)
				{
					lines = new List<string>();
					lines.Add("=> Throw the round stone at the other player.");
					lines.Add("Why would I want to do that?.");
					DisplayDialogue(lines);

				}
				else
				{
					lines = new List<string>();
					lines.Add("=> Throw the round stone at the other player.");
					lines.Add("...");
					lines.Add("I think he is dead now.");
					lines.Add("Feels like the connection has dissolved.");
					DisplayDialogue(lines);
					// Stone, player and connection leave play together. Clearing ConnectionActive
					// sends ConnectionPortal's look and use past the blocked branch to its Open
					// checks.
					Remove(item);
					Remove(this);
					Remove(Connection);
					ConnectionPortal.ConnectionActive = false;
				}
			break;
			}
		}
	}
}
