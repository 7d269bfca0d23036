using System;
using UnityEngine;

/// <summary>
/// The start: builds the scene and runs the game in the console. Type a button's number to click it,
/// a code while the code panel is open, F12 for a screenshot, or quit.
/// </summary>
public static class Program
{
	public static void Main()
	{
		var screen = new Screen(Scene.Build()) { RealTime = true };
		while (true)
		{
			screen.RunUntilReady(Console.WriteLine);
			if (screen.Ended)
			{
				Console.WriteLine("The end: nothing is left to click.");
				return;
			}
			if (screen.Scene.Command.text != string.Empty)
				Console.WriteLine(screen.Scene.Command.text);
			int number = 0;
			foreach (var button in screen.Buttons())
				Console.WriteLine((Screen.Clickable(button) ? "[" + ++number + "] " : "[ ] ") + Screen.Label(button));
			if (screen.CodePanelOpen)
				Console.WriteLine("Type a code:");
			Console.Write("> ");
			var input = Console.ReadLine();
			if (input == null || input.Trim() == "quit")
				return;
			input = input.Trim();
			var buttons = screen.ClickableButtons();
			int choice;
			if (int.TryParse(input, out choice) && choice >= 1 && choice <= buttons.Count)
				screen.Click(buttons[choice - 1]);
			else if (input == "F12")
				Input.Press(KeyCode.F12);
			else if (screen.CodePanelOpen)
				screen.Submit(input);
		}
	}
}
