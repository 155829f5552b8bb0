/*
 * Show walks the active hierarchy under a root depth first, printing each visible control's path
 * and text. It then reports toasts past toasts_seen, the first Popup found, and the active scene
 * when it differs from scene_seen. The two static fields carry across calls, so each toast and
 * each scene change is printed once.
 */
using System;
using System.Collections.Generic;
using Ire;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Example
{
	/// <summary>
	/// Prints what the player sees: the visible controls under an object with their texts, then
	/// the toasts, popups and scene that came since the last print.
	/// </summary>
	public static class Screen
	{
		static int toasts_seen;
		/// <summary>
		/// Starts null, so the first Show always prints the active scene.
		/// </summary>
		static string scene_seen;

		/// <summary>
		/// A tap on the button at path under root, and one frame after it.
		/// </summary>
		public static void Tap(Component root, string path)
		{
			// A path that finds no child, or a child without a dfButton, throws before the click.
			root.transform.Find(path).GetComponent<dfButton>().Click();
			EngineHost.Frame();
		}

		public static void Title(string title)
		{
			Console.WriteLine();
			Console.WriteLine("== " + title + " ==");
		}

		public static void Show(Component root)
		{
			Walk(root.transform, "");
			List<string> toasts = CampMgr.Instance.Toasts;
			for (; toasts_seen < toasts.Count; ++toasts_seen)
				Console.WriteLine("  toast: " + toasts[toasts_seen]);
			Popup popup = UnityEngine.Object.FindObjectOfType<Popup>();
			if (popup != null)
				Console.WriteLine("  popup: {0} | {1} | [{2}]", popup.Title, popup.Contents, popup.OkText.Replace("\n", " "));
			string scene = SceneManager.GetActiveScene().name;
			if (scene != scene_seen)
				Console.WriteLine("  scene loaded: " + scene);
			scene_seen = scene;
		}

		static void Walk(Transform node, string path)
		{
			// An inactive node hides its whole subtree, so its children are not visited.
			if (!node.gameObject.activeInHierarchy)
				return;
			path = path.Length == 0 ? node.name : path + "/" + node.name;
			dfControl control = node.GetComponent<dfControl>();
			string shown = Describe(control);
			if (shown != null)
				Console.WriteLine("  {0}: {1}", path, shown);
			for (int i = 0; i < node.childCount; ++i)
				Walk(node.GetChild(i), path);
		}

		static string Describe(dfControl control)
		{
			// Hidden controls and types not listed below print nothing, but Walk still descends
			// into their children.
			if (control == null || !control.IsVisible)
				return null;
			string state = control.IsEnabled ? "" : " (disabled)";
			if (control is dfLabel)
				return ((dfLabel)control).Text.Replace("\n", " / ") + Colour(control);
			if (control is dfButton)
				return "[" + ((dfButton)control).Text + "]" + state;
			if (control is dfSprite)
				return "sprite " + ((dfSprite)control).SpriteName;
			if (control is dfTextureSprite)
				return "texture " + (((dfTextureSprite)control).Texture == null ? "none" : ((dfTextureSprite)control).Texture.name);
			if (control is dfProgressBar)
				return string.Format("progress {0}/{1}", ((dfProgressBar)control).Value, ((dfProgressBar)control).MaxValue);
			return null;
		}

		static string Colour(dfControl control)
		{
			Color32 white = Color.white;
			// White adds nothing to the line; any other colour is appended in Color32's text form.
			return control.Color == white ? "" : " " + control.Color;
		}
	}
}
