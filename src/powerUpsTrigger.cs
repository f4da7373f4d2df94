/*
 * Runs a timed level for the player: pickups, the countdown and the HUD. Start zeroes the static
 * counters and flags, which outlive the scene, and sets the deadline from the "TimeBeat"
 * preference. OnTriggerEnter reads each collider's name to grant power-ups, count coins or extend
 * the deadline. Update fails the run once the deadline passes and banks the coins a single time.
 * Coroutines, started and stopped by name, switch the timed power-ups off. OnGUI draws the
 * countdown and the turbo and time bars from the same fields.
 */
using System.Collections;
using UnityEngine;

public class powerUpsTrigger : MonoBehaviour
{
    public Transform particlePoint;

    public Transform magnetCollide;

    public Transform turboCollide;

    public Transform shieldCollide;

    public Transform coinsCollide;

    public Transform DistanceCovered;

    public Transform magnetFx;

    public Transform turboFx;

    public Transform sheildFx;

    public Transform cameraTurboFx;

    public GUIStyle timeStyle;

    public Texture turboBlack;

    public Texture turboBlue;

    public Texture timeBlack;

    public Texture timeBlue;

    /// <summary>
    /// Absolute deadline in level-time seconds. It is compared against Time.timeSinceLevelLoad
    /// rather than counted down.
    /// </summary>
    private float time;

    /// <summary>
    /// Level time at which the current boost ends. While this is in the past, no blue turbo bar is
    /// drawn.
    /// </summary>
    private float NosTime;

    /// <summary>
    /// Stays true until the coins are banked. The failure branch in Update keeps running every
    /// frame, so this flag makes it add to "TotalCoins" only once.
    /// </summary>
    private bool oneTime;

    /// <summary>
    /// Track triggers crossed since the last refill. The eleventh one resets this count and extends
    /// the deadline.
    /// </summary>
    private int distanceCount;

    /// <summary>
    /// Mode read from PlayerPrefs. A value of 1 gives one 100-second budget with no refills; 0
    /// gives 25 seconds that Track triggers refill. It also picks the divisor for the time bar.
    /// </summary>
    private int timeBeat;

    /// <summary>
    /// Turbo pickups since the last boost ended. A boost starts at the third, and TurboRoutine sets
    /// this back to zero.
    /// </summary>
    public static int turboCount;

    public static bool turbo;

    public static bool shield;

    public static bool magnet;

    public static bool truck;

    public static int turboInc;

    public static int shieldInc;

    public static int bigCoinsInc;

    public static int coinsInc;

    public static int distanceCovered;

    /// <summary>
    /// This and the two counters below are only zeroed in Start; nothing in this class increments
    /// them.
    /// </summary>
    public static int policeCar;

    public static int truckHitCars;

    public static int truchHitPolice;

    /// <summary>
    /// Total turbo pickups for the run. Unlike turboCount, it is not reset when a boost ends.
    /// </summary>
    public static int turboCounter;

    public static int truckCounter;

    private AudioSource audio;

    public AudioClip Magnetsound;

    public AudioClip ShieldSound;

    public AudioClip turboSound;

    public AudioClip NitroSound;

    public AudioClip CoinSound;

    public AudioClip BigCoin;

    public AudioClip BigFootSound;

    public AudioClip GoalAchived;

    public AudioClip ShowTime;

    public AudioClip ChkPoint;

    public AudioSource EngineAudio;

    public AudioSource nitroStartSound;

    public AudioSource busSound;

    private void Start()
    {
        this.audio = GetComponent<AudioSource>();
        // The engine loop starts two seconds after Start.
        StartCoroutine(this.engineSound());
        this.distanceCount = 0;
        transform.GetComponent<GUIManagerScript>().enabled = false;
        this.oneTime = true;
        // These statics keep their values across scene loads, so each run resets them here.
        powerUpsTrigger.turboCount = 0;
        // timeBeat is overwritten from PlayerPrefs a few lines below.
        this.timeBeat = 0;
        powerUpsTrigger.truckCounter = 0;
        powerUpsTrigger.turboCounter = 0;
        powerUpsTrigger.truchHitPolice = 0;
        powerUpsTrigger.truckHitCars = 0;
        powerUpsTrigger.policeCar = 0;
        powerUpsTrigger.bigCoinsInc = 0;
        powerUpsTrigger.coinsInc = 0;
        powerUpsTrigger.distanceCovered = 0;
        powerUpsTrigger.shieldInc = 0;
        powerUpsTrigger.turboInc = 0;
        powerUpsTrigger.truck = false;
        powerUpsTrigger.magnet = false;
        powerUpsTrigger.shield = false;
        powerUpsTrigger.turbo = false;
        // The countdown font is 5% of screen height, for example 54 px on a 1080-pixel-high
        // screen.
        this.timeStyle.fontSize = (int)(Screen.height * 0.05f);
        this.NosTime = 0f;
        transform.GetComponent<GUIManagerScript>().enabled = true;
        this.timeBeat = PlayerPrefs.GetInt("TimeBeat");
        // Example: at level time 0, TimeBeat 1 sets the deadline to 100; any other value sets it
        // to 25.
        if (this.timeBeat == 1)
        {
            this.time = Time.timeSinceLevelLoad + 100f;
        }
        else
        {
            this.time = Time.timeSinceLevelLoad + 25f;
        }
    }

