/*
 * Runs the main menu. OnGUI draws the Play, More, sound and currency widgets for the current
 * layer, while the public handlers show and hide the car, map and mode panels. The player's
 * choices go into PlayerPrefs before scene 1 is loaded: the car index as "EnableCar", the lanes as
 * "NoOfLanes" and the mode as "TwoWay" and "TimeBeat". Purchases check "TotalCoins",
 * "TotalDaimonds" and "ExperirnceLevel" and, when the requirements are met, subtract the price and
 * set an unlock flag. The usual path is Play, then a playScene method, then one of the mode
 * methods.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.UI;

public class CanvasButtons : MonoBehaviour 
{
	public Transform pannel;
	public Transform scrollViewCars;
	public Transform scrollViewMaps;
	public Transform ShowRoom;
	public Transform ShowRoomCamera;
	public Transform pannelButton;
	public Transform pannelForMode;
	public Transform carpanel;
	public Texture	coin;
	public Texture daimond;
	
	public GUIStyle coinStyle ;
	public GUIStyle daimondStyle ;
	public GUIStyle XpStyle ;
	public GUIStyle playBtn;
	public GUIStyle moreBtn ;
	public GUIStyle shareBtn;
	public GUIStyle soundBtn;
	public GUIStyle XPtextStyle ;
	
	public Texture stageEmpty ;
	public Texture stageFull;
	
	/// <summary>
	/// OnGUI draws only for mainLayer and SceneLayer. Nothing in this class assigns CarLayer, and
	/// it has no drawing case.
	/// </summary>
	private enum mainMenuLayer
	{
			mainLayer = 0,
			SceneLayer=1,
			CarLayer = 2
	}
	/// <summary>
	/// Starts at mainLayer. The Play button moves it to SceneLayer, and backcar or mapback move it
	/// back.
	/// </summary>
	private mainMenuLayer layer;
	private int xpstage;
	private int xp;
	public AudioSource ClickSound;
	public Image MenuBg;
	public Image CarSelectionBg;
	public Image simpleBg;
	bool check;
	public GameObject exitButton;
	void Start()
	{
		simpleBg.enabled =false;
		print("MainMenu");
		PlayGamesPlatform.DebugLogEnabled = true;
		PlayGamesPlatform.Activate();
		ConsoliAds.Instance.showAdmobBanner();
		xpstage=0;
		xp = PlayerPrefs.GetInt("ExperirnceLevel");
		// Keys are built as level plus "stage" plus index; at level 3, for example, they run from
		// "3stage0" to "3stage9". Each key stored as 1 adds one, so xpstage ends between 0 and 10.
		for(int i =0 ; i<10 ; i++)
		{
			
			if(PlayerPrefs.GetInt(xp+"stage"+i)==1)
			{
				xpstage++;
			}
		}
		layer = mainMenuLayer.mainLayer;
		scrollViewMaps.active = false;
		scrollViewCars.active = false;
		ShowRoom.active = false;
		ShowRoomCamera.active = false;
		pannelButton.active = false;
		pannelForMode.active = false;
		// Font sizes scale with screen width, so a 1280-pixel-wide screen gives (int)(1280*0.05) =
		// 64.
		coinStyle.fontSize = (int)(Screen.width*0.05f);
		daimondStyle.fontSize = (int)(Screen.width*0.05f);
		XpStyle.fontSize = (int)(Screen.width*0.05f);
		XPtextStyle.fontSize = (int)(Screen.width*0.05f);
		// A "soundOff" of 0, which is also what GetInt returns for a key never set, means sound
		// on. Any other value mutes the listener.
		if(PlayerPrefs.GetInt("soundOff") == 0)
		{
				soundBtn.normal.background = Resources.Load("Sound_on") as Texture2D ;
				AudioListener.volume = 1f;
		}			
		else
		{
				soundBtn.normal.background = Resources.Load("Sound_off") as Texture2D ;
				AudioListener.volume=0f;
		}
	}
	
	void Update()
	{
		// While the purchase panel is up, child i of pannelButton belongs to car i. On page n only
		// child n can show, and only while "Car"+n is still 0. Child 0 is never changed, page 0
		// hides all the others, and pages above 4 leave them as they were.
		if(pannelButton.active)
		{
			switch(scrollViewCars.GetComponent<UnityEngine.UI.Extensions.ScrollSnap>().CurrentPage())
			{
				case 0:
					for(int i =1 ; i < pannelButton.childCount ; ++i)
					{
						pannelButton.GetChild(i).active = false;
					}
					break;
				case 1:
					for(int i =1 ; i < pannelButton.childCount ; ++i)
					{
						if(i==1)
						{
							if(PlayerPrefs.GetInt("Car"+i)==0)
							{
								pannelButton.GetChild(i).active = true;
							}
							else
							{
								pannelButton.GetChild(i).active = false;
							}
						}
						else
							pannelButton.GetChild(i).active = false;
					}
					break;
				case 2:	for(int i =1 ; i < pannelButton.childCount ; ++i)
					{
						if(i==2)
						{
							if(PlayerPrefs.GetInt("Car"+i)==0)
							{
								pannelButton.GetChild(i).active = true;
							}
							else
							{
								pannelButton.GetChild(i).active = false;
							}
						}
						else
							pannelButton.GetChild(i).active = false;
					}
					break;
				case 3:	for(int i =1 ; i < pannelButton.childCount ; ++i)
					{
						if(i==3)
						{
							if(PlayerPrefs.GetInt("Car"+i)==0)
							{
								pannelButton.GetChild(i).active = true;
							}
							else
							{
								pannelButton.GetChild(i).active = false;
							}
						}
						else
							pannelButton.GetChild(i).active = false;
					}
					break;
				case 4:
					for(int i =1 ; i < pannelButton.childCount ; ++i)
					{
						if(i==4)
						{
							if(PlayerPrefs.GetInt("Car"+i)==0)
							{
								pannelButton.GetChild(i).active = true;
							}
							else
							{
								pannelButton.GetChild(i).active = false;
							}
						}
						else
							pannelButton.GetChild(i).active = false;
					}
					break;
			}
		}
	}
	
	
	public void playScene1()
	{
		ClickSound.Play();
		// Each playScene method stores a lane setting (2, 1 or 0) and opens the mode panel. Only
		// this one also plays the click and an ad.
		PlayerPrefs.SetInt("NoOfLanes" ,2);
		scrollViewMaps.active = false;
		pannelForMode.active = true;
		print("Next to select level");
		ConsoliAds.Instance.ShowAd(1);
	}

	public void playScene2()
	{
		PlayerPrefs.SetInt("NoOfLanes" ,1);
		scrollViewMaps.active = false;
		pannelForMode.active = true;
	}
	
	public void playScene3()
	{
		PlayerPrefs.SetInt("NoOfLanes" ,0);
		scrollViewMaps.active = false;
		pannelForMode.active = true;
	}
	public void OneWay()
	{
		ClickSound.Play();
		// Both mode keys are written before LoadLevel(1), so they are already stored when the next
		// scene starts.
		PlayerPrefs.SetInt("TwoWay" , 0);
		PlayerPrefs.SetInt("TimeBeat" , 0);
		Application.LoadLevel(1);
		print("OneWay");
	}
	
	public void TwoWay()
	{
		ClickSound.Play();
		PlayerPrefs.SetInt("TwoWay" , 1);
		PlayerPrefs.SetInt("TimeBeat" , 0);
		Application.LoadLevel(1);
		print("TwoWay");
	}
	
	public void Timebeat()
	{
		ClickSound.Play();
		// The integer Random.Range excludes its maximum, so the direction is 0 or 1 with equal
		// odds.
		PlayerPrefs.SetInt("TwoWay" , Random.Range(0,2));
		PlayerPrefs.SetInt("TimeBeat" , 1);
		Application.LoadLevel(1);
		print("TimeWay");
	}

	
	public void PlayCar()
	{
		ClickSound.Play();
		// Page i picks car i. Pages 1 to 4 only advance to the map list if that car is unlocked,
		// otherwise the tap does nothing.
		switch (scrollViewCars.GetComponent<UnityEngine.UI.Extensions.ScrollSnap>().CurrentPage())
		{
			case 0:
				// BlinkStartScript.OnEnable reads this stored index to pick from its playeraCar
				// array.
				PlayerPrefs.SetInt("EnableCar" , 0);
				scrollViewMaps.active = true;
				scrollViewCars.active = false;
				pannelButton.active = false;
				ShowRoom.active = false;
				ShowRoomCamera.active = false;
				simpleBg.enabled  =true;	
				break;
			case 1:
				if(PlayerPrefs.GetInt("Car1") == 1)
				{
				PlayerPrefs.SetInt("EnableCar" , 1);
				scrollViewMaps.active = true;
				scrollViewCars.active = false;
				pannelButton.active = false;
				ShowRoom.active = false;
				ShowRoomCamera.active = false;
				simpleBg.enabled  =true;	
				}
				break;
			case 2:
				if(PlayerPrefs.GetInt("Car2") == 1)
				{
				PlayerPrefs.SetInt("EnableCar" , 2);
				scrollViewMaps.active = true;
				scrollViewCars.active = false;
				pannelButton.active = false;
				ShowRoom.active = false;
				ShowRoomCamera.active = false;
				simpleBg.enabled  =true;	
				}
				break;
			case 3:
				if(PlayerPrefs.GetInt("Car3") == 1)
				{
				PlayerPrefs.SetInt("EnableCar" , 3);
				scrollViewMaps.active = true;
				scrollViewCars.active = false;
				pannelButton.active = false;
				ShowRoom.active = false;
				ShowRoomCamera.active = false;
				simpleBg.enabled  =true;	
				}
				break;
			case 4:
				if(PlayerPrefs.GetInt("Car4") == 1)
				{
				PlayerPrefs.SetInt("EnableCar" , 4);
				scrollViewMaps.active = true;
				scrollViewCars.active = false;
				pannelButton.active = false;
				ShowRoom.active = false;
				ShowRoomCamera.active = false;
				simpleBg.enabled  =true;	
				}
				break;
		}
	}
	
	public void Unlock2()
	{
		// Both the coin price and the level must be met. With 60000 coins at level 7, for example,
		// this leaves 10000 coins, sets "UnlockScene2" and then asks the CanvasScript on pannel to
		// update; otherwise nothing changes.
		if(PlayerPrefs.GetInt("TotalCoins") >= 50000 && PlayerPrefs.GetInt("ExperirnceLevel") >= 7)
		{
			PlayerPrefs.SetInt("TotalCoins" , PlayerPrefs.GetInt("TotalCoins") -50000) ;
			PlayerPrefs.SetInt("UnlockScene2" , 1);
			pannel.GetComponent<CanvasScript>().updateCanvas();
		}
	}
	
	public void Unlock3()
	{
		// Follows the Unlock2 pattern with 100000 coins and level 15, and Unlock4 asks for 150000
		// coins and level 23.
		if(PlayerPrefs.GetInt("TotalCoins") >= 100000 &&  PlayerPrefs.GetInt("ExperirnceLevel") >= 15 )
		{
			PlayerPrefs.SetInt("TotalCoins" , PlayerPrefs.GetInt("TotalCoins") - 100000) ;
			PlayerPrefs.SetInt("UnlockScene3" , 1);
			pannel.GetComponent<CanvasScript>().updateCanvas();
		}
	}
	public void Unlock4()
	{
		if(PlayerPrefs.GetInt("TotalCoins") >= 150000 &&  PlayerPrefs.GetInt("ExperirnceLevel") >= 23 )
		{
			PlayerPrefs.SetInt("TotalCoins" , PlayerPrefs.GetInt("TotalCoins") - 150000) ;
			PlayerPrefs.SetInt("UnlockScene4" , 1);
			pannel.GetComponent<CanvasScript>().updateCanvas();
		}
	}
	
	public void UnclockCar1Coins()
	{
		// Setting "Car1" to 1 is enough for Update to hide that car's buy button on the next
		// frame. Unlike the map unlocks, this makes no canvas refresh.
		if(PlayerPrefs.GetInt("TotalCoins") >= 10000)
		{
			PlayerPrefs.SetInt("TotalCoins" , PlayerPrefs.GetInt("TotalCoins") - 10000);
			PlayerPrefs.SetInt("Car1" , 1);
		}
	}	
	public void UnclockCar2Coins()
	{
		// Car2 has two routes to the same flag: 15000 coins at level 10 or more here, or 40
		// diamonds in UnclockCar2Daimond.
		if((PlayerPrefs.GetInt("TotalCoins") >= 15000)&&(PlayerPrefs.GetInt("ExperirnceLevel") >= 10))
		{
			PlayerPrefs.SetInt("TotalCoins" , PlayerPrefs.GetInt("TotalCoins") - 15000);
			PlayerPrefs.SetInt("Car2" , 1);
		}
	}		
	public void UnclockCar2Daimond()
	{
		if(PlayerPrefs.GetInt("TotalDaimonds") >= 40)
		{
			PlayerPrefs.SetInt("TotalDaimonds" , PlayerPrefs.GetInt("TotalDaimonds") - 40);
			PlayerPrefs.SetInt("Car2" , 1);
		}
	}	
	
	public void UnclockCar3Daimond()
	{
		if(PlayerPrefs.GetInt("TotalDaimonds") >= 90)
		{
			PlayerPrefs.SetInt("TotalDaimonds" , PlayerPrefs.GetInt("TotalDaimonds") - 90);
			PlayerPrefs.SetInt("Car3" , 1);
		}
	}	
	
	/// <summary>
	/// Leaves exitButton as it is, since only mapback turns it back on.
	/// </summary>
	public void backcar()
	{
		layer=mainMenuLayer.mainLayer;
		scrollViewCars.active	= false;
		ShowRoom.active	= false;
		ShowRoomCamera.active	= false;
		pannelButton.active = false;
		ClickSound.Play();
	}
	public void mapback()
	{
		layer=mainMenuLayer.mainLayer;
		simpleBg.enabled =false;
		scrollViewMaps.active = false;
		exitButton.SetActive(true);
		ClickSound.Play();
		print("Back 1");
		ConsoliAds.Instance.ShowAd(0);
	}
	/// <summary>
	/// Steps back from the mode panel to the map list. The layer stays SceneLayer, so the currency
	/// bar keeps drawing.
	/// </summary>
	public void moodback()
	{
		ClickSound.Play();
		pannelForMode.active = false;
		scrollViewMaps.active =true;	
		print("Back");
		ConsoliAds.Instance.ShowAd(0);
	}
	
	
	public void UnclockCar4Daimond()
	{
		if(PlayerPrefs.GetInt("TotalDaimonds") >= 180)
		{
			PlayerPrefs.SetInt("TotalDaimonds" , PlayerPrefs.GetInt("TotalDaimonds") - 180);
			PlayerPrefs.SetInt("Car4" , 1);
		}
	}
	 void OnGUI()
	 {
			// Rects are fractions of the screen. On 1920x1080, for example, the Play button sits
			// at x 1152, y 540 and measures 768 by 140.4 pixels.
			switch((int)layer)
			{
				case 0:
					MenuBg.enabled = true;
					CarSelectionBg.enabled = false;
					if(GUI.Button(new Rect(Screen.width * 0.6f, Screen.height * 0.5f , Screen.width * 0.4f, Screen.height * 0.13f),string.Empty , playBtn))
					{
						scrollViewMaps.active = true;
						scrollViewCars.active = false;
						pannelButton.active = false;
						ShowRoom.active = false;
						ShowRoomCamera.active = false;
						simpleBg.enabled  =true;
						// Switching the layer here makes the next OnGUI pass draw the currency bar
						// instead of these buttons.
						layer =mainMenuLayer.SceneLayer;
						print("Play and Selection the Maps");
						exitButton.SetActive(false);
					}
					if(GUI.Button(new Rect(Screen.width * 0.6f, Screen.height * (0.65f),Screen.width * 0.2f, Screen.height * 0.1f),string.Empty , moreBtn))
					{
						Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Games&hl=en");
						ClickSound.Play();
					}
					if(GUI.Button(new Rect(Screen.width * 0, Screen.height * 0.75f,Screen.width * 0.16f,Screen.height * 0.12f), string.Empty, soundBtn))
					{
						// Flips "soundOff", the listener volume and the button texture together,
						// the same pairing that Start applies on launch.
						if(PlayerPrefs.GetInt("soundOff") == 0)
						{
							soundBtn.normal.background = Resources.Load("Sound_off") as Texture2D ;
							AudioListener.volume=0f;
							PlayerPrefs.SetInt("soundOff" , 1);
							ClickSound.Play();
						}
						else
						{
							soundBtn.normal.background = Resources.Load("Sound_on") as Texture2D ;
							AudioListener.volume = 1f;
							PlayerPrefs.SetInt("soundOff" , 0);
						}
						
					}
					break;
				case 1:
					MenuBg.enabled = false;
					// The currency bar takes its heights from Screen.width too, so each plate
					// keeps a fixed shape: 0.4 of the width wide and 0.4*0.35 = 0.14 of it tall.
					GUI.DrawTexture(new Rect(Screen.width * 0, Screen.width * 0 ,Screen.width * 0.4f , Screen.width * 0.4f * 0.35f),coin);
					GUI.Label(new Rect(((Screen.width * 0.175f)),Screen.width * 0.03f,Screen.width * 0.5f , Screen.width * 0.1f * 0.86f),""+PlayerPrefs.GetInt("TotalCoins") , coinStyle);
					GUI.DrawTexture(new Rect(Screen.width * 0.6f, 0,Screen.width * 0.4f , Screen.width * 0.4f * 0.35f),daimond);
					GUI.Label(new Rect(((Screen.width * 0.8025f)),(Screen.width * 0.03f),Screen.width * 0.365f , Screen.width * 0.1f),""+PlayerPrefs.GetInt("TotalDaimonds"),daimondStyle);
					break;
			}
	 }
	 
	 /// <summary>
	 /// The same notification, with id 1 and a delay of 2*3600, is scheduled on quit and whenever
	 /// the app is paused.
	 /// </summary>
	 void OnApplicationQuit()
	{
		LocalNotification.SendNotification(1, 2*3600, "Turbo Speed Rush", "Turbo Speed Rush waiting for ur responce. Challenge your freinds", new Color32(0xff, 0x44, 0x44, 255), true, true, true, "", LocalNotification.NotificationExecuteMode.ExactAndAllowWhileIdle );
	}

	void OnApplicationPause(bool Paused){
		if (Paused)
		{
			LocalNotification.SendNotification(1, 2*3600, "Turbo Speed Rush", "Turbo Speed Rush waiting for ur responce. Challenge your freinds", new Color32(0xff, 0x44, 0x44, 255), true, true, true, "", LocalNotification.NotificationExecuteMode.ExactAndAllowWhileIdle );
		}
	}

		public void OnClickExit() 
		{
			Application.Quit();
		}
}
