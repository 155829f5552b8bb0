// Stand-in for the Unity editor (UnityEditor): editor windows, one open window per type, and the host's side of
// the immediate-mode GUI: values typed into the n-th field and presses of the n-th button, taken by the next pass.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace UnityEditor
{
	public class EditorWindow : UnityEngine.Object
	{
		public static readonly List<EditorWindow> OpenWindows = new List<EditorWindow>();

		readonly Dictionary<int, int> typed = new Dictionary<int, int>();
		readonly HashSet<int> pressed = new HashSet<int>();

		public GUIContent titleContent { get; set; }

		public static EditorWindow GetWindow(Type t)
		{
			EditorWindow window = OpenWindows.Find(w => w.GetType() == t);
			if (window == null)
			{
				window = (EditorWindow)Activator.CreateInstance(t, true);
				OpenWindows.Add(window);
			}
			return window;
		}

		/// <summary>
		/// Host: the next GUI pass's n-th IntField reads this value, as if typed.
		/// </summary>
		public void TypeInto(int field, int value)
		{
			typed[field] = value;
		}

		/// <summary>
		/// Host: the next GUI pass's n-th Button is pressed.
		/// </summary>
		public void Press(int button)
		{
			pressed.Add(button);
		}

		/// <summary>
		/// Host: runs one GUI pass (the window's OnGUI) with the queued input; returns the rows drawn.
		/// </summary>
		public List<string> DrawGUI()
		{
			GUIPass.Begin(typed, pressed);
			try
			{
				GetType().GetMethod("OnGUI", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
				return GUIPass.rows;
			}
			finally
			{
				typed.Clear();
				pressed.Clear();
			}
		}
	}

	/// <summary>
	/// The GUI pass running: the input queued for it, the fields and buttons met so far and the rows drawn.
	/// </summary>
	internal static class GUIPass
	{
		static Dictionary<int, int> typed = new Dictionary<int, int>();
		static HashSet<int> pressed = new HashSet<int>();
		static int fields;
		static int buttons;
		static List<string> row;
		internal static List<string> rows = new List<string>();

		internal static void Begin(Dictionary<int, int> typedValues, HashSet<int> presses)
		{
			typed = typedValues;
			pressed = presses;
			fields = 0;
			buttons = 0;
			row = null;
			rows = new List<string>();
		}

		internal static void Draw(string shown)
		{
			if (row != null)
				row.Add(shown.Trim());
			else
				rows.Add(shown.Trim());
		}

		internal static void BeginRow()
		{
			row = new List<string>();
		}

		internal static void EndRow()
		{
			rows.Add(string.Join(" ", row));
			row = null;
		}

		internal static int IntField(int value)
		{
			int typedValue;
			if (typed.TryGetValue(fields++, out typedValue))
				value = typedValue;
			Draw("[" + value + "]");
			return value;
		}

		internal static bool Button(string text)
		{
			Draw("[" + text + "]");
			return pressed.Contains(buttons++);
		}
	}
}
