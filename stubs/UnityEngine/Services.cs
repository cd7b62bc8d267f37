// Stand-in for the Unity engine: the clock, the keyboard, the log and the GUI, as the game's scripts call them.
// The log and every GUI label are written on standard output.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time;
		public static float deltaTime = 0.02f;
	}

	// Keys go by name ("up", "down", "left", "right", "space"). The host presses and releases them; GetKeyDown and
	// GetKeyUp hold only for the frame that follows.
	public static class Input
	{
		static readonly HashSet<string> held = new HashSet<string>();
		static readonly HashSet<string> down = new HashSet<string>();
		static readonly HashSet<string> up = new HashSet<string>();

		public static bool GetKey(string name)
		{
			return held.Contains(name);
		}

		public static bool GetKeyDown(string name)
		{
			return down.Contains(name);
		}

		public static bool GetKeyUp(string name)
		{
			return up.Contains(name);
		}

		public static void Press(string name)
		{
			held.Add(name);
			down.Add(name);
		}

		public static void Release(string name)
		{
			held.Remove(name);
			up.Add(name);
		}

		internal static void EndFrame()
		{
			down.Clear();
			up.Clear();
		}

		internal static void Reset()
		{
			held.Clear();
			EndFrame();
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Mathf
	{
		public static int CeilToInt(float f)
		{
			return (int) Math.Ceiling(f);
		}
	}

	public static class GUI
	{
		public static Color contentColor;

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Console.WriteLine(text);
		}
	}
}
