using System.Collections.Generic;

/// <summary>
/// Discorvered is set by the portal and read by the other player to unlock
/// dialogue.
/// </summary>
public class Connection : Item, ILookAt
{
	public bool Discorvered;

	public void OnLookAt()
	{
		List<string> lines = new List<string>();
		lines.Add("=> Can you describe your 'connection' to the other player?");
		lines.Add("Sorry, that's to personal.");
		DisplayDialogue(lines);
	}
}
