/*
 * Looking at the concept removes it and puts slowed time and TimeItself into the room, so the
 * reveal happens once. Using it only gives a refusal.
 */
using System.Collections.Generic;

public class ConceptOfTime : Item, ILookAt, IUse
{
	public SlowedTime SlowedTime;
	public TimeItself TimeItself;

	public void OnLookAt()
	{
		List<string> lines = new List<string>();
        lines.Add("=> Lets discuss the concept of time.");
		lines.Add("[TODO: Insert dialog here]");
		lines.Add("=> Great, now we now about slowed time and time itself.");
        DisplayDialogue(lines);
		Remove(this);
		AddToRoom(SlowedTime);
		AddToRoom(TimeItself);
	}

    public void OnUse()
    {
		List<string> lines = new List<string>();
		lines.Add("=> Start using the concept of time already.");
		lines.Add("I've been doing that since the dawn of time.");
        DisplayDialogue(lines);
    }
}
