/*
 * Holds the rooms, the current room index and the inventory. ChangeRoom advances to the next room,
 * records progress in PlayerPrefs and wires code entry to that room's connector.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameState : Singleton<GameState> {
	public const string COMPLETED_LEVELS="compLevels";
	public List<Room> Rooms;
	public IList<Item> CurrentInventory=new List<Item>();
	/// <summary>
	/// Starts at -1, so the first ChangeRoom enters room 0. CurrentRoom is valid only once this
	/// value is in range.
	/// </summary>
	public int CurrentRoomId=-1;

	public Room CurrentRoom{get{ return Rooms[CurrentRoomId];}}

	public void OnGameStart(){
		ChangeRoom ();
		// The menu is set up 0.1 seconds later, with the panels hidden until the room's entry
		// dialogue has played.
		ExecuteDelayed (0.1F, () => {
			Singleton<DialogOptionController>.Instance.SetCodeInputActive(false);
			Singleton<DialogOptionController>.Instance.SetContentVisible(false);
			Singleton<DialogOptionController>.Instance.OnGameStart();
		});
	}

	/// <summary>
	/// Lists room items first, then the inventory. The result is a new list, so changing it leaves
	/// the game unchanged.
	/// </summary>
	public IList<Item> GetAvailableItems(){
		List<Item> items=new List<Item> ();
		items.AddRange (CurrentRoom.Items);
		items.AddRange (CurrentInventory);
		return items;
	}


	void Update () {
		if(Input.GetKeyDown (KeyCode.F12))
			Application.CaptureScreenshot("Screenshot_"+System.DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss")+".png");
	}

	public void ChangeRoom(){
		Singleton<DialogOptionController>.Instance.CodeInputField.onSubmit.RemoveAllListeners();

		// Stores the room being left and never lowers the record. Leaving room 0 raises a stored
		// -1 to 0, which unlocks the first level-select button.
		PlayerPrefs.SetInt (COMPLETED_LEVELS, System.Math.Max(PlayerPrefs.GetInt (COMPLETED_LEVELS, -2), CurrentRoomId));
		CurrentRoomId++;
		// Takes the room's own list, not a copy, so inventory changes land in that room's
		// InventoryItems and nothing carries into the next room.
		CurrentInventory=CurrentRoom.InventoryItems;

		Singleton<DialogOptionController>.Instance.CodeInputField.onSubmit.RemoveAllListeners();
		if(CurrentRoom.ConnectorItem!=null)
			Singleton<DialogOptionController>.Instance.CodeInputField.onSubmit.AddListener(Singleton<GameState>.Instance.CurrentRoom.ConnectorItem.InputCode);

		CurrentRoom.OnEnter();
	}
}
