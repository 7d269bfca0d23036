using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The game keeps static singletons and the stand-in one engine: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays a scene of its own in a working directory of its own (PlayerPrefs.txt and
/// screenshots land there), through the buttons as a player would, with fixed frames.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected Screen Screen;
	/// <summary>Every line the log has shown.</summary>
	protected string Log = string.Empty;
	private readonly string directory = Directory.CreateTempSubdirectory("game-test").FullName;

	protected GameTest()
	{
		Directory.SetCurrentDirectory(directory);
		Restart();
	}

	/// <summary>A new run of the game: the scene is built again, progress stays.</summary>
	protected void Restart()
	{
		Screen = new Screen(Scene.Build());
		Run();
	}

	public void Dispose()
	{
		Directory.SetCurrentDirectory(Path.GetTempPath());
		Directory.Delete(directory, true);
	}

	protected void Run()
	{
		Screen.RunUntilReady(lines => Log += lines + "\n");
	}

	protected string[] Clickable { get { return Screen.ClickableButtons().Select(Screen.Label).ToArray(); } }

	/// <summary>Clicks the buttons by label, one after another; returns what the log showed meanwhile.</summary>
	protected string Click(params string[] labels)
	{
		int start = Log.Length;
		foreach (var label in labels)
		{
			var button = Screen.ClickableButtons().FirstOrDefault(b => Screen.Label(b) == label);
			Assert.True(button != null, "No button '" + label + "' among: " + string.Join(", ", Clickable));
			Screen.Click(button);
			Run();
		}
		return Log.Substring(start);
	}

	/// <summary>Types a code into the open code panel and submits it with Enter.</summary>
	protected string Enter(string code)
	{
		Assert.True(Screen.CodePanelOpen, "The code panel is not open.");
		int start = Log.Length;
		Screen.Submit(code);
		Run();
		return Log.Substring(start);
	}

	protected string UseWith(string item, string target)
	{
		return Click("Use", item + " with...", target);
	}

	/// <summary>Enters a room through Level select, as after earlier runs that reached every room.</summary>
	protected string EnterRoom(string name)
	{
		PlayerPrefs.SetInt(GameState.COMPLETED_LEVELS, 5);
		return Click("Level select", name);
	}
}
