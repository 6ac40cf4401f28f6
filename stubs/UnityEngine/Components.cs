// Stand-in for the Unity engine's components (UnityEngine.dll): rendering, audio and physics are not
// rebuilt; each component keeps the values the scripts set and read, as Unity would report them.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public byte[] bytes;
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	public class AudioClip : Object { }

	public class Material
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
		public void SetColor(string property, Color value) { if (property == "_Color") color = value; }
		internal Material Copy() { return (Material)MemberwiseClone(); }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		/// <summary>Whether a camera sees it; there is no renderer here, so the host sets it.</summary>
		public bool isVisible = true;
		internal Material own;
		public Material material { get { return own ?? (own = new Material()); } set { own = value; } }
	}

	public class MeshRenderer : Renderer { }

	public class TextMesh : Component
	{
		public string text = string.Empty;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1, pitch = 1;
		public bool loop;
		public bool isPlaying { get; private set; }
		/// <summary>The clips started with PlayOneShot, newest last.</summary>
		public readonly List<AudioClip> shots = new List<AudioClip>();
		public void Play() { isPlaying = true; }
		public void Play(ulong delay) { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { shots.Add(clip); }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class RenderSettings
	{
		public static Color ambientLight;
	}

	/// <summary>Physics is not simulated: the body keeps what is set, and the host moves it.</summary>
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float angularVelocity;
		public bool isKinematic;
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = Vector2.one;
	}

	public class CircleCollider2D : Collider2D { }

	/// <summary>A contact as the host reports it: the other object touched.</summary>
	public class Collision2D
	{
		public Collision2D(GameObject other) { gameObject = other; }
		public GameObject gameObject { get; private set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	/// <summary>An orthographic camera over a screen of pixelHeight pixels and the camera's aspect.</summary>
	public class Camera : Behaviour
	{
		public float aspect = 1.5f;
		public float orthographicSize = 5;
		public float pixelHeight = 640;
		public float pixelWidth { get { return pixelHeight * aspect; } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x / pixelWidth - 0.5f) * 2 * orthographicSize * aspect,
				c.y + (p.y / pixelHeight - 0.5f) * 2 * orthographicSize, c.z + p.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(((p.x - c.x) / (2 * orthographicSize * aspect) + 0.5f) * pixelWidth,
				((p.y - c.y) / (2 * orthographicSize) + 0.5f) * pixelHeight, p.z - c.z);
		}
	}
}
