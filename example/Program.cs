using System;
using System.Globalization;
using System.Text;
using UnityEngine;

/// <summary>
/// The host: does what Unity and the phone would. It builds the scenes, feeds the commands of
/// README.md as input and contacts, steps the frames and prints the screen.
/// </summary>
public class Host
{
	public static void Main()
	{
		var host = new Host("playerprefs.txt");
		string line;
		while((line = Console.ReadLine()) != null && host.Run(line))
		{
		}
	}

	public Host(string prefsFile)
	{
		PlayerPrefs.path = prefsFile;
		Time.timeScale = 1;
		AudioListener.volume = 1;
		Engine.quit = false;
		Engine.errors = 0;
		Engine.buildScene = Scenes.Build;
		Engine.Load(0);
		Engine.Frame();
	}

	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	/// <summary>A point given as fractions of the screen from the top left.</summary>
	static Vector3 Point(float x, float y) { return new Vector3(x * Screen.width, (1 - y) * Screen.height, 0); }

	/// <summary>Runs one command; false once the app has quit.</summary>
	public bool Run(string line)
	{
		string[] words = line.Trim().Split(' ');
		string arg = words.Length > 1 ? line.Trim().Substring(words[0].Length + 1) : "";
		switch(words[0])
		{
		case "tap":
			Vector3 p = Point(Number(words[1]), Number(words[2]));
			Input.SetMouse(p, true);
			Engine.Frame();
			Input.SetMouse(p, false);
			Engine.Frame();
			break;
		case "swipe":
			float side = arg == "left" ? -1 : 1;
			Input.SetMouse(Point(0.5f - side / 6, 0.5f), true);
			Engine.Frame();
			Input.SetMouse(Point(0.5f + side / 6, 0.5f), false);
			Engine.Frame();
			break;
		case "key":
			Input.SetKey(KeyCode.Escape, true);
			Engine.Frame();
			Input.SetKey(KeyCode.Escape, false);
			break;
		case "press":
			Press(arg);
			break;
		case "page":
			Page(int.Parse(arg));
			break;
		case "wait":
			for(int i = (int)Math.Round(Number(arg) / 0.02f); i > 1 && !Engine.quit; i--)
				Engine.Frame();
			break;
		case "touch":
			Touch(arg);
			break;
		case "hit":
			Hit(arg == "front" ? "Front particle" : "Back particle");
			break;
		case "pause":
			Engine.SendAll("OnApplicationPause", true);
			break;
		case "quit":
			Application.Quit();
			break;
		case "screen":
			Console.Write(Show());
			return true;
		default:
			Console.WriteLine("unknown command: " + line);
			return true;
		}
		Engine.Frame();
		return !Engine.quit;
	}

	/// <summary>A button of the menu's canvas: the CanvasButtons method that it calls, or Cars.</summary>
	static void Press(string name)
	{
		var menu = UnityEngine.Object.FindObjectOfType<CanvasButtons>();
		if(menu == null)
			Console.WriteLine("no menu on screen");
		else if(name == "Cars")
			menu.scrollViewCars.active = menu.ShowRoom.active = menu.ShowRoomCamera.active = menu.pannelButton.active = true;
		else if(typeof(CanvasButtons).GetMethod(name) == null)
			Console.WriteLine("no button " + name);
		else
			typeof(CanvasButtons).GetMethod(name).Invoke(menu, null);
	}

	/// <summary>Drags the car picker's content to page n.</summary>
	static void Page(int n)
	{
		var menu = UnityEngine.Object.FindObjectOfType<CanvasButtons>();
		if(menu == null)
		{
			Console.WriteLine("no menu on screen");
			return;
		}
		var content = (RectTransform)menu.scrollViewCars.GetChild(0);
		float shift = -n * ((RectTransform)content.GetChild(0)).rect.width - content.offsetMin.x;
		content.offsetMin = content.offsetMin + new Vector2(shift, 0);
		content.offsetMax = content.offsetMax + new Vector2(shift, 0);
	}

	static GameObject Nearest(GameObject car, Func<GameObject, bool> fits)
	{
		GameObject nearest = null;
		foreach(GameObject go in Engine.objects)
			if(go != car && go.activeInHierarchy && go.collider != null && fits(go)
				&& (nearest == null || Vector3.Distance(go.transform.position, car.transform.position) < Vector3.Distance(nearest.transform.position, car.transform.position)))
				nearest = go;
		if(nearest == null)
			Console.WriteLine("nothing there");
		return nearest;
	}

