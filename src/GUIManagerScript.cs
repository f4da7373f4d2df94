/*
 * Draws the in-race heads-up display with Unity's immediate-mode GUI and runs the pause and
 * game-over menus, using static flags on gamemanager and counters on powerUpsTrigger. Update
 * rescales fonts to the screen height each frame, toggles pause on Escape and plays the horn once
 * OnGUI has requested it through playaudio. OnGUI compares the current stage's counter with a
 * target scaled by the saved experience level. The first time that target is met, it moves the
 * saved stage and level forward in PlayerPrefs. Pausing or quitting the app schedules a local
 * reminder notification.
 */
using UnityEngine;
using System.Collections;

public class GUIManagerScript : MonoBehaviour{
public GUIStyle style;
public GUIStyle scoreStyle;
public GUIStyle coinStyle;
public GUIStyle distanceStyle;


/// <summary>
/// Base goal targets read by OnGUI's switch, each multiplied by the saved ExperirnceLevel plus one,
/// so a base of 10 at level 2 needs 30.
/// </summary>
public int bigCoins;
public int coins;
public int destroyVehicleTurbo;
public int CoverDistance;
public int destroyVehicleTrcuk;
public int CollectNOS;
public int destroyPoliceTruck;
public int collectTruck;
public int destroyPoliceTurbo;
public int destroyVehiclesShield;



public Texture turboOn;
public Texture turboOff;
public Texture backGround;
public Texture pauseBackground;
public Texture distanceBackTexture;
public Texture goalBackTexture;

public GUIStyle homeBtn;
public GUIStyle restartBtn;
public GUIStyle resumeBtn;

public Sprite coinTexture;
/// <summary>
/// Makes the game-over mute and ads happen on the first OnGUI pass with showUI set, not on every
/// pass; Start resets it.
/// </summary>
bool firstGameOverFrame=true;

/// <summary>
/// Static and never set in this class, so whatever sets it from outside opens the game-over panel.
/// </summary>
public static bool showUI=false;

public GUIStyle pauseBtnTex;
public GUIStyle HornTex;

/// <summary>
/// Static flags keep their values across scene loads, which is why Start resets them; onetime
/// limits the PlayerPrefs progression to once per Start.
/// </summary>
public static bool goalAchived = false;
public static bool onetime = false;
/// <summary>
/// Copied from PlayerPrefs "TimeBeat" in Start; the goal text is drawn only when it is 0.
/// </summary>
int timeBeat = 0;
	
