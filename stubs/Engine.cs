// Stand-in for the Unity engine (not Unity itself): the frame loop, time, input, screenshots and
// PlayerPrefs. Engine.RunFrame and Input.Press are the host's part.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>
		/// One frame of the engine's loop: Start once for each running behaviour that has not started,
		/// then Update, then the coroutines.
		/// </summary>
		public static void RunFrame(float deltaTime)
		{
			Time.deltaTime = deltaTime * Time.timeScale;
			var behaviours = Object.Live.OfType<MonoBehaviour>().ToList();
			foreach (var behaviour in behaviours.Where(b => b.Running && !b.started))
			{
				behaviour.started = true;
				Send(behaviour, "Start");
			}
			foreach (var behaviour in behaviours.Where(b => b.Running && b.started))
				Send(behaviour, "Update");
			foreach (var behaviour in behaviours.Where(b => !b.destroyed && b.gameObject.activeInHierarchy))
				behaviour.RunCoroutines();
			Input.pressed.Clear();
		}

		/// <summary>Calls the message by name, private ones and those of base classes included.</summary>
		private static void Send(MonoBehaviour behaviour, string message)
		{
			var key = (behaviour.GetType(), message);
			MethodInfo method;
			if (!messages.TryGetValue(key, out method))
			{
				for (var type = key.Item1; method == null && type != typeof(MonoBehaviour); type = type.BaseType)
					method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				messages[key] = method;
			}
			if (method != null)
				method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public enum KeyCode
	{
		F12 = 293
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

		/// <summary>The host presses a key; GetKeyDown is true for the next frame.</summary>
		public static void Press(KeyCode key)
		{
			pressed.Add(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return pressed.Contains(key);
		}
	}

	public static class Application
	{
		/// <summary>There is no renderer: writes a blank 1x1 placeholder PNG.</summary>
		public static void CaptureScreenshot(string filename)
		{
			File.WriteAllBytes(filename, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGNgAAIAAAUAAXpeqz8AAAAASUVORK5CYII="));
		}
	}

	/// <summary>Kept in PlayerPrefs.txt in the working directory, one key=value a line.</summary>
	public static class PlayerPrefs
	{
		private const string FileName = "PlayerPrefs.txt";

		public static int GetInt(string key, int defaultValue = 0)
		{
			string value;
			return Read().TryGetValue(key, out value) ? int.Parse(value) : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			var prefs = Read();
			prefs[key] = value.ToString();
			File.WriteAllLines(FileName, prefs.Select(pref => pref.Key + "=" + pref.Value));
		}

		private static Dictionary<string, string> Read()
		{
			if (!File.Exists(FileName))
				return new Dictionary<string, string>();
			return File.ReadAllLines(FileName).Select(line => line.Split('=', 2)).Where(pair => pair.Length == 2)
				.ToDictionary(pair => pair[0], pair => pair[1]);
		}
	}
}
