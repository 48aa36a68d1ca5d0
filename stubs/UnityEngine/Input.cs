// Stands in for Unity's engine (UnityEngine), which can't be had here: keys, GUI events, one text field and labels on the console.
using System;

namespace UnityEngine
{
	public enum KeyCode { None, Backspace, Return, Escape, UpArrow }

	/// <summary>
	/// Unity has more event types, such as Layout.
	/// </summary>
	public enum EventType { KeyDown, Repaint }

	public static class Input
	{
		// The key pressed in this frame, set by Engine.Frame.
		internal static KeyCode key;

		public static bool GetKeyDown(KeyCode code)
		{
			return key == code;
		}

		public static bool GetKey(string name)
		{
			return key.ToString().ToLower() == name;
		}

		// No key is down for the rest of this frame.
		public static void ResetInputAxes()
		{
			key = KeyCode.None;
		}

		// No mouse here.
		public static bool GetMouseButtonDown(int button)
		{
			return false;
		}
	}

	public class Event
	{
		public static Event current;

		public EventType type;
		public KeyCode keyCode;
		public char character;
	}

	public class GUIStyle
	{
	}

	public struct Rect
	{
		// Nothing is drawn here, so where does not matter.
		public Rect(float x, float y, float width, float height)
		{
		}
	}

	public static class GUI
	{
		static string shownText;

		// There is one text field, and it always has the keys.
		public static void SetNextControlName(string name)
		{
		}

		public static void FocusControl(string name)
		{
		}

		public static string TextField(Rect position, string text)
		{
			Event e = Event.current;
			if (e.type != EventType.KeyDown) {
				return text;
			}
			if (e.keyCode == KeyCode.Backspace) {
				return text.Length > 0 ? text.Substring(0, text.Length - 1) : text;
			}
			return char.IsControl(e.character) ? text : text + e.character;
		}

		// Shown on the console when its text changes, not at every frame.
		public static void Label(Rect position, string text, GUIStyle style)
		{
			if (text != shownText) {
				shownText = text;
				Console.WriteLine("> " + text);
			}
		}
	}

	public static class Screen
	{
		public static bool lockCursor;
		public static int width = 1024;
		public static int height = 768;
	}

	public static class Application
	{
		public static void Quit()
		{
			// Ends the process at once; Unity ignores Quit in the editor.
			Environment.Exit(0);
		}
	}
}