	public AudioSource BusHorn;
	/// <summary>
	/// Horn state: 0 idle, 1 requested by OnGUI, 2 playing until waitForHorn sets it back to 0
	/// after 8.5 seconds, so the horn repeats while racing.
	/// </summary>
	public int playaudio;
	public AudioScript AS;
/// <summary>
/// Resets the shared static flags for the new scene, hides the banner ad and re-enables AS.
/// </summary>
void Start(){
		ConsoliAds.Instance.hideAdmobBanner ();
	firstGameOverFrame = true;
	goalAchived = false;
	onetime = true;
	timeBeat = PlayerPrefs.GetInt ("TimeBeat");
		AS.enabled = true;

}
/// <summary>
/// Fonts track the screen height, e.g. at 1080 pixels style gets (int)37.8 = 37.
/// </summary>
void Update(){
	style.fontSize=(int)(Screen.height*0.035f);
	scoreStyle.fontSize=(int)(Screen.height*0.035f);
	coinStyle.fontSize=(int)(Screen.height*0.0375f);
	distanceStyle.fontSize=(int)(Screen.height*0.0375f);

		// Escape pauses or resumes only while the game has not failed; pausing freezes time and
		// mutes the listener, and resuming restores both and hides the banner.
		if (Input.GetKeyDown (KeyCode.Escape) ) {
			if (!gamemanager.gamefailed) {  
					if(!gamemanager.gamepaused)
					{   AudioListener.volume=0;
						Time.timeScale = 0;     
						AudioListener.volume = 0;  
						gamemanager.gamepaused = true;
					}
					else
					{
						Time.timeScale = 1;
						AS.enabled = true;
						AudioListener.volume = 1;
						gamemanager.gamepaused = false;
						ConsoliAds.Instance.hideAdmobBanner ();
					}

			
			}
		}
		// Moving to 2 before playing keeps later frames from restarting the horn until the
		// coroutine resets it.
		if (playaudio == 1) {
			playaudio=2;
			BusHorn.volume = 0.5f;
			BusHorn.Play ();
			Debug.Log("s");
			StartCoroutine (waitForHorn());
		}

}
	/// <summary>
	/// WaitForSeconds counts scaled time, so while timeScale is 0 the wait does not advance.
	/// </summary>
	IEnumerator waitForHorn()
	{
		yield return new WaitForSeconds (8.5f);
		playaudio = 0;
	}
/// <summary>
/// OnGUI can run more than once per frame, so the once-only work below depends on flags such as
/// onetime and firstGameOverFrame.
/// </summary>
void OnGUI(){
	// The HUD, goal check and pause button exist only while racing.
	if (!gamemanager.gamefailed && !gamemanager.gamefinished && !gamemanager.gamepaused) {
			string goaltask = string.Empty;
			string goalProgress = string.Empty;

		// Each stage compares its powerUpsTrigger counter with base × (ExperirnceLevel + 1) and
		// builds a "count / target" string; coverDistance shares the default branch, so any stage
		// value not listed falls back to distance.
		switch(gamemanager.stageLevel)
			{
				case gamemanager.enStageLevel.bigCoins:
							goalProgress = powerUpsTrigger.bigCoinsInc+" / "+bigCoins*(PlayerPrefs.GetInt("ExperirnceLevel")+1);
							if (powerUpsTrigger.bigCoinsInc>= bigCoins*(PlayerPrefs.GetInt("ExperirnceLevel")+1))
					  		goalAchived = true;

							
					break;
				case gamemanager.enStageLevel.coins:
					goalProgress = powerUpsTrigger.coinsInc+" / "+coins*(PlayerPrefs.GetInt("ExperirnceLevel")+1);
					if (powerUpsTrigger.coinsInc >= coins*(PlayerPrefs.GetInt("ExperirnceLevel")+1))
						goalAchived = true;
					
					break;
				case gamemanager.enStageLevel.destroyVehiclesTurbo:
					goalProgress = powerUpsTrigger.turboInc+" / "+" "+destroyVehicleTurbo*(PlayerPrefs.GetInt("ExperirnceLevel")+1);
					if (powerUpsTrigger.turboInc >=destroyVehicleTurbo*(PlayerPrefs.GetInt("ExperirnceLevel")+1))
						goalAchived = true;
					
					break;	
				case gamemanager.enStageLevel.coverDistance:
				default:
					goalProgress = powerUpsTrigger.distanceCovered+" / "+CoverDistance*(PlayerPrefs.GetInt("ExperirnceLevel")+1);
					if (powerUpsTrigger.distanceCovered >=CoverDistance*(PlayerPrefs.GetInt("ExperirnceLevel")+1))
						goalAchived = true;
					
					break;
				case gamemanager.enStageLevel.collectNos:
					goalProgress = powerUpsTrigger.turboCounter+" / "+CollectNOS*(PlayerPrefs.GetInt("ExperirnceLevel")+1);
					if (powerUpsTrigger.turboCounter >=CollectNOS*(PlayerPrefs.GetInt("ExperirnceLevel")+1))
						goalAchived = true;
					
					break;
				case gamemanager.enStageLevel.destroyPoliceTurbo:
					goalProgress = powerUpsTrigger.policeCar+"/"+destroyPoliceTurbo*(PlayerPrefs.GetInt("ExperirnceLevel")+1);
					if (powerUpsTrigger.policeCar >=destroyPoliceTurbo*(PlayerPrefs.GetInt("ExperirnceLevel")+1))
						goalAchived = true;
					
					break;	
				case gamemanager.enStageLevel.destroyVehiclesShield:
					goalProgress = powerUpsTrigger.shieldInc+" / "+destroyVehiclesShield*(PlayerPrefs.GetInt("ExperirnceLevel")+1);
					if (powerUpsTrigger.shieldInc >=destroyVehiclesShield*(PlayerPrefs.GetInt("ExperirnceLevel")+1))
						goalAchived = true;
					
					break;	
			}

				// Both the size and the position come from Screen.width; pressing pauses like
				// Escape but also shows an ad and the banner.
				if (GUI.Button (new Rect (Screen.width * 0.85f,Screen.width*0.15f, Screen.width * 0.15f, Screen.width * 0.15f), string.Empty, pauseBtnTex)) {
				AudioListener.volume = 0;
				Time.timeScale = 0;
				gamemanager.gamepaused = true;
				print("pauseBtn and escape");
					ConsoliAds.Instance.ShowAd (2);
				ConsoliAds.Instance.showAdmobBanner ();
				}
			if (playaudio == 0) {
				playaudio = 1;
			}


			// With timeBeat nonzero the goal text is skipped, though goalAchived is still set by
			// the switch above.
			if(timeBeat == 0)
			{

		if (!goalAchived) {
					GUI.TextField (new Rect (Screen.width * 0.25f, Screen.width * 1.42f, Screen.width * 0.5f, Screen.height * 0.1f), goaltask, style);

				GUI.TextField (new Rect (Screen.width * 0.25f, Screen.width * 1.48f, Screen.width * 0.5f, Screen.height * 0.1f), goalProgress, scoreStyle);
		}
		else{
			
				GUI.TextField (new Rect (Screen.width * 0.25f, Screen.width * 1.4f, Screen.width * 0.5f, Screen.height * 0.1f), "Goal Accomplished", style);
				// Marks this stage as done, then advances the saved stage counter, once per scene.
				if(onetime)
				{
						// The key joins level and stage number, e.g. level 1 and stage value 3
						// give "1stage3".
						PlayerPrefs.SetInt(PlayerPrefs.GetInt("ExperirnceLevel")+"stage"+ (int)gamemanager.stageLevel ,1);
					// The stage counter runs from 0 to 9; completing at 9 or above resets it to 0
					// and raises the experience level, so each level takes ten goal completions.
					if(PlayerPrefs.GetInt("stage") < 9){ 
								PlayerPrefs.SetInt ("stage", PlayerPrefs.GetInt ("stage")+1);
					}else
					{
						PlayerPrefs.SetInt("stage", 0);
						
							// Signs the local user in to the platform's social service; the result
							// is ignored.
							Social.localUser.Authenticate((bool success) => {
							});
						// Uses the level just finished, counted from 1 (saved level 0 gives case
						// 1); saved levels of 5 and above match no case and report nothing.
						switch(PlayerPrefs.GetInt("ExperirnceLevel")+1)
						{
							case 1:
								Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_1", 100, (bool success) => {
								});
								break;
							case 2:
								Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_2", 100, (bool success) => {
								});
								break;
							case 3:
								Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_3", 100, (bool success) => {
								});
								break;
							case 4:
								Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_4", 100, (bool success) => {
								});
								break;
							case 5:
								Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_5", 100, (bool success) => {
								});
								break;


						}
						// Raised after reporting, so the next stage targets use the larger
						// multiplier.
						PlayerPrefs.SetInt("ExperirnceLevel", PlayerPrefs.GetInt("ExperirnceLevel")+1);
					}
					onetime = false;
				}
			}
		}


			// Coin counter, top left.
			GUI.DrawTexture (new Rect (0, -Screen.width*0.01f,  Screen.width*0.375f, Screen.width * 0.375f*0.351f), coinTexture.texture);
			GUI.TextField (new Rect (Screen.width * 0.15f, Screen.width * 0.03f, Screen.width * 0.50f - Screen.width * 0.15f, Screen.height * 0.05f), powerUpsTrigger.coinsInc.ToString(), coinStyle);

			// Distance counter, top right.
			GUI.DrawTexture (new Rect (Screen.width * 0.625f, -Screen.width*0.01f,  Screen.width*0.375f, Screen.width * 0.375f*0.351f), distanceBackTexture);
			GUI.TextField (new Rect (Screen.width * 0.5f, Screen.width * 0.03f, Screen.width * 0.50f - Screen.width * 0.15f, Screen.height * 0.05f), powerUpsTrigger.distanceCovered.ToString()+"+", distanceStyle);
		 
		
			// Three turbo slots stacked inside a right-edge group, bottom (y 0.66) to top (y 0.0);
			// slot n shows turboOn when turboCount is at least n.
			Rect turboGroup = new Rect(Screen.width*0.8f, Screen.height*0.2f, Screen.width*0.2f,Screen.width*0.4f);
			GUI.BeginGroup(turboGroup);
		
			if (powerUpsTrigger.turboCount >= 1) {
				GUI.DrawTexture(new Rect (turboGroup.width*0.1f, turboGroup.height*0.66f, turboGroup.height*0.33f*0.76f, turboGroup.height*0.35f), turboOn);
			}else{
				GUI.DrawTexture(new Rect (turboGroup.width*0.1f, turboGroup.height*0.66f, turboGroup.height*0.33f*0.77f, turboGroup.height*0.35f), turboOff);
			}
			
			if (powerUpsTrigger.turboCount >= 2) {
				GUI.DrawTexture(new Rect (turboGroup.width*0.1f, turboGroup.height*0.33f, turboGroup.height*0.33f*0.77f, turboGroup.height*0.35f), turboOn);
			}else{
				GUI.DrawTexture(new Rect (turboGroup.width*0.1f, turboGroup.height*0.33f, turboGroup.height*0.33f*0.76f, turboGroup.height*0.35f), turboOff);
			}
			
			if (powerUpsTrigger.turboCount >= 3) {
				GUI.DrawTexture(new Rect (turboGroup.width*0.1f, turboGroup.height*0.0f, turboGroup.height*0.33f*0.76f, turboGroup.height*0.35f), turboOn);
			}else{
				GUI.DrawTexture(new Rect (turboGroup.width*0.1f, turboGroup.height*0.0f, turboGroup.height*0.33f*0.76f, turboGroup.height*0.35f), turboOff);
			}
			

			GUI.EndGroup();
	
		}

		// Checked outside the racing block; AS is disabled on every pass while paused and
		// re-enabled by Resume or Escape.
		if (gamemanager.gamepaused) {
			AS.enabled = false;
				GUI.DrawTexture(new Rect(Screen.width*0f,Screen.height*0.25f,Screen.width*1f,Screen.height*0.5f),pauseBackground);

				if (GUI.Button(new Rect (Screen.width*0.3f,Screen.height*0.4f,Screen.width*0.4f,Screen.width*0.2f),string.Empty, resumeBtn)) {
					Time.timeScale = 1;

						AS.enabled = true;

						AudioListener.volume =1;
					gamemanager.gamepaused = false;
					ConsoliAds.Instance.hideAdmobBanner ();
				}
				
				// timeScale and listener volume are global and survive scene loads, so both are
				// restored before loading scene 0.
				if (GUI.Button(new Rect (Screen.width*0.1f,Screen.height*0.55f,Screen.width*0.30f,Screen.width*0.2f),string.Empty,homeBtn)) {
					Time.timeScale = 1;
					AudioListener.volume =1;
					Application.LoadLevel(0);
					ConsoliAds.Instance.ShowAd (0);
				}

				// Reloads the current scene, which runs Start again and resets the static flags.
				if (GUI.Button(new Rect (Screen.width*0.6f,Screen.height*0.55f,Screen.width*0.30f,Screen.width*0.2f),string.Empty,restartBtn)) {
					Time.timeScale = 1;
					AudioListener.volume =1;
					Application.LoadLevel( Application.loadedLevel);
				}



		}
		if (showUI) {
				if(firstGameOverFrame)
				{
					AudioListener.volume = 0;
				
					print("game is over So bad");
							ConsoliAds.Instance.ShowAd (2);
					ConsoliAds.Instance.showAdmobBanner ();

					// Flips to false so the mute and ads above run once per game over.
					firstGameOverFrame = !firstGameOverFrame;
				}
				// Enlarges the counter fonts for the game-over panel; Update shrinks them again on
				// its next pass.
				coinStyle.fontSize=(int)(Screen.height*0.045f);
				distanceStyle.fontSize=(int)(Screen.height*0.045f);
				coinStyle.fontStyle=FontStyle.Normal;
				distanceStyle.fontStyle=FontStyle.Normal; 
			AS.enabled = false;

				GUI.DrawTexture(new Rect(Screen.width*0f,Screen.height*0.25f,Screen.width*1f,Screen.height*0.5f),backGround);
				
				if (GUI.Button(new Rect (Screen.width*0.15f,Screen.height*0.5f,Screen.width*0.30f,Screen.width*0.2f),string.Empty, homeBtn)) {
					Time.timeScale = 1;
					AudioListener.volume = 1;
					Application.LoadLevel(0);
					ConsoliAds.Instance.ShowAd (0);

				}
				
				if (GUI.Button(new Rect (Screen.width*0.6f,Screen.height*0.5f,Screen.width*0.30f,Screen.width*0.2f),string.Empty, restartBtn)) {
					AudioListener.volume = 1;
					Application.LoadLevel( Application.loadedLevel);
				}
		}

}

/// <summary>
/// On quit the app sends the same notification call as on pause.
/// </summary>
void  OnApplicationQuit() {
		LocalNotification.SendNotification(1, 7200, "Turbo Speed Rush", "Turbo Speed Rush waiting for ur responce. Challenge your freinds", new Color32(0xff, 0x44, 0x44, 255), true, true, true, "", LocalNotification.NotificationExecuteMode.ExactAndAllowWhileIdle); 
}

	/// <summary>
	/// Only entering pause schedules it; resuming does nothing.
	/// </summary>
	void OnApplicationPause( bool paused ) {
		if( paused ) {
			LocalNotification.SendNotification(1, 7200, "Turbo Speed Rush", "Turbo Speed Rush waiting for ur responce. Challenge your freinds", new Color32(0xff, 0x44, 0x44, 255), true, true, true, "", LocalNotification.NotificationExecuteMode.ExactAndAllowWhileIdle); 
		}
	}
}
