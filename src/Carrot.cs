/*
 * Pickable item whose combinations mostly answer with refusal lines. Only the top-hat combination
 * is handed on to the other item's own handler.
 */
using UnityEngine;
using System.Collections.Generic;

public class Carrot : Item, ILookAt, IPickUp, IUseWith {
	public Key Key;

	public void OnLookAt(){
		DisplayDialogue (new List<string>{
			"=> Take a look at the carrot.",
			"It's a carrot."
		});
	}

	public bool IsPickupable(){
		return true;
	}

	public void OnPickUp (){
		DisplayDialogue (new List<string>{
			"=> Pick up the carrot.",
			"Ok."
		});
		Pickup (this);
	}

	public bool IsUseableWith(Item item){
		// Carrot is pickupable, so the menu offers these pairings only once the carrot is in the
		// inventory.
		return item is Tophat || item is IceSurroundings || item is Portal || item is Mirror || item is Waterpool;
	}

	public void OnUseWith(Item item){
		// The carrot passes itself as the argument, so the Tophat side decides what the
		// combination does.
		if(item is Tophat)
			(item as Tophat).OnUseWith(this);
		else{
			// The remaining targets only print dialogue and leave the room and the inventory
			// unchanged.
			if(item is IceSurroundings){
				DisplayDialogue(new List<string>{
					"=> Throw the carrot into the snow.",
					"Why? I just picked that up."
				});
			}
			else if(item is Waterpool){
				DisplayDialogue(new List<string>{
					"=> Throw the carrot into the pool of water.",
					"Why? I just picked that up."
				});
			}
			else if(item is Portal){
				DisplayDialogue(new List<string>{
					"=> Throw the carrot into the portal.",
					"That doesn't work, the portal is still closed."
				});
			}
			else if(item is Mirror){
				DisplayDialogue(new List<string>{
					"=> Stick the carrot into your mouth and look at the mirror.",
					"Are you crazy?"
				});
			}
		}
	}
}
