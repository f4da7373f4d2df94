using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

/// <summary>
/// What the two scene files would hold: the objects, children, components, prefabs and inspector
/// values that the scripts look up, with plain values. Scene 0 is the main menu, scene 1 the race.
/// </summary>
public static class Scenes
{
	public static void Build(int level)
	{
		if(level == 0)
			Menu();
		else
			Race();
	}

	static GameObject Make(string name, Transform parent, params Type[] types)
	{
		var go = new GameObject(name, types);
		go.transform.parent = parent;
		return go;
	}

	static GameObject Hidden(string name, Transform parent)
	{
		GameObject go = Make(name, parent);
		go.SetActive(false);
		return go;
	}

	static Texture2D Tex(string name) { return new Texture2D { name = name }; }

	static AudioClip Clip(string name, float length) { return new AudioClip { name = name, length = length }; }

	static AudioSource Source(GameObject go, string clip, float length)
	{
		var source = go.AddComponent<AudioSource>();
		source.clip = Clip(clip, length);
		return source;
	}

	static void Menu()
	{
		GameObject canvas = Make("Canvas", null);
		var menu = canvas.AddComponent<CanvasButtons>();
		menu.ClickSound = Source(canvas, "click", 0.2f);
		menu.coin = Tex("coin");
		menu.daimond = Tex("daimond");
		menu.MenuBg = Make("MenuBg", canvas.transform, typeof(Image)).GetComponent<Image>();
		menu.CarSelectionBg = Make("CarSelectionBg", canvas.transform, typeof(Image)).GetComponent<Image>();
		menu.simpleBg = Make("SimpleBg", canvas.transform, typeof(Image)).GetComponent<Image>();
		menu.exitButton = Make("Exit", canvas.transform);
		menu.scrollViewMaps = Make("Maps", canvas.transform).transform;
		menu.pannel = Make("MapButtons", menu.scrollViewMaps, typeof(CanvasScript)).transform;
		Make("Map1", menu.pannel, typeof(Image));
		foreach(int level in new[] { 7, 15, 23 })
		{
			GameObject map = Make("Map" + (menu.pannel.childCount + 1), menu.pannel, typeof(Image));
			Make("Icon", map.transform);
			Make("Title", map.transform);
			Make("Level", map.transform, typeof(Text)).GetComponent<Text>().text = "Level " + level;
		}
		menu.pannelForMode = Make("ModePanel", canvas.transform).transform;
		menu.scrollViewCars = Make("CarList", canvas.transform, typeof(ScrollSnap)).transform;
		var content = (RectTransform)Make("Content", menu.scrollViewCars, typeof(RectTransform), typeof(SetPannelWidth)).transform;
		content.pivot = new Vector2(0, 0.5f);
		content.offsetMax = new Vector2(Screen.width, Screen.height);
		menu.pannelButton = Make("CarButtons", canvas.transform).transform;
		Make("Select", menu.pannelButton);
		menu.ShowRoom = Make("ShowRoom", null).transform;
		menu.ShowRoomCamera = Make("ShowRoomCamera", null, typeof(MainMenuCamera)).transform;
		menu.ShowRoomCamera.GetComponent<MainMenuCamera>().scroller = menu.scrollViewCars.gameObject;
		for(int i = 0; i < 5; i++)
		{
			((RectTransform)Make("Page" + i, content, typeof(RectTransform)).transform).offsetMax = new Vector2(Screen.width, Screen.height);
			Make("car" + i, menu.ShowRoomCamera, typeof(Carrotatio));
			if(i > 0)
				Make("Lock" + i, menu.pannelButton);
		}
		menu.ShowRoomCamera.position = new Vector3(-303.5f, 0, 0);
		menu.carpanel = Make("CarPanel", canvas.transform).transform;
	}

