/*
 * Base for a level. It holds the room's items, starting inventory and code, and on entry hands the
 * code to its connector before the subclass plays its entry dialogue.
 */
using UnityEngine;
using System.Collections.Generic;

public abstract class Room : MonoBehaviour {
	public string Name="Room";
	public string Code;
	public ConnectorItem ConnectorItem;
	public List<Item> Items;
	public List<Item> InventoryItems;

	public void OnEnter(){
		if(ConnectorItem!=null)
			ConnectorItem.SetCode(Code);
		PlayOnEnterDialogue();
	}

	protected abstract void PlayOnEnterDialogue();

	protected void DisplayDialogue(IList<string> lines){
		Singleton<DialogueLog>.Instance.Display (lines);
	}

}
