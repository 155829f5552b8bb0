/*
 * Opens the calculator window through its menu item, types eight numbers into its fields, presses
 * button 0, redraws, and checks the copy buffer. After field 6 changes from 2 to 10, the same
 * press copies nothing.
 */
using System.Linq;
using System.Reflection;
using UnityEditor;
using UnityEngine;
using Xunit;

namespace Ire.Tests
{
	public class CalculatorTests
	{
		[Fact]
		public void TheMenuItemOpensTheCalculatorWhoseButtonCopiesTheTypedNumbersWhenTheTurnsAreInOrder()
		{
			// Single fails the test unless exactly one static method in the tool's assembly has a
			// MenuItem attribute.
			MethodInfo menu = typeof(ShatteringDamageCalculatorTool).Assembly.GetTypes()
				.SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
				.Single(m => m.GetCustomAttribute<MenuItem>() != null);
			menu.Invoke(null, null);
			EditorWindow window = EditorWindow.OpenWindows.OfType<ShatteringDamageCalculatorTool>().Single();
			Assert.Equal("분쇄 데미지 계산기", window.titleContent.text);

			int[] values = { 12, 4, 150, 600, 6, 3, 2, 9 };
			for (int i = 0; i < values.Length; ++i)
				window.TypeInto(i, values[i]);
			window.Press(0);
			// Clearing the buffer before each redraw means only text copied by that DrawGUI
			// counts, so the earlier copy cannot hide the empty result.
			GUIUtility.systemCopyBuffer = "";
			window.DrawGUI();
			Assert.Contains("\n12 = (분쇄 목표 개수)(TODO : 텍스트 넣기) x (조각 체력)(150)\n", GUIUtility.systemCopyBuffer);

			window.TypeInto(6, 10);
			window.Press(0);
			GUIUtility.systemCopyBuffer = "";
			window.DrawGUI();
			Assert.Equal("", GUIUtility.systemCopyBuffer);
		}
	}
}