    private IEnumerator engineSound()
    {
        yield return new WaitForSeconds(2f);
        this.EngineAudio.Play();
    }

    private void Update()
    {
        // Once the deadline passes, this branch runs every frame, repeating the failure flag, the
        // engine stop and the "failed" write.
        if (this.time < Time.timeSinceLevelLoad)
        {
            gamemanager.gamefailed = true;
            this.EngineAudio.Stop();
            PlayerPrefs.SetInt("failed", 1);
            if (this.oneTime)
            {
                // In TwoWay mode coins count double: 30 collected adds 60 to "TotalCoins".
                if (PlayerPrefs.GetInt("TwoWay") == 1)
                {
                    PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 2 * powerUpsTrigger.coinsInc);
                }
                else
                {
                    PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + powerUpsTrigger.coinsInc);
                }
                this.oneTime = false;
            }
        }
        // The player's z position is truncated to whole units, so 1234.7 becomes 1234. The
        // distance popup below shows this value.
        powerUpsTrigger.distanceCovered = (int)transform.position.z;
    }

    private void OnTriggerEnter(Collider other)
    {
        // Pickups are ignored, and left in place, while the run is failed, finished or paused.
        if (!gamemanager.gamefailed && !gamemanager.gamefinished && !gamemanager.gamepaused)
        {
            // Each check is an independent if using a substring match, so one name can fire
            // several branches. Destroy is deferred to the end of the frame, so other.name stays
            // readable for the later checks.
            if (other.name.Contains("magnet"))
            {
                // The effect is parented to the player so it travels with the car.
                Transform magnetParticle = (Transform)Instantiate(this.magnetCollide, this.particlePoint.position, other.transform.rotation);
                magnetParticle.parent = transform;
                Destroy(other.gameObject);
                this.magnetFx.active = true;
                powerUpsTrigger.magnet = true;
                // Stopping by name before restarting means a repeat pickup resets the five-second
                // window instead of running two timers.
                StopCoroutine("MagnetRoutine");
                StartCoroutine("MagnetRoutine", 5);
            }
            if (other.name.Contains("turbo"))
            {
                Transform turboParticle = (Transform)Instantiate(this.turboCollide, this.particlePoint.position, other.transform.rotation);
                turboParticle.parent = transform;
                Destroy(other.gameObject);
                this.audio.PlayOneShot(this.turboSound);
                powerUpsTrigger.turboCounter++;
                powerUpsTrigger.turboCount++;
                // turboCount is only reset when a boost ends, so every turbo pickup after the
                // third restarts the ten-second boost.
                if (powerUpsTrigger.turboCount >= 3)
                {
                    this.nitroStartSound.Play();
                    this.turboFx.active = true;
                    this.cameraTurboFx.active = true;
                    powerUpsTrigger.turbo = true;
                    // This 10 matches the 10 passed to TurboRoutine and the divisor used for the
                    // bar in OnGUI.
                    this.NosTime = Time.timeSinceLevelLoad + 10f;
                    StopCoroutine("TurboRoutine");
                    // Speed rises to 170 for the boost; TurboRoutine restores 125.
                    transform.GetComponent<PlayerControll>().speed = 170f;
                    StartCoroutine("TurboRoutine", 10);
                }
            }
            if (other.name.Contains("shield"))
            {
                Transform shieldParticle = (Transform)Instantiate(this.shieldCollide, this.particlePoint.position, other.transform.rotation);
                shieldParticle.parent = transform;
                Destroy(other.gameObject);
                this.sheildFx.active = true;
                powerUpsTrigger.shield = true;
                StopCoroutine("ShieldRoutine");
                StartCoroutine("ShieldRoutine", 5);
            }
            if (other.name.Contains("money"))
            {
                Transform coinParticle = (Transform)Instantiate(this.coinsCollide, this.particlePoint.position, other.transform.rotation);
                this.audio.PlayOneShot(this.CoinSound);
                coinParticle.parent = transform;
                Destroy(other.gameObject);
                powerUpsTrigger.coinsInc++;
            }
            // This check is an exact name match, unlike the others. It reuses the coin effect but
            // counts into bigCoinsInc.
            if (other.name.Equals("big_coin"))
            {
                Transform bigCoinParticle = (Transform)Instantiate(this.coinsCollide, this.particlePoint.position, other.transform.rotation);
                bigCoinParticle.parent = transform;
                this.audio.PlayOneShot(this.BigCoin);
                Destroy(other.gameObject);
                powerUpsTrigger.bigCoinsInc++;
            }
            if (other.name.Contains("bon_bigfoot"))
            {
                this.audio.PlayOneShot(this.BigFootSound);
                Destroy(other.gameObject);
                powerUpsTrigger.truckCounter++;
                // Only Start clears this flag, so it stays true for the rest of the run.
                powerUpsTrigger.truck = true;
                transform.GetComponent<BlinkStartScript>().enabled = true;
            }
            // Refills only happen in the 25-second mode.
            if (other.name.Contains("Track") && this.timeBeat == 0)
            {
                this.distanceCount++;
                if (this.distanceCount >= 11)
                {
                    this.distanceCount = 0;
                    if (!GUIManagerScript.goalAchived)
                    {
                        // The refill shrinks as level time grows. At 200 s the new deadline is 23
                        // s away; after the goal it is 22.5 s, because that branch divides by 80.
                        this.time = Time.timeSinceLevelLoad + (25f - Time.timeSinceLevelLoad / 100f);
                    }
                    else
                    {
                        this.time = Time.timeSinceLevelLoad + (25f - Time.timeSinceLevelLoad / 80f);
                    }
                    // Spawns the current distance as text at the particle point.
                    Transform distanceText = (Transform)Instantiate(this.DistanceCovered, this.particlePoint.position, this.particlePoint.rotation);
                    distanceText.GetComponent<TextMesh>().text = powerUpsTrigger.distanceCovered.ToString();
                }
            }
        }
    }

    private void OnGUI()
    {
        if (!gamemanager.gamefailed && !gamemanager.gamefinished && !gamemanager.gamepaused)
        {
            // Shows whole seconds left, cut toward zero, so 12.8 s shows as 12''.
            GUI.TextField(new Rect(0f, Screen.width * 0.2f, Screen.width * 0.15f, Screen.height * 0.01f), ((int)(this.time - Time.timeSinceLevelLoad)).ToString() + "''", this.timeStyle);
            GUI.DrawTexture(new Rect(Screen.width * 0.95f, Screen.height * 0.2f, Screen.width * 0.025f, Screen.width * 0.4f), this.turboBlack);
            if (this.NosTime > Time.timeSinceLevelLoad)
            {
                // The fill fraction is seconds left divided by 10. The top edge moves down by the
                // unfilled part, so the bar drains from the top. With 4 s left it draws 40% of the
                // track, starting 60% of the way down.
                GUI.DrawTexture(new Rect(Screen.width * 0.95f, Screen.height * 0.2f + Screen.width * 0.4f * (1f - (this.NosTime - Time.timeSinceLevelLoad) / 10f), Screen.width * 0.025f, Screen.width * 0.4f * (this.NosTime - Time.timeSinceLevelLoad) / 10f), this.turboBlue);
            }
            if (this.timeBeat == 0)
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.03f, Screen.height * 0.2f, Screen.width * 0.05f, Screen.height * 0.5f), this.timeBlack);
                if (this.time > Time.timeSinceLevelLoad)
                {
                    // This is the same draining bar over 25 s. A refill at any level time leaves
                    // at most 25 s, so the fraction never exceeds 1.
                    GUI.DrawTexture(new Rect(Screen.width * 0.03f, Screen.height * 0.2f + Screen.height * 0.5f * (1f - (this.time - Time.timeSinceLevelLoad) / 25f), Screen.width * 0.05f, Screen.height * 0.5f * (this.time - Time.timeSinceLevelLoad) / 25f), this.timeBlue);
                }
            }
            else
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.03f, Screen.height * 0.2f, Screen.width * 0.05f, Screen.height * 0.5f), this.timeBlack);
                if (this.time > Time.timeSinceLevelLoad)
                {
                    // Divides by 100 to match the single 100-second budget.
                    GUI.DrawTexture(new Rect(Screen.width * 0.03f, Screen.height * 0.2f + Screen.height * 0.5f * (1f - (this.time - Time.timeSinceLevelLoad) / 100f), Screen.width * 0.05f, Screen.height * 0.5f * (this.time - Time.timeSinceLevelLoad) / 100f), this.timeBlue);
                }
            }
        }
    }

    /// <summary>
    /// The sound plays every time the routine starts or restarts. The flag clears after wait
    /// seconds unless a new pickup restarts the routine first.
    /// </summary>
    private IEnumerator MagnetRoutine(int wait)
    {
        this.audio.PlayOneShot(this.Magnetsound);
        yield return new WaitForSeconds(wait);
        this.magnetFx.active = false;
        powerUpsTrigger.magnet = false;
        StopCoroutine("MagnetRoutine");
    }

    private IEnumerator TurboRoutine(int wait)
    {
        yield return new WaitForSeconds(wait);
        this.turboFx.active = false;
        powerUpsTrigger.turbo = false;
        this.cameraTurboFx.active = false;
        transform.GetComponent<PlayerControll>().speed = 125f;
        // Resetting here means three fresh pickups are needed for the next boost.
        powerUpsTrigger.turboCount = 0;
        StopCoroutine("TurboRoutine");
        this.nitroStartSound.Stop();
    }

    private IEnumerator ShieldRoutine(int wait)
    {
        this.audio.PlayOneShot(this.ShieldSound);
        yield return new WaitForSeconds(wait);
        this.sheildFx.active = false;
        powerUpsTrigger.shield = false;
        StopCoroutine("ShieldRoutine");
    }
}
