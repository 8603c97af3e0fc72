// Stand-in for Unity's UnityEngine.Object, Component, Behaviour and MonoBehaviour: the base of all
// that the engine owns. A destroyed object compares equal to null and converts to false, as in Unity.
using System.Collections;

namespace UnityEngine
{
	public class Object
	{
		static int lastId;
		internal readonly int id = ++lastId;
		internal bool destroyed;
		string objectName;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		public static implicit operator bool(Object o)
		{
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			if (!a || !b)
			{
				return !a && !b;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Object o ? this == o : other == null && !this;
		}

		public override int GetHashCode()
		{
			return id;
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			if (obj)
			{
				Engine.ScheduleDestroy(obj, t);
			}
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Anything but a live GameObject throws here, a component included, whereas Unity
			// clones a component together with its GameObject.
			if (!(original is GameObject source) || !source)
			{
				throw new System.ArgumentException("The Object you want to instantiate is null.");
			}
			return Engine.Instantiate(source, position, rotation);
		}

		/// <summary>
		/// Every active object of type T in the scene: GameObjects or components.
		/// </summary>
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			var found = new System.Collections.Generic.List<T>();
			foreach (GameObject go in Engine.scene)
			{
				if (go.activeInHierarchy)
				{
					if (go is T g)
					{
						found.Add(g);
					}
					foreach (Component c in go.components)
					{
						if (c is T t)
						{
							found.Add(t);
						}
					}
				}
			}
			return found.ToArray();
		}

		internal Object Copy()
		{
			return (Object)MemberwiseClone();
		}
	}

	public class Component : Object
	{
		internal bool awoken;
		internal bool started;

		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public Renderer renderer
		{
			get { return gameObject.renderer; }
		}

		public Rigidbody rigidbody
		{
			get { return gameObject.rigidbody; }
		}

		public string tag
		{
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double resumeAt;
		internal int lastFrame;
		internal bool done;
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.StartCoroutine(this, routine);
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine((IEnumerator)Engine.FindMethod(GetType(), methodName).Invoke(this, null));
		}
	}
}
