/*
 * Holds GUI callbacks by name. The first Add creates the table and one host object that is kept
 * across scene loads, and that object's OnGUI runs the callbacks. A repeated name replaces the
 * callback.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace BraraVan.Base
{
	/// <summary>
	/// Calls named GUI callbacks every frame until removed.
	/// </summary>
	public class QuickIMGUI : MonoBehaviour
	{
		public static Texture2D texWhite = Texture2D.whiteTexture;
		private static Dictionary<string, System.Action> callbacks;

		public static void Add(string name, System.Action onGUI)
		{
			if (callbacks == null)
			{
				callbacks = new Dictionary<string, System.Action>();
				var go = new GameObject("QuickIMGUI");
				DontDestroyOnLoad(go);
				go.AddComponent<QuickIMGUI>();
			}
			callbacks[name] = onGUI;
		}

		public static void Remove(string name)
		{
			callbacks.Remove(name);
		}

		void OnGUI()
		{
			// The copy lets callbacks call Add or Remove while the loop runs.
			foreach (var onGUI in callbacks.Values.ToList())
			{
				onGUI();
			}
		}
	}
}
