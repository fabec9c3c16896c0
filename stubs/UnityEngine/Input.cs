// Stand-in for the Unity engine: keys and mouse for the current frame, set by the host.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Unlike Unity, the host sets keys and one mouse button, whose index SetMouseButton ignores;
	/// Down and Up compare with the state saved at the last EndFrame.
	/// </summary>
	public static class Input
	{
		static HashSet<KeyCode> held = new HashSet<KeyCode>();
		static HashSet<KeyCode> heldLastFrame = new HashSet<KeyCode>();
		static bool mouse;
		static bool mouseLastFrame;

		public static Vector3 mousePosition;

		public static void SetKey(KeyCode key, bool down)
		{
			if (down)
				held.Add(key);
			else
				held.Remove(key);
		}

		public static void SetMouseButton(int button, bool down)
		{
			mouse = down;
		}

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return held.Contains(key) && !heldLastFrame.Contains(key); }

		/// <summary>
		/// The Jump button is the space bar.
		/// </summary>
		public static bool GetButtonDown(string buttonName) { return buttonName == "Jump" && GetKeyDown(KeyCode.Space); }

		public static bool GetMouseButton(int button) { return button == 0 && mouse; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouse && !mouseLastFrame; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && !mouse && mouseLastFrame; }

		internal static void EndFrame()
		{
			heldLastFrame = new HashSet<KeyCode>(held);
			mouseLastFrame = mouse;
		}

		internal static void Clear()
		{
			held.Clear();
			mouse = false;
			EndFrame();
		}
	}
}
