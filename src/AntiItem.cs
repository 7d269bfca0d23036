/*
 * Base class for paired items that destroy each other. Using one with an item of type T removes
 * both and raises the destruction count on the shared TimeItself. Any other accepted item only
 * gets a no-effect reply.
 */
using System.Collections.Generic;

public abstract class AntiItem<T> : Item, ILookAt, IUseWith
{
	public TimeItself TimeItself;

	public abstract void OnLookAt();

	public bool IsUseableWith(Item item)
	{
		// Accepts all seven time and gravity types except the item itself, so far more pairings
		// are allowed than actually break.
		return (item is NormalGravity || item is InvertedGravity || item is LowGravity ||
		item is SlowedTime || item is ElementEnlarger || item is TimeItself || item is GravJumppad) && item != this;
	}

	public void OnUseWith(Item item)
	{
		if(item is T)
		{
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
