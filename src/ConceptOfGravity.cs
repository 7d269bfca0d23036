/*
 * Looking at the concept removes it and puts the three gravity items it references into the room.
 * Using it only gives a refusal.
 */
using System.Collections.Generic;

public class ConceptOfGravity : Item, ILookAt, IUse
{
	public InvertedGravity InvertedGravity;
	public LowGravity LowGravity;
	public NormalGravity NormalGravity;

	public void OnLookAt()
	{
		List<string> lines = new List<string>();
        lines.Add("=> Lets discuss the concept of gravity.");
		lines.Add("[TODO: Insert dialog here]");
		lines.Add("=> Great, now we now about low gravity and inverted gravity.");
		lines.Add("And normal gravity, too.");
		lines.Add("=> Correct.");
        DisplayDialogue(lines);
		// Removing the concept before adding the items keeps the reveal to one look, because the
		// concept no longer sits in the room to be examined again.
		Remove(this);
		AddToRoom(NormalGravity);
		AddToRoom(LowGravity);
		AddToRoom(InvertedGravity);
	}

    public void OnUse()
    {
		List<string> lines = new List<string>();
		lines.Add("=> Start using the concept of gravity already.");
		lines.Add("I've been doing that since Newton discovered it.");
        DisplayDialogue(lines);
    }
}