	static void Race()
	{
		GameObject camera = Make("Main Camera", null);
		camera.transform.position = new Vector3(0, 3, -5);
		GameObject lookat = Make("LookAt", null);
		GameObject music = Make("Music", null, typeof(AudioSource));
		var songs = music.AddComponent<AudioScript>();
		songs.songs = new[] { Clip("song1", 30), Clip("song2", 30), Clip("song3", 30) };
		GameObject road = Make("Road", null, typeof(Renderer));
		road.GetComponent<Renderer>().materials = new[] { Resources.Load<Material>("Material/road texture") };
		road.AddComponent<TextureShifter>();

		GameObject car = Make("Car", null, typeof(Rigidbody), typeof(Collider), typeof(AudioSource));
		var player = car.AddComponent<PlayerControll>();
		player.lookat = lookat.transform;
		player.followcamera = camera.transform;
		car.AddComponent<SwipeControls>();
		car.AddComponent<gamemanager>();

		var power = car.AddComponent<powerUpsTrigger>();
		power.particlePoint = Make("particlePoint", car.transform).transform;
		power.particlePoint.localPosition = new Vector3(0, 0.5f, 2);
		power.magnetCollide = Prefab(Make("MagnetBurst", null));
		power.turboCollide = Prefab(Make("TurboBurst", null));
		power.shieldCollide = Prefab(Make("ShieldBurst", null));
		power.coinsCollide = Prefab(Make("CoinBurst", null));
		power.DistanceCovered = Prefab(Make("DistanceText", null, typeof(TextMesh), typeof(text3DScript)));
		power.magnetFx = Hidden("MagnetFx", car.transform).transform;
		power.turboFx = Hidden("TurboFx", car.transform).transform;
		power.sheildFx = Hidden("ShieldFx", car.transform).transform;
		power.cameraTurboFx = Hidden("TurboLines", camera.transform).transform;
		power.turboBlack = Tex("turboBlack");
		power.turboBlue = Tex("turboBlue");
		power.timeBlack = Tex("timeBlack");
		power.timeBlue = Tex("timeBlue");
		power.turboSound = Clip("turbo", 1);
		power.Magnetsound = Clip("magnet", 1);
		power.ShieldSound = Clip("shield", 1);
		power.CoinSound = Clip("coin", 0.5f);
		power.BigCoin = Clip("big coin", 0.5f);
		power.BigFootSound = Clip("bigfoot", 1);
		power.EngineAudio = Source(Make("Engine", car.transform), "engine", 2);
		power.EngineAudio.loop = true;
		power.nitroStartSound = Source(Make("Nitro", car.transform), "nitro", 3);

		var gui = car.AddComponent<GUIManagerScript>();
		gui.bigCoins = 2;
		gui.coins = 10;
		gui.destroyVehicleTurbo = 3;
		gui.CoverDistance = 2000;
		gui.CollectNOS = 3;
		gui.destroyPoliceTurbo = 1;
		gui.destroyVehiclesShield = 3;
		gui.turboOn = Tex("turboOn");
		gui.turboOff = Tex("turboOff");
		gui.backGround = Tex("gameOver");
		gui.pauseBackground = Tex("paused");
		gui.distanceBackTexture = Tex("distance");
		gui.coinTexture = new Sprite { name = "coins", texture = Tex("coins") };
		gui.BusHorn = Source(Make("BusHorn", car.transform), "bus horn", 1.5f);
		gui.AS = songs;

		var path = car.AddComponent<InstnatiatePath>();
		path.tracks = new GameObject[4];
		for(int i = 0; i < 4; i++)
			path.tracks[i] = Prefab(Make("Track" + (i + 1), null, typeof(Collider), typeof(Trackscript))).gameObject;

		Transform crash = Prefab(Make("Crash", null));
		AudioClip horn = Clip("horn", 1);
		var traffic = new GameObject[3];
		string[] names = { "traf_car", "traf_van", "traf_police" };
		for(int i = 0; i < 3; i++)
		{
			GameObject t = Make(names[i], null, typeof(Rigidbody), typeof(Collider), typeof(AudioSource));
			var forward = t.AddComponent<AlwaysForward>();
			forward.collidepartice = crash;
			forward.Horn = horn;
			Make("Force", t.transform).transform.localPosition = new Vector3(0, 0, 1);
			Make("Front particle", t.transform, typeof(Collider)).transform.localPosition = new Vector3(0, 0.5f, 2);
			Make("Back particle", t.transform, typeof(Collider)).transform.localPosition = new Vector3(0, 0.5f, -2);
			traffic[i] = Prefab(t).gameObject;
		}
		for(int i = 0; i < 4; i++)
		{
			var lane = car.AddComponent<SingleLineTraffic>();
			lane.trafficcarobj = traffic;
			lane.speed = 60;
			lane.duration = 100;
			lane.CurrentLine = (SingleLineTraffic.Line)i;
		}

		var spawner = car.AddComponent<InstantiatePowerUps>();
		spawner.coinsDutation = 1;
		spawner.turboDutation = 5;
		spawner.bonusTimeDuration = 6;
		spawner.magnetDutation = 7;
		spawner.shieldDutation = 9;
		spawner.truckDuration = 13;
		spawner.magnet = PowerUp("magnet");
		spawner.turbo = PowerUp("turbo");
		spawner.shield = PowerUp("shield");
		spawner.bonusTime = PowerUp("bonus_time");
		GameObject bigCoin = Make("BigCoin", null, typeof(powerUpsScript), typeof(CoinsRotate), typeof(CoinsMagnet));
		Make("big_coin", bigCoin.transform, typeof(Collider));
		spawner.coins = new[] { Prefab(Make("money", null, typeof(Collider), typeof(powerUpsScript), typeof(CoinsRotate), typeof(CoinsMagnet))), Prefab(bigCoin) };
		GameObject bigfoot = Make("bon_bigfoot", null, typeof(Rigidbody), typeof(Collider), typeof(AudioSource), typeof(AlwaysForward));
		Make("Force", bigfoot.transform);
		spawner.truckPower = new[] { Prefab(bigfoot) };

		var blink = car.AddComponent<BlinkStartScript>();
		blink.enabled = false;
		var models = car.AddComponent<CarControllerScript>();
		models.cars = new GameObject[5];
		blink.playeraCar = new Transform[5];
		for(int i = 0; i < 5; i++)
		{
			models.cars[i] = Make("car" + i, car.transform);
			blink.playeraCar[i] = models.cars[i].transform;
			models.cars[i].AddComponent<wheelScript>().wheels = new[] { Make("wheel", models.cars[i].transform).transform };
		}
		blink.secondCar = Hidden("bigfoot", car.transform).transform;
	}

	static Transform PowerUp(string name)
	{
		return Prefab(Make(name, null, typeof(Collider), typeof(powerUpsScript)));
	}

	static Transform Prefab(GameObject go)
	{
		Engine.Prefab(go);
		return go.transform;
	}
}
