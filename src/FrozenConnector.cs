/*
 * Connector whose correct code takes the Waterpool out of both the room and the inventory and adds
 * the Mirror to the room.
 */
using UnityEngine;
using System.Collections.Generic;

public class FrozenConnector : ConnectorItem {
	public Waterpool Waterpool;
	public Mirror Mirror;

	protected override void OnCodeCorrect(){
		DisplayDialogue(new List<string>{
			"Hey, the pool of water froze in the mean time. Is almost as clear as a mirror."
		});
		Remove (Waterpool);
		AddToRoom (Mirror);
	}
}
