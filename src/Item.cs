/*
 * Base for every interactable object. It has a display Name and helpers that print dialogue and
 * move items between the current room and the inventory through GameState.
 */
using UnityEngine;
using System.Collections.Generic;

public class Item : MonoBehaviour {
	public string Name="Assign a name!";

	protected void DisplayDialogue(IList<string> lines){
		Singleton<DialogueLog>.Instance.Display(lines);
	}

	/// <summary>
	/// There is no duplicate check, so adding an item twice lists it twice.
	/// </summary>
	protected void AddToRoom(Item item){
		Singleton<GameState>.Instance.CurrentRoom.Items.Add (item);
	}

	protected void Pickup(Item item){
		Singleton<GameState>.Instance.CurrentRoom.Items.Remove (item);
		Singleton<GameState>.Instance.CurrentInventory.Add(item);
	}

	/// <summary>
	/// Removes the item from both lists. An item in neither is left alone, because List.Remove then
	/// just returns false.
	/// </summary>
	protected void Remove(Item item){
		Singleton<GameState>.Instance.CurrentRoom.Items.Remove (item);
		Singleton<GameState>.Instance.CurrentInventory.Remove (item);
	}

	protected void SwitchRoom(){
		Singleton<GameState>.Instance.ChangeRoom();
	}
}
