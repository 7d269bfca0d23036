using UnityEngine;
using System.Collections.Generic;

public class Floor : Item, ILookAt {
	public Knife Knife;
	/// <summary>
	/// This tracks whether the knife has been revealed, not whether it has been picked up.
	/// </summary>
	private bool knifePickedUp=false;
	
	public void OnLookAt(){
		if(!knifePickedUp){
			DisplayDialogue (new List<string>{
				"=> Look at the floor.",
				"There seems to be a knife on the floor."
			});
			// The knife appears only after the first look.
			AddToRoom(Knife);
			knifePickedUp=true;
		}
		else{
			DisplayDialogue(new List<string>{
				"=> Look at the floor.",
				"The floor is empty."
			});
		}
	}
}
