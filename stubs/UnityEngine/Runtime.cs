// Stand-in for Unity 4's runtime services (not the engine itself): time, input, screen, the app,
// PlayerPrefs in a key=value file, Resources beside the program, logging and the script attributes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
		public static float timeSinceLevelLoad;
		internal static float clock;
	}

	public enum KeyCode
	{
		Escape = 27
	}

	/// <summary>The host sets the pointer and keys before each frame; Down and Up hold for that frame.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		static bool held, down, up;
		static HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>();

		/// <summary>
		/// The button number is ignored, so every button reports the one pointer state, while Unity
		/// keeps buttons 0, 1 and 2 apart.
		/// </summary>
		public static bool GetMouseButton(int button) { return held; }

		public static bool GetMouseButtonDown(int button) { return down; }

		public static bool GetMouseButtonUp(int button) { return up; }

		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }

		public static bool GetKey(KeyCode key) { return keys.Contains(key); }

		public static void SetMouse(Vector3 position, bool pressed)
		{
			mousePosition = position;
			down |= pressed && !held;
			up |= !pressed && held;
			held = pressed;
		}

		public static void SetKey(KeyCode key, bool pressed)
		{
			if (pressed && keys.Add(key))
				keysDown.Add(key);
			if (!pressed)
				keys.Remove(key);
		}

		internal static void EndFrame()
		{
			down = up = false;
			keysDown.Clear();
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1080 by 1920, where Unity reports the real window size.
		/// </summary>
		public const int width = 1080, height = 1920;
	}

	public static class Application
	{
		public static int loadedLevel;

		public static void LoadLevel(int index) { Engine.pendingLevel = index; }

		/// <summary>
		/// Only prints the address, where Unity opens it.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }

		public static void Quit() { Engine.quit = true; }
	}

	/// <summary>Kept in a key=value text file that the host names, written on each change.</summary>
	public static class PlayerPrefs
	{
		static string file;
		static Dictionary<string, string> values = new Dictionary<string, string>();

		public static string path
		{
			get { return file; }
			set
			{
				file = value;
				values.Clear();
				if (File.Exists(value))
					foreach (string line in File.ReadAllLines(value))
						if (line.Contains("="))
							values[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
			}
		}

		public static int GetInt(string key) { return (int)GetFloat(key); }

		public static float GetFloat(string key)
		{
			string v;
			return values.TryGetValue(key, out v) ? float.Parse(v, CultureInfo.InvariantCulture) : 0;
		}

		public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }

		public static void SetFloat(string key, float value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }

		static void Set(string key, string value)
		{
			string old;
			if (values.TryGetValue(key, out old) && old == value)
				return;
			values[key] = value;
			var lines = new List<string>();
			foreach (var pair in values)
				lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(file, lines);
		}
	}

	/// <summary>Finds Resources/path.* beside the program: .mat gives a Material, an image a
	/// Texture2D or, asked for one, a Sprite. The same path gives the same asset.</summary>
	public static class Resources
	{
		static Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static Object Load(string path) { return Load<Object>(path); }

		public static T Load<T>(string path) where T : Object
		{
			string key = typeof(T).Name + ":" + path;
			Object asset;
			if (!loaded.TryGetValue(key, out asset))
			{
				string full = Path.Combine(AppContext.BaseDirectory, "Resources", path);
				string[] files = Directory.Exists(Path.GetDirectoryName(full)) ? Directory.GetFiles(Path.GetDirectoryName(full), Path.GetFileName(full) + ".*") : new string[0];
				if (files.Length == 0)
					return null;
				if (files[0].EndsWith(".mat"))
					asset = new Material();
				else if (typeof(T) == typeof(Sprite))
					asset = new Sprite { texture = Load<Texture2D>(path) };
				else
					asset = new Texture2D();
				asset.name = Path.GetFileName(path);
				loaded[key] = asset;
			}
			return asset as T;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The types are dropped, so AddComponent adds no required components, as Unity would.
		/// </summary>
		public RequireComponent(Type type, Type type2 = null, Type type3 = null) { }
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public class SerializeField : Attribute { }

	public class HideInInspector : Attribute { }
}