	static void Touch(string word)
	{
		GameObject car = GameObject.Find("Car");
		GameObject other = car == null ? null : Nearest(car, go => go.name.Contains(word));
		if(other == null)
			return;
		Engine.Message(car, "OnTriggerEnter", other.collider);
		Engine.Message(other, "OnTriggerEnter", car.collider);
	}

	static void Hit(string part)
	{
		GameObject car = GameObject.Find("Car");
		GameObject other = car == null ? null : Nearest(car, go => go.name.StartsWith("traf_") && go.collider.enabled);
		if(other == null)
			return;
		Collider partCollider = other.transform.FindChild(part).collider;
		Engine.Message(other, "OnCollisionEnter", new Collision { collider = car.collider, contacts = new[] { new ContactPoint { thisCollider = partCollider } } });
		Engine.Message(car, "OnCollisionEnter", new Collision { collider = partCollider, contacts = new[] { new ContactPoint { thisCollider = car.collider } } });
	}

	/// <summary>The last frame's GUI, what plays, and in words what the camera sees.</summary>
	public static string Show()
	{
		var text = new StringBuilder();
		foreach(GUI.Item item in GUI.screen)
			text.AppendLine(item.kind + " " + item.name + (item.text == null ? "" : " \"" + item.text + "\"") + " " + item.rect);
		text.Append("plays:");
		foreach(GameObject go in Engine.objects)
			foreach(AudioSource source in go.GetComponents<AudioSource>())
				if(source.isPlaying && go.activeInHierarchy)
					text.Append(" " + source.clip.name);
		text.AppendLine(AudioSource.oneShots.Count == 0 ? "" : "; once: " + string.Join(", ", AudioSource.oneShots));
		AudioSource.oneShots.Clear();
		text.AppendLine("volume " + AudioListener.volume + ", time scale " + Time.timeScale);
		GameObject car = GameObject.Find("Car");
		if(car == null)
		{
			foreach(GameObject go in Engine.objects)
				if(go.transform.parent == null)
					Tree(text, go.transform, "");
			return text.ToString();
		}
		text.Append("Car x " + car.transform.position.x.ToString("0.0") + " z " + car.transform.position.z.ToString("0.0") + " speed " + car.GetComponent<PlayerControll>().speed + " showing");
		for(int i = 0; i < car.transform.childCount; i++)
		{
			Transform part = car.transform.GetChild(i);
			if(part.gameObject.activeSelf && !part.name.Contains("(Clone)") && part.GetComponent<AudioSource>() == null && part.name != "particlePoint")
				text.Append(" " + part.name);
		}
		Transform camera = GameObject.Find("Main Camera").transform;
		text.AppendLine("; camera x " + camera.position.x.ToString("0.0") + " z " + camera.position.z.ToString("0.0"));
		foreach(GameObject go in Engine.objects)
		{
			Vector3 p = go.transform.position;
			var label = go.GetComponent<TextMesh>();
			if(go != car && go.transform.parent == null && go.activeInHierarchy && (label != null || go.GetComponentInChildren<Collider>() != null)
				&& p.z > car.transform.position.z - 50 && p.z < car.transform.position.z + 300)
				text.AppendLine("  " + go.name + " x " + p.x.ToString("0.0") + " z " + p.z.ToString("0.0") + (label == null ? "" : " \"" + label.text + "\"")
					+ (go.GetComponent<Rigidbody>() != null && go.GetComponent<Rigidbody>().velocity.y > 0 ? " knocked away" : ""));
		}
		return text.ToString();
	}

	/// <summary>The menu's live objects, with what their images and texts show.</summary>
	static void Tree(StringBuilder text, Transform t, string indent)
	{
		if(!t.gameObject.activeSelf)
			return;
		var image = t.GetComponent<UnityEngine.UI.Image>();
		var label = t.GetComponent<UnityEngine.UI.Text>();
		text.Append(indent + t.name);
		if(image != null)
			text.Append(image.enabled ? " image " + (image.sprite == null ? "plain" : image.sprite.name) : " image off");
		if(label != null)
			text.Append(" \"" + label.text + "\"");
		if(t.localPosition.x != 0)
			text.Append(" x " + t.localPosition.x.ToString("0.0"));
		if(t.localScale.x != 1)
			text.Append(" scale " + t.localScale.x.ToString("0.00"));
		text.AppendLine();
		for(int i = 0; i < t.childCount; i++)
			Tree(text, t.GetChild(i), indent + "  ");
	}
}
