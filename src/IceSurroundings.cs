/*
 * Look-at handler for the snow scene. The first look reveals the floor, the snowman and the torch
 * by adding them to the room. Every later look rebuilds the description from the scene items the
 * current room holds.
 */
using UnityEngine;
using System.Collections.Generic;

public class IceSurroundings : Item, ILookAt {
	public IceWorldFloor IceWorldFloor;
	public Snowman Snowman;
	public Torch Torch;

	/// <summary>
	/// Only zero versus non-zero matters.
	/// </summary>
	private int TimesLookedAt=0;

	public Carrot Carrot;
	public Tophat Tophat;
	public Waterpool Waterpool;
	public Mirror Mirror;
	public Portal Portal;

	public void OnLookAt(){
		if(TimesLookedAt==0){
			DisplayDialogue(new List<string>{
				"=> Tell me what you see.",
				"I see a lonely snowman, standing in a vast, snowy landscape.",
				"Hey, someone put a torch in the ground."
			});
			AddToRoom(IceWorldFloor);
			AddToRoom(Snowman);
			AddToRoom(Torch);
		}
		else{
			List<string> messages=new List<string>{
				"=> Tell me what you see."
			};

			if(Singleton<GameState>.Instance.CurrentRoom.Items.Contains(Snowman))
				messages.Add("I see a lonely snowman, standing in a vast, snowy landscape.");
			else
				messages.Add("I see a vast, snowy landscape.");

			// While the torch is present, the water, carrot and hat lines are skipped even if
			// those items exist.
			if(Singleton<GameState>.Instance.CurrentRoom.Items.Contains(Torch))
				messages.Add("Someone put a torch in the ground.");
			else{
				if(Singleton<GameState>.Instance.CurrentRoom.Items.Contains(Waterpool))
					messages.Add("The melting snowman has left behind a pool of water.");
				else if(Singleton<GameState>.Instance.CurrentRoom.Items.Contains(Mirror))
					messages.Add("The pool of water froze into a mirror.");
				else if(Singleton<GameState>.Instance.CurrentRoom.Items.Contains(Portal))
					messages.Add("The mirror has transformed into a portal.");
				bool carrot=Singleton<GameState>.Instance.CurrentRoom.Items.Contains(Carrot);
				bool tophat=Singleton<GameState>.Instance.CurrentRoom.Items.Contains(Tophat);
				if(carrot && tophat)
					messages.Add("A carrot and a top hat are laying on the floor.");
				else{
					if(carrot) messages.Add("A carrot is laying on the floor.");
					if(tophat) messages.Add("A top hat is laying on the floor.");
				}
			}

			DisplayDialogue(messages);
		}
		TimesLookedAt++;
	}
}
