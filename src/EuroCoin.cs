/*
 * Coin that buys the Buns from the WaterCreature. Trading swaps the coin for the Buns in the
 * inventory and marks the creature friendly, which shortens the trade dialogue. Using the coin
 * with the Trash just refuses.
 */
using UnityEngine;
using System.Collections.Generic;

public class EuroCoin : Item, ILookAt, IUseWith {
	public Buns Buns;
	public WaterCreature WaterCreature;
	
	public void OnLookAt(){
		DisplayDialogue (new List<string>{
			"=> Take a look at the coin.",
			"It's a 1€ coin. Nothing unusual about it."
		});
	}

	public bool IsUseableWith(Item item){
		// && binds tighter than ||, so the creature must have been looked at first, while the
		// Trash always qualifies.
		return item is WaterCreature && (item as WaterCreature).wasLookedAt || item is Trash;
	}

	public void OnUseWith(Item item){
		if(item is WaterCreature){
			// Reads the referenced WaterCreature field rather than the argument. The long dialogue
			// plays only while FoundFriendly, set below, is still false.
			if(WaterCreature.FoundFriendly){
				DisplayDialogue(new List<string>{
					"=> Offer the creature the 1€ coin.",
					"Would you look at that? He gave me two buns for it."
				});
			}
			else{
				DisplayDialogue(new List<string>{
					"=> Offer the creature the 1€ coin.",
					"Why would I do that? So he doesn't even have to get his trident dirty and rob me?",
					"=> You are way too paranoid. I bet he's friendlier than you are. Give him the coin.",
					"Alright, alright. It's your fault if I die because of this. I hope you can live with that.",
					"...",
					"Would you look at that? He gave me two buns for it.",
					"=> I told you he was friendly.",
					"Shut up."
				});
			}
			// The coin leaves only the inventory list. EuroCoin has no IPickUp, so the menu treats
			// it as usable wherever it lies.
			Singleton<GameState>.Instance.CurrentInventory.Remove(this);
			Singleton<GameState>.Instance.CurrentInventory.Add(Buns);
			WaterCreature.FoundFriendly=true;
		}
		else if(item is Trash){
			DisplayDialogue(new List<string>{
				"=> Throw the euro coin away.",
				"No way. It's valuable."
			});
		}
	}
}
