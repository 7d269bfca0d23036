using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Reads the screen as a player sees it and acts on it: the buttons of the active panels, the log's
/// new lines, and the frames to run until the player can act. The console and the tests share it.
/// </summary>
public class Screen
{
	/// <summary>No new line for this long means that the log has shown all its lines.</summary>
	private const float QuietSeconds = 1.1f;
	/// <summary>A game that leaves the player nothing to do for this long is stuck.</summary>
	private const float StuckSeconds = 600;

	public readonly Scene Scene;
	/// <summary>Frames run in real time, about 60 a second; otherwise with this fixed delta time and no sleeping.</summary>
	public bool RealTime;
	public float FixedDeltaTime = 0.1f;

	private string shownLog = string.Empty;
	private float quiet = float.PositiveInfinity;
	private readonly Stopwatch clock = Stopwatch.StartNew();

	public Screen(Scene scene)
	{
		Scene = scene;
	}

	/// <summary>Buttons of the active panels that carry a label, in hierarchy order.</summary>
	public IEnumerable<Button> Buttons()
	{
		return Scene.Roots.SelectMany(root => root.GetComponentsInChildren<Button>())
			.Where(button => button.gameObject.activeInHierarchy && Label(button) != string.Empty);
	}

	public IList<Button> ClickableButtons()
	{
		return Buttons().Where(Clickable).ToList();
	}

	public static string Label(Button button)
	{
		var text = button.GetComponentInChildren<Text>();
		return text == null ? string.Empty : text.text;
	}

	public static bool Clickable(Button button)
	{
		return button.enabled && button.interactable;
	}

	public bool CodePanelOpen { get { return Scene.CodeInputPanel.activeInHierarchy; } }

	public bool CanAct { get { return CodePanelOpen || Buttons().Any(Clickable); } }

	/// <summary>The answer panel is shown with nothing left to click: the end of the Outro.</summary>
	public bool Ended { get { return Scene.AnswerPanel.activeInHierarchy && !CanAct; } }

	public void Click(Button button)
	{
		button.onClick.Invoke();
	}

	/// <summary>Types the code into the code field and submits it with Enter.</summary>
	public void Submit(string code)
	{
		Scene.CodeInputField.text = code;
		Scene.CodeInputField.onSubmit.Invoke(code);
	}

	/// <summary>
	/// Runs frames, at least one, until the player can act and the log has shown all its lines, or
	/// the game has ended; hands on each new part of the log as the Text holds it.
	/// </summary>
	public void RunUntilReady(Action<string> showLines)
	{
		float waited = 0;
		// The time the player spent reading and typing is not one long frame.
		clock.Restart();
		do
		{
			float deltaTime = FixedDeltaTime;
			if (RealTime)
			{
				Thread.Sleep(16);
				deltaTime = (float)clock.Elapsed.TotalSeconds;
				clock.Restart();
			}
			Engine.RunFrame(deltaTime);
			waited += deltaTime;
			if (Scene.Log.text == shownLog)
				quiet += deltaTime;
			else
			{
				showLines(Scene.Log.text.Substring(shownLog.Length).TrimStart('\n'));
				shownLog = Scene.Log.text;
				quiet = 0;
				// A scroll view's bar moves when its content grows.
				Scene.Scrollbar.value = 1;
			}
			if (waited > StuckSeconds)
				throw new InvalidOperationException("The game left nothing to do for " + StuckSeconds + " seconds.");
		}
		while (!(quiet > QuietSeconds && (CanAct || Ended)));
	}
}
