/*
 * The first look at the lava world adds the lava, portal, other player, stone and meditation to
 * the room and puts the stone saw in the inventory. Later looks give only a short description.
 */
using System.Collections.Generic;

public class ConnectionSurroundings : Item, ILookAt
{
	public Lava Lava;
	public Portal Portal;
	public OtherPlayer OtherPlayer;
	public RoundStone RoundStone;
	public Meditation Meditation;
	public StoneSaw StoneSaw;

	private bool lookedAt;

	public void OnLookAt()
	{
		List<string> lines;
		if (!lookedAt)
		{
			lines = new List<string>();
			lines.Add("=> Tell me what you see.");
			lines.Add("I'm stranded in a strange lava world.");
			lines.Add("The portal of this world is right over there.");
			lines.Add("There is another player above me, standing in a world with lots of stones.");
			lines.Add("Suddenly I feel the urge the meditate.");
			lines.Add("Plus, I found a stone saw.");
			DisplayDialogue(lines);
			AddToRoom(Lava);
			AddToRoom(Portal);
			AddToRoom(OtherPlayer);
			AddToRoom(RoundStone);
			AddToRoom(Meditation);
			Pickup(StoneSaw);
			// Set after the items are added, so every later look takes the else branch and nothing
			// is added twice.
			lookedAt = true;
		}
		else
		{
			lines = new List<string>();
			lines.Add("=> Tell me what you see.");
			lines.Add("I'm stranded in a strange lava world.");
			DisplayDialogue(lines);
		}
	}
}
