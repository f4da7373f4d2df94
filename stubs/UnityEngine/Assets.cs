// Stand-in for Unity 4's immediate GUI, assets, physics components, audio and Social (not the
// engine itself). Nothing is drawn, simulated or heard: GUI calls are kept as the frame's screen,
// and the components hold what the scripts and the host set.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		public class Item
		{
			public string kind, name, text;
			public Rect rect;
		}

		/// <summary>What the last frame's OnGUI drew, in screen pixels from the top left.</summary>
		public static List<Item> screen = new List<Item>();
		static Vector2 group;

		static Rect Add(string kind, Rect r, string name, string text)
		{
			r = new Rect(r.x + group.x, r.y + group.y, r.width, r.height);
			screen.Add(new Item { kind = kind, rect = r, name = name, text = text });
			return r;
		}

		/// <summary>True in the frame in which a press is released inside the button.</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Rect r = Add("Button", position, style.name + (style.normal.background == null ? "" : " " + style.normal.background.name), text);
			return Input.GetMouseButtonUp(0) && r.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}

		public static void Label(Rect position, string text, GUIStyle style) { Add("Label", position, style.name, text); }

		public static string TextField(Rect position, string text, GUIStyle style)
		{
			Add("TextField", position, style.name, text);
			return text;
		}

		public static void DrawTexture(Rect position, Texture image) { Add("Texture", position, image == null ? "none" : image.name, null); }

		public static void BeginGroup(Rect position) { group = new Vector2(position.x, position.y); }

		public static void EndGroup() { group = Vector2.zero; }
	}

	public enum FontStyle
	{
		Normal
	}

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIStyle
	{
		public string name;
		public int fontSize;
		public FontStyle fontStyle;
		public GUIStyleState normal = new GUIStyleState();
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class Sprite : Object
	{
		public Texture2D texture;
	}

	public class Material : Object
	{
		public Texture mainTexture;
		public Vector2 mainTextureScale = new Vector2(1, 1);
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		public Material[] materials;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public enum ForceMode
	{
		Impulse = 1
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 velocity;

		/// <summary>No simulation: an impulse only adds to the velocity of a body of mass 1.</summary>
		public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode) { velocity = velocity + force; }
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public struct ContactPoint
	{
		public Collider thisCollider;
	}

	/// <summary>A contact that the host reports.</summary>
	public class Collision
	{
		public Collider collider;
		public ContactPoint[] contacts;
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	/// <summary>Keeps its clip, volume and whether it plays; a clip stops at its end unless looped.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		float startedAt = -1;

		/// <summary>Clips played once, for the host to print.</summary>
		public static List<string> oneShots = new List<string>();

		public bool isPlaying { get { return startedAt >= 0 && (loop || clip == null || Time.clock - startedAt < clip.length); } }

		public void Play() { startedAt = Time.clock; }

		public void Stop() { startedAt = -1; }

		public void PlayOneShot(AudioClip clip) { oneShots.Add(clip.name); }
	}

	public static class Social
	{
		/// <summary>The sign-in stand-in: never signs in.</summary>
		public class LocalUser
		{
			public void Authenticate(Action<bool> callback) { callback(false); }
		}

		public static LocalUser localUser = new LocalUser();

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Console.WriteLine("Social.ReportProgress " + achievementID + " " + progress);
			callback(false);
		}
	}
}
