// Stand-in for Unity's built-in components: Camera, Renderer and its kinds, Material, Shader,
// Light, ParticleSystem, GUIText and audio. Nothing is drawn or heard; each keeps its state.
namespace UnityEngine
{
	public enum TextAnchor
	{
		LowerLeft
	}

	public class Camera : Behaviour
	{
		public Color backgroundColor;

		/// <summary>
		/// The active camera tagged "MainCamera".
		/// </summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
				{
					Camera c = go.GetComponent<Camera>();
					if (c != null && c.enabled)
					{
						return c;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Screen and world share units: the ray looks along +z from (x, y, camera z).
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(new Vector3(position.x, position.y, transform.position.z), new Vector3(0f, 0f, 1f));
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return new Vector3(position.x, position.y, transform.position.z + position.z);
		}
	}

	public class Shader : Object
	{
		public static Shader Find(string name)
		{
			return new Shader { name = name };
		}
	}

	public class Material : Object
	{
		public Color color = new Color(1f, 1f, 1f, 1f);

		public Material(Shader shader)
		{
			name = shader == null ? "Default" : shader.name;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}

	public class TrailRenderer : Renderer
	{
	}

	public class LineRenderer : Renderer
	{
		public bool useWorldSpace = true;

		/// <summary>
		/// The points the line runs through.
		/// </summary>
		public Vector3[] points { get; private set; } = new Vector3[0];

		public void SetVertexCount(int count)
		{
			points = new Vector3[count];
		}

		public void SetWidth(float start, float end)
		{
		}

		public void SetColors(Color start, Color end)
		{
		}

		public void SetPosition(int index, Vector3 position)
		{
			points[index] = position;
		}
	}

	public class Light : Behaviour
	{
		public float intensity = 1f;
	}

	public class ParticleSystem : Component
	{
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1f;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Pause()
		{
			isPlaying = false;
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
		}
	}
}
