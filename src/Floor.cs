/*
 * The first look at the floor adds the Knife to the room. knifeFound stops the knife being added
 * again, so later looks report an empty floor.
 */
using UnityEngine;
using System.Collections.Generic;

public class Floor : Item, ILookAt {
	public Knife Knife;
	private bool knifeFound=false;
	
	public void OnLookAt(){
		if(!knifeFound){
			DisplayDialogue (new List<string>{
				"=> Look at the floor.",
				"There seems to be a knife on the floor."
			});
			AddToRoom(Knife);
			knifeFound=true;
		}
		else{
			DisplayDialogue(new List<string>{
				"=> Look at the floor.",
				"The floor is empty."
			});
		}
	}
}
