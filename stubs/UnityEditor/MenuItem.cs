// Stand-in for the Unity editor (UnityEditor): the attribute that puts a static method in the editor's menu.
using System;

namespace UnityEditor
{
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
	public sealed class MenuItem : Attribute
	{
		public readonly string menuItem;

		public MenuItem(string itemName, bool isValidateFunction, int priority)
		{
			menuItem = itemName;
		}
	}
}
