// Stand-in for Unity's Input: the mouse button that went down this frame, the mouse position, and
// the touches that began this frame, all fed by the host.
using System;

namespace UnityEngine
{
	public enum TouchPhase
	{
		Began
	}

	public struct Touch
	{
		public TouchPhase phase { get; internal set; }
	}

	public static class Input
	{
		internal static int buttonDown = -1;
		internal static Vector3 mouse;
		internal static Touch[] current = new Touch[0];

		public static Vector3 mousePosition
		{
			get { return mouse; }
		}

		public static bool GetMouseButtonDown(int button)
		{
			return buttonDown == button;
		}

		public static int touchCount
		{
			get { return current.Length; }
		}

		public static Touch[] touches
		{
			get { return (Touch[])current.Clone(); }
		}

		public static Touch GetTouch(int index)
		{
			if (index < 0 || index >= current.Length)
			{
				throw new ArgumentException("Index out of bounds.");
			}
			return current[index];
		}
	}
}
