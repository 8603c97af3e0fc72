// Stand-in for Unity's GameObject and Transform: named objects in the loaded scene, with their
// components, tags, active state and parent-child hierarchy.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.scene.Add(this);
		}

		public Transform transform { get; private set; }

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Renderer renderer
		{
			get { return GetComponent<Renderer>(); }
		}

		public Rigidbody rigidbody
		{
			get { return GetComponent<Rigidbody>(); }
		}

		public void SetActive(bool value)
		{
			active = value;
			if (value && activeInHierarchy)
			{
				Engine.AwakeTree(this);
			}
		}

		public bool CompareTag(string tag)
		{
			return this.tag == tag;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
			{
				if (c is T found && found)
				{
					return found;
				}
			}
			return null;
		}

		public T[] GetComponents<T>() where T : Component
		{
			return components.FindAll(c => c is T && c).ConvertAll(c => (T)c).ToArray();
		}

		public T GetComponentInParent<T>() where T : Component
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				T found = t.gameObject.GetComponent<T>();
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		/// <summary>
		/// Awake is run here only when the Engine checks below pass; Unity's AddComponent runs
		/// Awake at once on the new component of any active GameObject.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T();
			c.gameObject = this;
			components.Add(c);
			if (Engine.inFrame && !Engine.building && activeInHierarchy && Engine.scene.Contains(this))
			{
				Engine.AwakeTree(this);
			}
			return c;
		}

		/// <summary>
		/// Calls the named method on every MonoBehaviour of this object; logs an error when none has it.
		/// </summary>
		public void SendMessage(string methodName)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
			{
				if (c is MonoBehaviour && c && Engine.FindMethod(c.GetType(), methodName) != null)
				{
					received = true;
					Engine.Call(c, methodName);
				}
			}
			if (!received)
			{
				Debug.Log("Error: SendMessage " + methodName + " has no receiver!");
			}
		}

		/// <summary>
		/// The first active object of that name; "a/b" is the child b of an object a.
		/// </summary>
		public static GameObject Find(string name)
		{
			string[] path = name.Split('/');
			foreach (GameObject go in Engine.scene)
			{
				if (go.name != path[0] || !go.activeInHierarchy)
				{
					continue;
				}
				Transform t = go.transform;
				for (int i = 1; i < path.Length && t != null; i++)
				{
					t = t.children.Find(child => child.name == path[i] && child.gameObject.activeInHierarchy);
				}
				if (t != null)
				{
					return t.gameObject;
				}
			}
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			GameObject[] found = FindGameObjectsWithTag(tag);
			return found.Length > 0 ? found[0] : null;
		}

		/// <summary>
		/// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.scene.FindAll(go => go.tag == tag && go.activeInHierarchy).ToArray();
		}
	}

	public sealed class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		Vector3 local;
		Quaternion localRotation = Quaternion.identity;
		Vector3 scale = Vector3.one;

		public Vector3 localPosition
		{
			get { return local; }
			set { local = value; }
		}

		public Vector3 localScale
		{
			get { return scale; }
			set { scale = value; }
		}

		public Vector3 position
		{
			get { return parentTransform == null ? local : parentTransform.TransformPoint(local); }
			set { local = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : parentTransform.rotation.Inverse() * value; }
		}

		/// <summary>
		/// Setting the parent keeps the world position and rotation.
		/// </summary>
		public Transform parent
		{
			get { return parentTransform; }
			// Only world position and rotation are restored; Unity's setter also adjusts the local
			// scale to keep the world scale, which this stub leaves as it was.
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				SetParentKeepLocal(value);
				position = p;
				rotation = r;
			}
		}

		internal void SetParentKeepLocal(Transform value)
		{
			if (parentTransform != null)
			{
				parentTransform.children.Remove(this);
			}
			parentTransform = value;
			if (value != null)
			{
				value.children.Add(this);
			}
		}

		internal void CopyLocal(Transform other)
		{
			local = other.local;
			localRotation = other.localRotation;
			scale = other.scale;
		}

		public void Rotate(Vector3 eulerAngles)
		{
			localRotation = localRotation * Quaternion.Euler(eulerAngles);
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		internal Vector3 TransformPoint(Vector3 p)
		{
			Vector3 q = localRotation * new Vector3(p.x * scale.x, p.y * scale.y, p.z * scale.z) + local;
			return parentTransform == null ? q : parentTransform.TransformPoint(q);
		}

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 q = parentTransform == null ? p : parentTransform.InverseTransformPoint(p);
			q = localRotation.Inverse() * (q - local);
			return new Vector3(q.x / scale.x, q.y / scale.y, q.z / scale.z);
		}
	}
}
