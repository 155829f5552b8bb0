/*
 * Runs every static MenuItem method in the tool's assembly and takes the first open window. It
 * types eight values into that window's fields and presses its first button, then changes one
 * field and presses again, printing the drawn rows and any copied text each time.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEditor;
using UnityEngine;

namespace Example
{
	/// <summary>
	/// The editor's damage calculator: opened by its menu item, values typed into its fields, its button pressed.
	/// </summary>
	public static class CalculatorSteps
	{
		public static void Run()
		{
			Screen.Title("Editor: damage calculator, opened by its menu item");
			foreach (Type type in typeof(ShatteringDamageCalculatorTool).Assembly.GetTypes())
			{
				foreach (MethodInfo method in type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				{
					MenuItem item = method.GetCustomAttribute<MenuItem>();
					if (item != null)
					{
						Console.WriteLine("  menu: " + item.menuItem);
						// Invoke passes no arguments, so an attributed method that takes
						// parameters throws here.
						method.Invoke(null, null);
					}
				}
			}
			// Assumes a menu method opened a window, and treats the first open window as the
			// calculator.
			EditorWindow window = EditorWindow.OpenWindows[0];
			Console.WriteLine("  window: {0} (icon {1})", window.titleContent.text, window.titleContent.image.name);
			Show(window);

			Screen.Title("Editor: damage calculator, values typed and the button pressed");
			int[] values = { 12, 4, 150, 600, 6, 3, 2, 9 };
			for (int i = 0; i < values.Length; ++i)
				window.TypeInto(i, values[i]);
			window.Press(0);
			// Cleared here so that Show's copied line reports only text placed in the buffer by
			// the draw Show makes.
			GUIUtility.systemCopyBuffer = "";
			Show(window);

			Screen.Title("Editor: damage calculator, first turn after the last turn");
			// Only field 6 changes, from 2 to 10; the other seven fields keep their values.
			window.TypeInto(6, 10);
			window.Press(0);
			GUIUtility.systemCopyBuffer = "";
			Show(window);
		}

		static void Show(EditorWindow window)
		{
			List<string> rows = window.DrawGUI();
			foreach (string row in rows)
				Console.WriteLine("  " + row);
			Console.WriteLine("  copied: " + (GUIUtility.systemCopyBuffer.Length == 0 ? "(nothing)" : "\n" + GUIUtility.systemCopyBuffer));
		}
	}
}
