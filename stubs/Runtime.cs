// Stand-in for the rest of the UnityEngine API that the scripts call: Time, Input, Application,
// PlayerPrefs, Debug, Light, Renderer, AudioSource, Animator, the attributes and the enums.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
		/// <summary>Game time, scaled by timeScale.</summary>
		public static float time { get; internal set; }
	}

	public enum KeyCode { Escape }
	public enum TouchPhase { Began }
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector3 position;
	}

	public static class Input
	{
		/// <summary>Pixels, origin bottom left.</summary>
		public static Vector3 mousePosition { get; internal set; }
		internal static bool mouseDown;
		internal static KeyCode? key;
		public static Touch[] touches { get; internal set; } = new Touch[0];

		/// <summary>
		/// Only the left button works in this stub; Unity also reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetKeyDown(KeyCode k) { return key == k; }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get { return Engine.levels[loadedLevel].Key; } }

		public static void LoadLevel(string name)
		{
			int index = Engine.levels.FindIndex(l => l.Key == name);
			if (index < 0)
				Engine.Write("Error: level '" + name + "' couldn't be loaded because it has not been added to the build settings");
			else
				Engine.pendingLevel = index;
		}

		public static void LoadLevel(int index) { Engine.pendingLevel = index; }
		public static void Quit() { Engine.Write("Application.Quit"); Engine.quitting = true; }
		public static void OpenURL(string url) { Engine.Write("OpenURL " + url); }
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) { int v; return ints.TryGetValue(key, out v) ? v : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public static class Debug
	{
		/// <summary>
		/// A null message throws here, while Unity's Debug.Log prints Null.
		/// </summary>
		public static void Log(object message) { Engine.Write(message.ToString()); }
		/// <summary>Editor only: draws nothing in a game.</summary>
		public static void DrawLine(Vector3 start, Vector3 end) { }
	}

	public class Light : Component
	{
		public float intensity = 1;
	}

	public class Material
	{
		public Color color = new Color(1, 1, 1);
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public bool mute;

		public void PlayOneShot(AudioClip clip) { Engine.Write("Sound " + clip.name + (mute ? " (muted)" : "")); }
	}

	public class Animator : Component
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		readonly List<(string parameter, float time, string function)> events = new List<(string, float, string)>();
		internal readonly List<(float at, string function)> due = new List<(float, string)>();

		/// <summary>Host side: when the bool turns true, function is sent to this object time seconds later.</summary>
		public void AddEvent(string parameter, float time, string function) { events.Add((parameter, time, function)); }

		public void SetBool(string name, bool value)
		{
			bool was;
			bools.TryGetValue(name, out was);
			bools[name] = value;
			if (value && !was)
				foreach (var e in events)
					if (e.parameter == name)
						due.Add((Time.time + e.time, e.function));
		}
	}

	public class WaitForSeconds
	{
		/// <summary>
		/// The seconds are dropped in this stub; in Unity a coroutine that yields this waits that
		/// long.
		/// </summary>
		public WaitForSeconds(float seconds) { }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type) { }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute { }
}
