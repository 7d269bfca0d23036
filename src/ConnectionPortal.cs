/*
 * While ConnectionActive is true, the portal stays out of reach. Looking at it or using it then
 * reveals the Connection and marks it discovered, and other items read that flag to change their
 * dialogue. Once the connection is cleared, the portal reports whether it is open, or switches
 * rooms when used while open.
 */
using System.Collections.Generic;

public class ConnectionPortal : Portal
{
	public Connection Connection;

	/// <summary>
	/// Starts true; only OtherPlayer clears it, when the round stone dissolves the connection.
	/// </summary>
	public bool ConnectionActive = true;

	/// <summary>
	/// Shared by both handlers, so whichever comes first, look or use, adds the connection to the
	/// room, and it is added only once.
	/// </summary>
	private bool first = true;

	public override void OnLookAt()
	{
		List<string> lines;
		if (ConnectionActive == true)
		{
			lines = new List<string>();
			lines.Add("=> Take a look at the portal.");
			lines.Add("Strange, I can't reach it.");
			lines.Add("I feel some kind of connection to the other player holding me back.");
			DisplayDialogue(lines);
			if (first)
			{
				AddToRoom(Connection);
				Connection.Discorvered = true;
				first = false;
			}
		}
		else if (Open == false)
		{
			lines = new List<string>();
			lines.Add("=> Take a look at the portal.");
			lines.Add("It is closed.");
			DisplayDialogue(lines);
		}
		else
		{
			lines = new List<string>();
			lines.Add("=> Take a look at the portal.");
			lines.Add("It is open.");
			DisplayDialogue(lines);
		}
	}

	public override void OnUse()
	{
		List<string> lines;
		if (ConnectionActive == true)
		{
			lines = new List<string>();
			lines.Add("=> Go through the portal.");
			lines.Add("Strange, I can't reach it.");
			lines.Add("I feel some kind of connection to the other player holding me back.");
			DisplayDialogue(lines);
			if (first)
			{
				AddToRoom(Connection);
				Connection.Discorvered = true;
				first = false;
			}
		}
		else if (Open == false)
		{
			lines = new List<string>();
			lines.Add("=> Go through the portal.");
			lines.Add("It is still closed.");
			DisplayDialogue(lines);
		}
		else
		{
			lines = new List<string>();
			lines.Add("=> Go through the portal.");
			DisplayDialogue(lines);
			// Reached only after the connection is gone and Open is true.
			SwitchRoom();
		}
	}
}
