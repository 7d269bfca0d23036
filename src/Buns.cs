/*
 * Item whose use plays an eating dialogue and then swaps the buns in the inventory for the Key
 * they hold.
 */
using UnityEngine;
using System.Collections.Generic;

public class Buns : Item, ILookAt, IUse {
	public Key Key;

	public void OnLookAt(){
		DisplayDialogue (new List<string>{
			"=> Take a look at the buns.",
			"Two freshly baked buns. They look tasty."
		});
	}

	public void OnUse(){

		DisplayDialogue(new List<string>{
			"=> You deserve a treat for behaving nice lately. Why don't you eat the buns?",
			"I'm not your dog! But I am hungry.",
			"*munch* *munch*",
			"What the ...? There's a key in one of the buns."
		});
		// Only the inventory list changes, and the menu counts inventory items as usable, so the
		// key can be used at once.
		Singleton<GameState>.Instance.CurrentInventory.Remove(this);
		Singleton<GameState>.Instance.CurrentInventory.Add(Key);
	}
}
