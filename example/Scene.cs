/*
 * Builds in code the whole object tree the game runs on: a GameState object holding eight rooms,
 * and a MainMenu object holding the title, the level select panel and the game panel with its log,
 * sixteen answer slots and the code field. Build first hands the previous build's roots to
 * Object.Destroy. It then builds every room and fills its fields before any menu object exists.
 * Next it creates the menu objects and wires the buttons' listeners, and only at the end hands the
 * shared panels to the controllers. The returned Scene keeps the handles that Screen reads to see
 * and drive the game.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Builds in code the scene that Unity would load (../shared/SCENE.md): the objects, their fields and
/// the buttons' listeners. Building it again destroys the previous scene's objects.
/// </summary>
public class Scene
{
	/// <summary>
	/// Static so that a later Build can reach the roots of the one before it; it holds the two
	/// roots of the latest build, GameState and MainMenu.
	/// </summary>
	private static readonly List<GameObject> roots = new List<GameObject>();

	/// <summary>
	/// Handles the Screen reads: AnswerPanel and CodeInputPanel tell it whether the game has ended
	/// or wants a code, Log gives the new lines, Command the prompt, and Scrollbar is moved to
	/// follow the log.
	/// </summary>
	public GameObject AnswerPanel;
	public GameObject CodeInputPanel;
	public InputField CodeInputField;
	public Text Log;
	public Text Command;
	public Scrollbar Scrollbar;

	/// <summary>
	/// Returns the static list itself, so even a Scene built earlier reports the latest build's
	/// roots; Screen.Buttons searches these for buttons.
	/// </summary>
	public IList<GameObject> Roots { get { return roots; } }

	public static Scene Build()
	{
		// The earlier roots go to Object.Destroy before the list is cleared; once it is cleared,
		// nothing here can reach them.
		foreach (var root in roots)
			Object.Destroy(root);
		roots.Clear();
		var scene = new Scene();

		var gameStateObject = new GameObject("GameState");
		var mainMenuObject = new GameObject("MainMenu");
		roots.Add(gameStateObject);
		roots.Add(mainMenuObject);
		var gameState = gameStateObject.AddComponent<GameState>();
		// Rooms come first and are complete, with their fields filled, before any menu object is
		// made.
		gameState.Rooms = BuildRooms(gameStateObject);

		var mainMenu = mainMenuObject.AddComponent<MainMenuController>();
		// Title is a plain object, not a Panel, so it is the one part of the menu that starts
		// active; its two buttons are the first the player sees.
		var title = new GameObject("Title", mainMenuObject);
		NewButton(title, "Start game", mainMenu.DoStartGame);
		NewButton(title, "Level select", mainMenu.LoadLevelSelect);

		var levelSelect = Panel("LevelSelect", mainMenuObject);
		var levelSelectController = levelSelect.AddComponent<LevelSelectController>();
		// Six buttons named Level 1 to Level 6 start with an empty label and no listener;
		// Screen.Buttons skips unlabelled buttons, so they stay hidden until other code gives them
		// text.
		for (int i = 1; i <= 6; i++)
			NewButton(levelSelect, string.Empty, null, "Level " + i);
		NewButton(levelSelect, "Back", levelSelectController.Back);

		var game = Panel("Game", mainMenuObject);
		var dialogueLog = new GameObject("DialogueLog", game).AddComponent<DialogueLog>();
		// DialogueLog and the Scene share the same Text and Scrollbar, so what the log writes is
		// what Screen reads.
		scene.Log = dialogueLog.Text = dialogueLog.gameObject.AddComponent<Text>();
		scene.Scrollbar = dialogueLog.Scrollbar = dialogueLog.gameObject.AddComponent<Scrollbar>();
		// Screen sets the bar to 1 when new lines arrive; the setter raises this event only on a
		// change, and the event calls DialogueLog.ScrollbarChanged.
		scene.Scrollbar.onValueChanged.AddListener(value => dialogueLog.ScrollbarChanged());

		var options = new GameObject("DialogOptionController", game).AddComponent<DialogOptionController>();
		scene.Command = options.TextCommand = options.gameObject.AddComponent<Text>();
		scene.AnswerPanel = options.AnswerPanel = Panel("AnswerPanel", options.gameObject);
		// Sixteen slots named Answer1 to Answer16, each with a Button, an AnswerSelect and the
		// Text kept in TextFields; a start test expects exactly these names, in this order.
		options.TextFields = Enumerable.Range(1, 16).Select(i => {
			var slot = new GameObject("Answer" + i, options.AnswerPanel);
			slot.AddComponent<Button>();
			slot.AddComponent<AnswerSelect>();
			return slot.AddComponent<Text>();
		}).ToArray();
		options.BackButton = NewButton(options.AnswerPanel, "Back", options.Back);
		// Back starts non-interactable, so Screen.Clickable leaves it out until other code enables
		// it.
		options.BackButton.interactable = false;
		scene.CodeInputPanel = options.CodeInputPanel = Panel("CodeInputPanel", options.gameObject);
		scene.CodeInputField = options.CodeInputField = new GameObject("CodeInputField", options.CodeInputPanel).AddComponent<InputField>();
		// textComponent is set before any code is typed, so InputField.text shows in TextInput
		// from the first code on.
		options.TextInput = options.CodeInputField.textComponent = new GameObject("TextInput", options.CodeInputField.gameObject).AddComponent<Text>();
		// Submit calls OnTextInput; Screen.Submit instead raises the field's onSubmit, which gets
		// no listener here.
		NewButton(options.CodeInputPanel, "Submit", options.OnTextInput);

		// Both controllers share the title and game panels; LevelSelect and GameState are handed
		// over once every object exists.
		mainMenu.TitlePanel = levelSelectController.TitlePanel = title;
		mainMenu.GamePanel = levelSelectController.GamePanel = game;
		mainMenu.LevelSelect = levelSelect;
		levelSelectController.GameState = gameState;
		return scene;
	}

	/// <summary>
	/// Panels start inactive, so none of their buttons shows until a controller activates them.
	/// </summary>
	private static GameObject Panel(string name, GameObject parent)
	{
		var panel = new GameObject(name, parent);
		panel.SetActive(false);
		return panel;
	}

	/// <summary>A button with its label in a child Text.</summary>
	private static Button NewButton(GameObject parent, string label, UnityAction onClick, string name = null)
	{
		// The object takes the label as its name unless a name is given, as for the unlabelled
		// level buttons.
		var button = new GameObject(name ?? label, parent).AddComponent<Button>();
		new GameObject("Text", button.gameObject).AddComponent<Text>().text = label;
		if (onClick != null)
			button.onClick.AddListener(onClick);
		return button;
	}

	private static List<Room> BuildRooms(GameObject parent)
	{
		// Intro and Outro get no code and no items.
		var intro = NewRoom<Intro>(parent, "Intro", "Intro", null);

		var hero = NewRoom<Hero>(parent, "Hero", "Platformer", "elements");
		// Only Surroundings goes into the room's starting Items list; the other items are just
		// children of the room, and FillFields connects them to one another.
		hero.Items.Add(Add<HeroSurroundings>(hero, "Surroundings"));
		Add<Platform>(hero);
		Add<Spikes>(hero);
		Add<Jumppad>(hero);
		Add<Dolphin>(hero);
		Add<Hoe>(hero);
		Add<Grill>(hero);
		Add<Bear>(hero);
		Add<HeroPortal>(hero, "Portal");
		Add<HeroKey>(hero, "Key");
		Add<HeroStone>(hero, "Stone");
		Add<RunningStart>(hero, "Running start");
		Add<HeroConnector>(hero);

		var gravity = NewRoom<Gravity>(parent, "Gravity", "Testing chamber", "neon");
		gravity.Items.Add(Add<GravitySurroundings>(gravity, "Surroundings"));
		Add<GravJumppad>(gravity, "Jumppad");
		Add<ConceptOfGravity>(gravity, "Concept of gravity");
		Add<ConceptOfTime>(gravity, "Concept of time");
		Add<NormalGravity>(gravity, "Normal gravity");
		Add<InvertedGravity>(gravity, "Inverted gravity");
		Add<LowGravity>(gravity, "Low gravity");
		Add<SlowedTime>(gravity, "Slowed time");
		Add<ElementEnlarger>(gravity, "Element enlarger");
		Add<TimeItself>(gravity, "Time itself");
		Add<Yourself>(gravity);
		Add<Portal>(gravity);
		Add<GravityConnector>(gravity);

		var planet = NewRoom<Planet>(parent, "Planet", "Space", "pioneer");
		planet.Items.Add(Add<PlanetSurroundings>(planet, "Surroundings"));
		Add<Stone>(planet);
		Add<Wood>(planet);
		Add<Metal>(planet);
		Add<Uranium>(planet);
		Add<Vegetables>(planet);
		Add<Pig>(planet);
		Add<Oil>(planet);
		Add<Water>(planet);
		Add<Bridge>(planet);
		Add<Diamond>(planet);
		Add<Portal>(planet);
		Add<Key>(planet);
		Add<PlanetConnector>(planet);

		var tenUp = NewRoom<TenUp>(parent, "TenUp", "Neighbourhood", "10up");
		tenUp.Items.Add(Add<TenUpSurroundings>(tenUp, "Surroundings"));
		Add<WaterCreature>(tenUp, "Water creature");
		Add<Match>(tenUp, "Matches");
		Add<Trash>(tenUp);
		Add<ManholeCover>(tenUp, "Manhole cover");
		Add<EuroCoin>(tenUp, "Euro coin");
		Add<Buns>(tenUp);
		Add<Key>(tenUp);
		Add<Machinegun>(tenUp, "Machine gun");
		Add<PortalGun>(tenUp);
		Add<PortableSurface>(tenUp, "Portable surface");
		Add<Portal>(tenUp);
		Add<TenUpConnector>(tenUp);

		var frozenMirror = NewRoom<FrozenMirror>(parent, "FrozenMirror", "Ice world", "mirror");
		frozenMirror.Items.Add(Add<IceSurroundings>(frozenMirror, "Surroundings"));
		// The ice world starts with two listed items, Surroundings and Floor.
		frozenMirror.Items.Add(Add<Floor>(frozenMirror));
		Add<Knife>(frozenMirror);
		Add<IceWorldFloor>(frozenMirror, "Snow");
		Add<Snowman>(frozenMirror);
		Add<Torch>(frozenMirror);
		Add<Carrot>(frozenMirror);
		Add<Tophat>(frozenMirror, "Top hat");
		Add<Waterpool>(frozenMirror, "Pool of water");
		Add<Mirror>(frozenMirror);
		Add<Snowball>(frozenMirror);
		Add<Portal>(frozenMirror);
		Add<Key>(frozenMirror);
		Add<FrozenConnector>(frozenMirror);

		var connectionRoom = NewRoom<ConnectionRoom>(parent, "ConnectionRoom", "Lava world", "crumble");
		connectionRoom.Items.Add(Add<ConnectionSurroundings>(connectionRoom, "Surroundings"));
		Add<Lava>(connectionRoom);
		Add<ConnectionPortal>(connectionRoom, "Portal");
		Add<OtherPlayer>(connectionRoom, "Other player");
		Add<RoundStone>(connectionRoom, "Stones");
		Add<Meditation>(connectionRoom);
		Add<StoneSaw>(connectionRoom, "Stone saw");
		Add<Connection>(connectionRoom);
		Add<Courage>(connectionRoom);
		Add<Key>(connectionRoom);
		Add<ConnectionConnector>(connectionRoom);

		var outro = NewRoom<Outro>(parent, "Outro", "Outro", null);
		// The list order is the play order, with the intro first and the outro last.
		var rooms = new List<Room> { intro, hero, gravity, planet, tenUp, frozenMirror, connectionRoom, outro };
		rooms.ForEach(FillFields);
		return rooms;
	}

	/// <summary>
	/// name is the label the player sees and picks on Level select, such as Platformer; code is the
	/// word the tests type into this room's code panel, such as elements for Hero.
	/// </summary>
	private static T NewRoom<T>(GameObject parent, string objectName, string name, string code) where T : Room, new()
	{
		var room = new GameObject(objectName, parent).AddComponent<T>();
		room.Name = name;
		room.Code = code;
		room.Items = new List<Item>();
		room.InventoryItems = new List<Item>();
		return room;
	}

	/// <summary>An item on a GameObject of its own in the room, named by its type unless a name is given.</summary>
	private static T Add<T>(Room room, string name = null) where T : Item, new()
	{
		// The GameObject keeps the type name while Item.Name is the label: Add<Match>(tenUp,
		// "Matches") makes an object named Match that shows as Matches. Add does not put the item
		// into room.Items.
		var item = new GameObject(typeof(T).Name, room.gameObject).AddComponent<T>();
		item.Name = name ?? typeof(T).Name;
		return item;
	}

	/// <summary>
	/// The inspector's part: each public field of an item or connector type, the room's own
	/// ConnectorItem included, gets the one object of that type in the room, or stays empty.
	/// </summary>
	private static void FillFields(Room room)
	{
		// The search stays under this room, so a field typed Key gets this room's Key and never
		// another room's.
		var parts = room.gameObject.GetComponentsInChildren<MonoBehaviour>();
		// Only public fields whose type derives from Item are set; a field whose type has no match
		// in the room is set to null, even if it held a value before.
		foreach (var part in parts)
			foreach (var field in part.GetType().GetFields())
				if (typeof(Item).IsAssignableFrom(field.FieldType))
					field.SetValue(part, parts.FirstOrDefault(field.FieldType.IsInstanceOfType));
	}
}
