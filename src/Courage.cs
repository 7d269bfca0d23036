/*
 * Courage is spent by combining it with lava, which trades it for the key.
 */
using System.Collections.Generic;

public class Courage : Item, IUseWith
{
	public Key Key;

	public bool IsUseableWith(Item item)
	{
		return item is Lava;
	}

	public void OnUseWith(Item item)
	{
		// Matches what IsUseableWith admits. Any other item passed here gets no dialogue and keeps
		// the courage.
		if(item is Lava)
		{
			List<string> lines = new List<string>();
			lines.Add("=> Jump into the lava.");
			lines.Add("I'm not even gonna answer to that.");
			lines.Add("=> Come on, you have the courage to do so.");
			lines.Add("Allright...");
			lines.Add("...");
			lines.Add("The lava was artificial all along!");
			lines.Add("And I found a key inside.");
			lines.Add("Although I lost all my remaining courage.");
			DisplayDialogue(lines);
			Remove(this);
			Pickup(Key);
		}
	}
}
