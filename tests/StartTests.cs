/*
 * Checks what the player meets before any room: the title buttons, the intro that leads into the
 * platformer after three questions, and Level select unlocked by an intro finished in an earlier
 * run. It also covers the verb menus and their prompts, a Back that does nothing in the intro, the
 * F12 screenshot, and the answer slots' names written to the error stream.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The title, the intro, Level select, the menus and the keys, as the start shows them.</summary>
public class StartTests : GameTest
{
	[Fact]
	public void StartGame_PlaysTheIntro_ThenEntersThePlatformer()
	{
		Assert.Equal(new[] { "Start game", "Level select" }, Clickable);
		Assert.Contains("Hello?", Click("Start game"));
		Assert.Equal(new[] { "Ask for name" }, Clickable);
		Click("Ask for name", "Ask for name");
		var last = Click("Ask for name");
		Assert.Contains("Just call me Frank", last);
		Assert.Contains("Oh wow, I seem to have landed in a platformer game.", last);
		Assert.Equal(new[] { "Look at" }, Clickable);
	}

	[Fact]
	public void LevelSelect_ShowsTheRoomsReachedInEarlierRuns()
	{
		// A list grown by adding rooms keeps spare capacity: Level select counts the rooms themselves.
		Singleton<GameState>.Instance.Rooms.Capacity = 16;
		Click("Level select");
		Assert.Equal(new[] { "Back" }, Clickable);
		// The six level buttons show a question mark and cannot be clicked while no room has been
		// reached.
		Assert.Equal(Enumerable.Repeat("?", 6), Screen.Buttons().Where(b => !Screen.Clickable(b)).Select(Screen.Label));
		Click("Back");
		Assert.Equal(new[] { "Start game", "Level select" }, Clickable);

		Click("Start game", "Ask for name", "Ask for name", "Ask for name");
		// Restart builds a new scene in the same directory, so the progress kept in PlayerPrefs
		// from the finished intro unlocks the Platformer.
		Restart();
		Click("Level select");
		Assert.Equal(new[] { "Platformer", "Back" }, Clickable);
		Assert.Contains("landed in a platformer game", Click("Platformer"));
		Assert.Equal(new[] { "Look at" }, Clickable);
	}

	[Fact]
	public void Menus_ListWhatTheRoomHolds_AndBackReturnsToTheMainMenu()
	{
		EnterRoom("Platformer");
		Click("Look at");
		Assert.Equal("Look at...", Screen.Scene.Command.text);
		Assert.Equal(new[] { "Surroundings", "Back" }, Clickable);
		Click("Back");
		Assert.Equal(new[] { "Look at" }, Clickable);
		Assert.Equal(string.Empty, Screen.Scene.Command.text);

		Click("Look at", "Surroundings");
		Assert.Equal(new[] { "Look at", "Pick up", "Use" }, Clickable);
		Click("Pick up");
		Assert.Equal(new[] { "Spikes", "Dolphin", "Hoe", "Grill", "Back" }, Clickable);
		Click("Back", "Use");
		Assert.Equal(new[] { "Jumppad with...", "Back" }, Clickable);
		Click("Jumppad with...");
		Assert.Equal("Use jumppad with...", Screen.Scene.Command.text);
		Assert.Equal(new[] { "Platform", "Back" }, Clickable);
	}

	[Fact]
	public void Back_IsIgnoredInTheIntro()
	{
		Click("Start game");
		// Back is not clickable here, so its listener is invoked directly, and Run then shows that
		// nothing changed.
		Screen.Buttons().Single(b => Screen.Label(b) == "Back").onClick.Invoke();
		Run();
		Assert.Equal(new[] { "Ask for name" }, Clickable);
	}

	[Fact]
	public void F12_WritesAScreenshot()
	{
		// The key counts only for the next frame, which Run supplies.
		Input.Press(KeyCode.F12);
		Run();
		var screenshot = Assert.Single(Directory.GetFiles(".", "Screenshot_*.png"));
		// The first four bytes are the PNG signature.
		Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(screenshot).Take(4));
	}

	[Fact]
	public void AnswerButtons_LogTheirNamesOnceAtStart()
	{
		var error = Console.Error;
		var log = new StringWriter();
		// Standard error is swapped for a StringWriter and restored in finally, so a failing click
		// cannot leave it redirected for later tests.
		Console.SetError(log);
		try
		{
			Click("Start game", "Ask for name", "Ask for name");
		}
		finally
		{
			Console.SetError(error);
		}
		// Each of the sixteen slot names from Scene.Build appears exactly once, in order, and
		// nothing else is written.
		Assert.Equal(Enumerable.Range(1, 16).Select(i => "Answer" + i), log.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
	}
}
