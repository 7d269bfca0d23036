/*
 * An item that is usable only with the Jumppad and holds no state.
 */
using UnityEngine;

public class RunningStart : Item {
	public bool IsUseableWith(Item item)
	{
		return item is Jumppad;
	}
}
