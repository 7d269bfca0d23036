/*
 * Drives the answer menu as a small state machine. BuildDialogOptions fills the TextFields buttons
 * for one State, and each click flushes the log, runs an item's handler, rebuilds the main menu
 * and hides the panels. DialogueLog shows the panels again once its queue drains, and
 * SetContentVisible then picks the answer panel or the code input panel from a flag that items can
 * raise. The command text grows as submenus are entered, e.g. "Use", then "Use carrot with", then
 * "Use carrot with snowman".
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class DialogOptionController : Singleton<DialogOptionController> {
	/// <summary>
	/// Holds the code-input flag as it was at the last panel refresh. SetContentVisible compares
	/// against it, so a flag change forces a redraw even when visibility is unchanged.
	/// </summary>
	public bool last=true;
	public Text TextInput;
	public Text TextCommand;
	/// <summary>
	/// Each entry must sit on an object with a Button. Menus fill the entries from index 0 and
	/// blank the rest, so a menu needs no more entries than there are fields.
	/// </summary>
	public Text[] TextFields;
	public Button BackButton;
	private enum State{MAIN, LOOK_AT, PICK_UP, USE, USE_WITH, INTRO};
	private string command=string.Empty;
	/// <summary>
	/// Holds the item chosen in the USE menu for the USE_WITH step.
	/// </summary>
	private IUseWith useWithItem;
	/// <summary>
	/// Counts intro clicks. Steps 0 to 2 show different replies, and step 2 leaves the intro.
	/// </summary>
	private int introStep;

	public GameObject AnswerPanel;
	public GameObject CodeInputPanel;
	public InputField CodeInputField;
	private bool isCodeInputPanelActive=true;
	private bool isContentVisible=true;


	public void OnGameStart(){
		// GameState.OnGameStart calls ChangeRoom before this runs, so a new game starting from id
		// -1 arrives here at room 0 and gets the intro.
		if(Singleton<GameState>.Instance.CurrentRoomId==0){
			BuildDialogOptions(State.INTRO);
		}
		else{
			BuildDialogOptions(State.MAIN);
		}
	}

	public void OnTextInput(){
		Singleton<GameState>.Instance.CurrentRoom.ConnectorItem.InputCode(TextInput.text);
	}

	public void Back(){
		// Ignored while content is hidden (dialogue still playing) or while in the object named
		// "Intro". The check uses the GameObject name, not Room.Name.
		if(isContentVisible && Singleton<GameState>.Instance.CurrentRoom.name!="Intro"){
			// Back also closes code entry, which brings back the answer panel at the next refresh.
			SetCodeInputActive(false);
			BuildDialogOptions(State.MAIN);
			SetCommand(string.Empty, true);
		}
	}



	private void BuildDialogOptions(State category){
		switch(category){
		case State.INTRO:{
			command=string.Empty;
			BackButton.interactable=false;
			// Every step offers the same label; only the reply and the next step differ.
			switch(introStep){
			case 0:
				SetButton (TextFields[0], "Ask for name", () => {
					Singleton<DialogueLog>.Instance.Flush ();
					Singleton<DialogueLog>.Instance.Display (new List<string>(){
						"=> Hello. What's your name?",
						"Ah, there you are.",
						"The told me to be your 'player character' or something.",
						"And apparantly I am supposed to follow your commands",
						"Might not do that, though..."
					});
					introStep++;
					SetCommand ("Ask for name", true);
					BuildDialogOptions(State.INTRO);
					SetContentVisible(false);
				});
				break;
			case 1:
				SetButton (TextFields[0], "Ask for name", () => {
					Singleton<DialogueLog>.Instance.Flush ();
					Singleton<DialogueLog>.Instance.Display (new List<string>(){
						"=> I asked you what your name is.",
						"And I ignored that."
					});
					introStep++;
					SetCommand ("Ask for name", true);
					BuildDialogOptions(State.INTRO);
					SetContentVisible(false);
				});
				break;
			case 2:
				SetButton (TextFields[0], "Ask for name", () => {
					Singleton<DialogueLog>.Instance.Flush ();
					Singleton<DialogueLog>.Instance.Display (new List<string>(){
						"=> One last time: What's your name?",
						"I don't have one, ok? Just call me Frank or something. I don't care.",
						"Anyways, let's not waste any more time in this intro, I'll just jump straight into the portal over there.",
						"...",
					});
					introStep++;
					SetCommand ("Ask for name", true);
					// ChangeRoom runs before MAIN is built, so the menu reflects the next room's
					// items.
					Singleton<GameState>.Instance.ChangeRoom();
					BuildDialogOptions(State.MAIN);
					SetContentVisible(false);
				});
				break;
			}
		
			// The intro uses only the first field.
			for(int i=1; i<TextFields.Length; i++)
				DisableButton(TextFields[i]);		
		
			}
			break;
		case State.MAIN:{			
			command=string.Empty;
			BackButton.interactable=false;
			// Buttons are packed from index 0, so a missing category leaves no gap.
			int index=0;
			if(lookableItemsAvailable())
				SetButton(TextFields[index++], "Look at", () => {
					Singleton<DialogueLog>.Instance.Flush();
					BuildDialogOptions(State.LOOK_AT);
				});
			if(pickableItemsAvailable())
				SetButton(TextFields[index++], "Pick up", () => {
					Singleton<DialogueLog>.Instance.Flush();
					BuildDialogOptions(State.PICK_UP);
				});
			if(useableItemsAvailable())
				SetButton(TextFields[index++], "Use", () => {
					Singleton<DialogueLog>.Instance.Flush();
					BuildDialogOptions(State.USE);
				});

			for(int i=index; i<TextFields.Length; i++)
				DisableButton(TextFields[i]);
			}
			break;
		case State.LOOK_AT:
			SetCommand("Look at", false);
			BackButton.interactable=true;
			int index2=0;
			foreach(Item item in Singleton<GameState>.Instance.GetAvailableItems()){
				if(item is ILookAt){
					// Each iteration makes its own copy, so every click handler keeps its own item
					// however the compiler captures foreach variables.
					Item item2=item;
					SetButton(TextFields[index2++], item2.Name, () => {
						Singleton<DialogueLog>.Instance.Flush();
						// The command is "Look at" here, so an item named "Knife" gives "Look at
						// knife".
						SetCommand(command+" "+item2.Name.ToLower(), true);
						(item2 as ILookAt).OnLookAt();
						BuildDialogOptions(State.MAIN);
						SetContentVisible(false);
					});
				}
			}
			for(int i=index2; i<TextFields.Length; i++)
				DisableButton(TextFields[i]);
			break;
		case State.PICK_UP:
			SetCommand("Pick up", false);
			BackButton.interactable=true;
			int index3=0;
			// Only room items are offered, and IsPickupable is not consulted, so an item is listed
			// whenever it implements IPickUp.
			foreach(Item item in Singleton<GameState>.Instance.CurrentRoom.Items){
				if(item is IPickUp){
					Item item2=item;
					SetButton(TextFields[index3++], item2.Name, () => {
						Singleton<DialogueLog>.Instance.Flush();
						SetCommand(command+" "+item2.Name.ToLower(), true);
						(item2 as IPickUp).OnPickUp();
						BuildDialogOptions(State.MAIN);
						SetContentVisible(false);
					});
				}
			}
			for(int i=index3; i<TextFields.Length; i++)
				DisableButton(TextFields[i]);
			break;
		case State.USE:
			SetCommand("Use", false);
			BackButton.interactable=true;
			int index4=0;
			foreach(Item item in Singleton<GameState>.Instance.GetAvailableItems()){
				// canUse hides pickupable items that still lie in the room.
				if(canUse(item)){
					if(item is IUse){
						Item item2=item;
						SetButton(TextFields[index4++], item2.Name, () => {
							Singleton<DialogueLog>.Instance.Flush();
							SetCommand(command+" "+item2.Name.ToLower(), true);
							(item2 as IUse).OnUse();
							BuildDialogOptions(State.MAIN);
							SetContentVisible(false);
						});
					}
					else if(item is IUseWith){
						// An IUseWith item gets a button only if some usable partner exists. The
						// break keeps it to one button however many partners match.
						foreach(Item item2 in Singleton<GameState>.Instance.GetAvailableItems()){
							if(canUse(item2) && (item as IUseWith).IsUseableWith(item2)){
								Item item3=item;
								SetButton(TextFields[index4++], item3.Name+" with...", () => {
									Singleton<DialogueLog>.Instance.Flush();
									useWithItem=item3 as IUseWith;
									BuildDialogOptions(State.USE_WITH);
								});
								break;
							}
						}
					}
				}
			}
			for(int i=index4; i<TextFields.Length; i++)
				DisableButton(TextFields[i]);
			break;
		case State.USE_WITH:
			// After USE the command is "Use", so choosing Carrot shows "Use carrot with...".
			SetCommand(command+" "+(useWithItem as Item).Name.ToLower()+" with", false);
			BackButton.interactable=true;
			int index5=0;
			foreach(Item item in Singleton<GameState>.Instance.GetAvailableItems()){
				Item item2=item;
				// This is the same partner test as the USE step, so every item listed there has at
				// least one entry here.
				if(canUse(item) && useWithItem.IsUseableWith(item)){
					SetButton(TextFields[index5++], item2.Name, () => {
						Singleton<DialogueLog>.Instance.Flush();
						SetCommand(command+" "+item2.Name.ToLower(), true);
						useWithItem.OnUseWith(item2);
						BuildDialogOptions(State.MAIN);
						SetContentVisible(false);
					});
				}
			}
			for(int i=index5; i<TextFields.Length; i++)
				DisableButton(TextFields[i]);
			break;
		}
	}

	/// <summary>
	/// When closed is false, "..." is appended to mark an unfinished command.
	/// </summary>
	public void SetCommand(string cmd, bool closed){
		command=cmd;
		TextCommand.text=cmd+((closed)?string.Empty:"...");
	}

	private void SetButton(Text text, string value, UnityEngine.Events.UnityAction action){
		text.text=value;
		text.enabled=true;
		// Old listeners are removed first, so a reused field runs only the current action.
		text.GetComponent<Button>().onClick.RemoveAllListeners();
		text.GetComponent<Button>().onClick.AddListener(action);
	}

	private void DisableButton(Text text){
		text.text=string.Empty;
		text.enabled=false;
		text.GetComponent<Button>().onClick.RemoveAllListeners();
	}

	/// <summary>
	/// An item counts as usable if it is in the inventory, cannot be picked up at all, or reports
	/// that it is not pickupable. A pickupable room item must be picked up first.
	/// </summary>
	private bool canUse(Item item){
		return Singleton<GameState>.Instance.CurrentInventory.Contains(item) || !(item is IPickUp) || !(item as IPickUp).IsPickupable();
	}

	/// <summary>
	/// Mirrors the rules of the USE case, so the main menu shows "Use" only when that submenu will
	/// have a button.
	/// </summary>
	private bool canUseOrUseWith(Item item){
		if(canUse(item)){
			if(item is IUse)
				return true;
			if(item is IUseWith){
				foreach(Item item2 in Singleton<GameState>.Instance.GetAvailableItems()){
					if(canUse(item2) && (item as IUseWith).IsUseableWith(item2))
						return true;
				}
			}
		}
		return false;
	}

	private bool lookableItemsAvailable(){
		foreach(Item item in Singleton<GameState>.Instance.GetAvailableItems()){
			if(item is ILookAt)
				return true;
		}
		return false;
	}

	private bool pickableItemsAvailable(){
		foreach(Item item in Singleton<GameState>.Instance.CurrentRoom.Items){
			if(item is IPickUp)
				return true;
		}
		return false;
	}

	private bool useableItemsAvailable(){
		foreach(Item item in Singleton<GameState>.Instance.GetAvailableItems()){
			if(item is IUse || item is IUseWith){
				if(canUseOrUseWith(item))
					return true;
			}
		}
		return false;
	}



	public void SetCodeInputActive(bool active){
		isCodeInputPanelActive=active;
	}

	public void SetContentVisible(bool visible){
		// Skips the work when nothing changed. DialogueLog calls this with true every frame once
		// its queue is empty and its cooldown has run out.
		if(isContentVisible==visible && last==isCodeInputPanelActive) return;
		last=isCodeInputPanelActive;
		isContentVisible=visible;
		// At most one panel shows; for example, visible content with the flag set shows only
		// CodeInputPanel.
		AnswerPanel.SetActive(visible && !isCodeInputPanelActive);
		CodeInputPanel.SetActive(visible && isCodeInputPanelActive);
		if(visible){
			TextCommand.text=string.Empty;
		}
	}
}
