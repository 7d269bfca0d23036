/*
 * A jumppad that has to be examined before it can be combined. The first look reveals the element
 * enlarger. After that, using it with low gravity destroys both and raises the destruction count
 * on TimeItself. It accepts the same item types as the anti-items, but only low gravity pairs with
 * it.
 */
using System.Collections.Generic;

public class GravJumppad : Item, ILookAt, IUseWith
{
	public ElementEnlarger ElementEnlarger;
	public TimeItself TimeItself;

	/// <summary>
	/// Set by the first look; it gates both the one-time reveal and every combination below.
	/// </summary>
	private bool lookedAt;

	public void OnLookAt()
	{
		List<string> lines;

		if (!lookedAt) {
			lines = new List<string>();
			lines.Add("=> Let's check the jumppad.");
			lines.Add("It's just sitting there.");
			lines.Add("Oh, wait!");
			lines.Add("There is an element enlarger hidden behind it.");
			DisplayDialogue(lines);
			AddToRoom(ElementEnlarger);
			lookedAt = true;
		} else {
			lines = new List<string>();
			lines.Add("=> Let's check the jumppad.");
			lines.Add("Still there.");
			DisplayDialogue(lines);
		}
	}

	public bool IsUseableWith(Item item)
	{
		return (item is NormalGravity || item is InvertedGravity || item is LowGravity ||
		item is SlowedTime || item is ElementEnlarger || item is TimeItself || item is GravJumppad) && item != this;
	}

	public void OnUseWith(Item item)
	{
		// Until the jumppad has been looked at, every combination is refused, low gravity
		// included.
		if (!lookedAt) {
			List<string> lines = new List<string>();
			lines.Add("=> Use the " + Name.ToLower() + " with the " + item.Name.ToLower() + ".");
			lines.Add("No that might kill me.");
			lines.Add("=> What?");
			lines.Add("Well, can't be sure unless I check it first.");
			DisplayDialogue(lines);
		} else if(item is LowGravity){
			List<string> lines = new List<string>();
			lines.Add("=> Use the " + Name.ToLower() + " with the " + item.Name.ToLower() + ".");
			lines.Add("They both broke...");
			DisplayDialogue(lines);
			Remove(this);
			Remove(item);
			TimeItself.IncDestructionCount();
		}
		else
		{
			List<string> lines = new List<string>();
			lines.Add("=> Use the " + Name.ToLower() + " with the " + item.Name.ToLower() + ".");
			lines.Add("Nothing happened.");
			DisplayDialogue(lines);
		}
	}
}
