/*
 * Runs one driving level: it counts down a level timer, decides when the level is cleared or
 * failed, and opens the pause, complete, fail, rewind and reward-ad dialogs. Each frame, Update
 * reads static flags on Level1 to Level6, BusDoorsAnimation, LevelToChainPassenger, PlayerCheck
 * and RewindManager, and writes several of them back, so these classes share state through
 * statics. Button handlers only flip fields such as isPause, BoolHandBrake or the headlight flags.
 * Update and OnGUI then turn those fields into sprites, Rigidbody sleep, sounds and the
 * forward/reverse button. Start must run first because it caches the dashboard Image components,
 * and progress is saved as PlayerPrefs unlock keys chosen by scene build index.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;
// Level Controlling Script
public class GameController : MonoBehaviour
{
	/// <summary>
	/// Dialog panels and the pause button that Update and the handlers show or hide. They are used
	/// without null checks, so each must be assigned in the Inspector.
	/// </summary>
	public GameObject PauseDialogue;
	public GameObject LevelCompleteDialogue;
	public GameObject LevelFailDialogue;
	public GameObject PauseBtn;
	public GameObject RewindDialogue;
	public GameObject RewardAdDialogue;
	// UI Elements
	bool isPause;
	/// <summary>
	/// Latched by Update as soon as a counted mission-completed flag is seen. Nothing here sets it
	/// back to false, so for the rest of the scene it stops the countdown and hides the OnGUI
	/// controls.
	/// </summary>
	bool LevelClear;
	/// <summary>
	/// One-shot guards. The completion side effects run only on the first cleared frame, and
	/// GameoverAd does the same for the first final-failure frame.
	/// </summary>
	bool LevelClearAD=true;
	bool GameoverAd=true;
	/// <summary>
	/// This controller's final fail state, separate from PlayerCheck.MissionFailed, which only
	/// starts the rewind offer. It is set by the timer reaching zero, by LevelFailDelay and by
	/// ShowAd when no ad is ready.
	/// </summary>
	bool MissionFailed;
	//vedio rewind check
	public Rigidbody myRigidBus;
	//------------------------------ Indication Mobile Buttons
	public static int MobileControlCounter;
	/// <summary>
	/// OnGUI draws the gear button with customStyles[1] and customStyles[2], so this skin needs at
	/// least three custom styles.
	/// </summary>
	public GUISkin guiSkin;
	// Indication Stuffs
	public GameObject RightIndicationLightsObj;
	public GameObject LeftIndicationLightsObj;	
	private bool BoolRightIndicationLights;
	private bool BoolLeftIndicationLights;
	private bool BoolDoubleIndicationLights;
	/// <summary>
	/// The TEMP flags are the ones the indicator buttons toggle. Right and left clear each other,
	/// and the double button clears both singles before toggling itself.
	/// </summary>
	private bool BoolTEMPRightIndicationLights;
	private bool BoolTEMPLeftIndicationLights;
	private bool BoolTEMP_DOUBLEIndicationLights;
	/// <summary>
	/// Update calls Sleep on this body every frame while the hand brake is on and WakeUp every
	/// frame while it is off.
	/// </summary>
	public  Rigidbody MyRigidBusForHandBrake;
	// Indication Stuffs
	private Image imageLeftIndicator;
	private Image imageRightIndicator;
	public Sprite myFirstLeftImage;
	public Sprite mySecondLeftImage;
	//--
	public Sprite FirstRightImage;
	public Sprite SecondRightImage;
	//--
	//-------------Head Lights
	private Image imageHeadLightsSwitch;
	public Sprite HeadLightsOffImage;
	public Sprite HeadLightsDimImage;
	public Sprite HeadLightsFullImage;
	private bool BoolHeadLightsOff;
	private bool BoolHeadLightsDim;
	private bool BoolHeadLightsFull;
	/// <summary>
	/// Headlight step counter. BtnHeadLights increments it before testing it, and it wraps to 0
	/// after reaching 3.
	/// </summary>
	private int   Check3OptionsForHeadLights;
	/// <summary>
	/// Static copy of the step chosen by the last headlight press (1, 2 or 3) for other scripts to
	/// read. Start sets it to 1.
	/// </summary>
	public static int IntHeadLights;
	//-------------Head Lights
	//-------------Engine Switch
	private bool BoolEngineSwitch;
	private Image imageEngineSwitchOnOff;
	public Sprite EngineSwitchOffImage;
	public Sprite EngineSwitchOnImage;
	//-------------Engine Switch
	//-------------HandBrake
	private bool BoolHandBrake;
	private Image imageHandBrakeInActivActive;
	public Sprite HandBrakeInActiveImage;
	public Sprite HandBrakeActive;
	//-------------HandBrake
	//-------------------Sounds
	private float EngineSwitchTimer;
	public AudioClip HornSound;
	public AudioClip EngineSwitchSound;
	/// <summary>
	/// Start replaces whatever is assigned here with the AudioSource on this GameObject.
	/// </summary>
	public AudioSource reverseGearBeepSound;
	//-------------------Sounds
	// ----------- Reverse Lights
	private Image imageReverseLightsOffOn;
	public Sprite ReverseLightsOffImage;
	public Sprite ReverseLightsOnImage;	
	/// <summary>
	/// True while reverse is selected through the OnGUI button. Update then blinks the
	/// reverse-light icon, and ReverseLightsBool holds the current blink phase.
	/// </summary>
	private bool ReverseLightsOnOffBool;
	private bool ReverseLightsBool;
	/// <summary>
	/// Set true when the OnGUI button selects reverse and false when it selects forward. Start
	/// clears it.
	/// </summary>
	public bool BoolReverseCamera;
	private float timerForReverseLight;
	// ----------- Reverse Lights	
	private RCCCarControllerV2 objBusSpeedReducing = new RCCCarControllerV2();
	//------------------------------ Mobile Buttons
	public Text TimeShow;
	/// <summary>
	/// Remaining level time in seconds, taken from the Inspector. It counts down only while the
	/// scene's paired dashboard flag is set and the level is not cleared.
	/// </summary>
	public float timer;
	private int minutes;
	private int seconds;
	private int fraction;
	
	
	
	/// <summary>
	/// Tracks whether the level selection menu is open. btnLevels toggles it.
	/// </summary>
	bool    BoolLevelSelection;
	public GameObject GOBLevelSelectionMenu;
	
	int    intGasButton;
	/// <summary>
	/// Game ID passed to Advertisement.Initialize in Start.
	/// </summary>
	[SerializeField]
	public string UnitynewAdid = "YOUR_UNITY_ADS_GAME_ID";
	/// <summary>
	/// Seconds of scaled time that the rewind offer has been open during the current PlayerCheck
	/// failure. When it passes 4 the failure becomes final, and btnRewind resets it.
	/// </summary>
	float SaveTimer =0f;
	/// <summary>
	/// Number of rewinds used, capped at 5 by StopRewinding. From 0 to 4 a failure offers the
	/// rewind dialog; at 5 it offers the reward ad, whose finished result resets this to 0.
	/// </summary>
	int   IntRewardVideo=0;
	
	//---------------------------------------
	public GameObject PnlMsgSneakyTrafficMode;
	public GameObject PnlMsgRevChllngrAndCrazyTowingMode;
	//---------------------------------------
	
	public bool PropMissionFailed
	{
		get
		{
			return MissionFailed;
		}
		set
		{
			MissionFailed = value;
		}
	}
	/// <summary>
	/// Sets up the scene before the first Update: hides the mode panels, restores time and audio,
	/// starts Unity Ads, and caches the dashboard Images by GameObject name. GameObject.Find
	/// returns null when a name is absent, so ButtonLeftIndication, ButtonRightIndication,
	/// HeadLights, ButtonHandBrake and ReverseLights must exist or the sprite assignment after each
	/// lookup throws.
	/// </summary>
	void Start()
	{
		//--------------------------------------
		if(PnlMsgRevChllngrAndCrazyTowingMode!=null)
		{
			PnlMsgRevChllngrAndCrazyTowingMode.SetActive(false);
		}
		if(PnlMsgSneakyTrafficMode!=null)
		{
			PnlMsgSneakyTrafficMode.SetActive(false);
		}
		//--------------------------------------
		Handheld.StopActivityIndicator();
		// Time.timeScale is global and survives scene loads, so a pause left at 0 is cleared here.
		Time.timeScale=1;
		
		Advertisement.Initialize (UnitynewAdid, false);
		
		BoolReverseCamera=false;
		IntRewardVideo=0;
		AudioListener.pause=false;
		BoolLevelSelection=false;
		
		if(GOBLevelSelectionMenu!=null)
		{
			GOBLevelSelectionMenu.SetActive(false);
		}
		minutes=0;
		seconds=0;
		fraction=0;
		
		// ------------------------------ Initializations
		// Specifying Mode
		MobileControlCounter =1;//Buttons;
		// ------------------------------
		// Indication Lights
		BoolRightIndicationLights=false;
		BoolTEMPRightIndicationLights=false;
		BoolTEMP_DOUBLEIndicationLights=false;
		BoolLeftIndicationLights=false;
		BoolTEMPLeftIndicationLights=false;
		
		imageLeftIndicator = GameObject.Find("ButtonLeftIndication").GetComponent<Image>();
		imageLeftIndicator.sprite = myFirstLeftImage;
		imageRightIndicator = GameObject.Find("ButtonRightIndication").GetComponent<Image>();
		imageLeftIndicator.sprite = myFirstLeftImage;
		// Indication Lights
		//--------------------------------------
		// Head Lights
		imageHeadLightsSwitch = GameObject.Find("HeadLights").GetComponent<Image>();
		imageHeadLightsSwitch.sprite = HeadLightsOffImage;
		BoolHeadLightsOff=false;
		BoolHeadLightsDim=false;
		BoolHeadLightsFull=false;
		// Starts the headlight cycle at step 1 with the off sprite. All three flags are false, so
		// Update keeps this sprite until the first press.
		Check3OptionsForHeadLights=1;
		IntHeadLights=1;
		// Head Lights
		//--------------------------------------
		// HandBrake
		
		
		BoolHandBrake=false;
		imageHandBrakeInActivActive = GameObject.Find("ButtonHandBrake").GetComponent<Image>();
		imageHandBrakeInActivActive.sprite = HandBrakeInActiveImage;
		// HandBrake
		//----------------------------------------
		// Reverse Gear Beep
		reverseGearBeepSound = GetComponent<AudioSource>();
		reverseGearBeepSound.Stop();
		// Reverse Gear Beep
		
		// ----------- Reverse Lights
		imageReverseLightsOffOn = GameObject.Find("ReverseLights").GetComponent<Image>();
		imageReverseLightsOffOn.sprite = ReverseLightsOffImage;	
		ReverseLightsOnOffBool=false;
		ReverseLightsBool=false;
		timerForReverseLight = 0;
		// ----------- Reverse Lights
	}
	// Update is called once per frame
	void Update()
	{
		// Each scene index is paired with one level script whose BoolDashBoardGear flag gates the
		// countdown, and while that flag is set the other scripts' flags are cleared. For example,
		// in scene 2 the timer runs only while Level1.BoolDashBoardGear is true, losing
		// Time.deltaTime per frame until the level clears.
		if(Application.loadedLevel==2 && Level1.BoolDashBoardGear==true)
		{
			BusDoorsAnimation.BoolDashBoardGear=false;
			Level2.BoolDashBoardGear=false; 
			Level3.BoolDashBoardGear=false;
			Level4.BoolDashBoardGear=false;
			Level5.BoolDashBoardGear=false;
			Level6.BoolDashBoardGear=false;
			// Level 4 DashBoard Showing Time and Distance
			if (LevelClear == false)
			{
				timer -= Time.deltaTime;
			}
		}
		if(Application.loadedLevel==3 && Level3.BoolDashBoardGear==true)
		{
			BusDoorsAnimation.BoolDashBoardGear=false;
			Level1.BoolDashBoardGear=false;
			Level2.BoolDashBoardGear=false;
			Level4.BoolDashBoardGear=false;
			Level5.BoolDashBoardGear=false;
			Level6.BoolDashBoardGear=false;
			// Level 4 DashBoard Showing Time and Distance
			if (LevelClear ==  false)
			{
				timer -= Time.deltaTime;
			}	
		}
		if(Application.loadedLevel==4 && Level4.BoolDashBoardGear==true)
		{
			BusDoorsAnimation.BoolDashBoardGear=false;
			Level2.BoolDashBoardGear=false; 
			Level3.BoolDashBoardGear=false;
			Level1.BoolDashBoardGear=false;
			Level5.BoolDashBoardGear=false;
			Level6.BoolDashBoardGear=false; 
			// Level 4 DashBoard Showing Time and Distance
			if (LevelClear ==  false)
			{
				timer -= Time.deltaTime;
			}	
		}
		// The pairings here follow the code, not the index order: scene 5 uses Level6, scenes 6
		// and 7 use Level5, scene 8 uses Level1 and scene 9 uses Level2.
		if(Application.loadedLevel==5 && Level6.BoolDashBoardGear==true)
		{
			BusDoorsAnimation.BoolDashBoardGear=false;
			Level2.BoolDashBoardGear=false; 
			Level3.BoolDashBoardGear=false;
			Level1.BoolDashBoardGear=false;
			Level4.BoolDashBoardGear=false;
			Level5.BoolDashBoardGear=false;
			// Level 6 DashBoard Showing Time and Distance
			
			if (LevelClear ==  false)
			{
				timer -= Time.deltaTime;
			}	
		}
		if(Application.loadedLevel==6 && Level5.BoolDashBoardGear==true)
		{
			BusDoorsAnimation.BoolDashBoardGear=false;
			Level2.BoolDashBoardGear=false; 
			Level3.BoolDashBoardGear=false;
			Level1.BoolDashBoardGear=false;
			Level4.BoolDashBoardGear=false;
			Level6.BoolDashBoardGear=false; 
			// Level 5 DashBoard Showing Time and Distance
			if (LevelClear ==  false)
			{
				timer -= Time.deltaTime;
			}
		}
		if(Application.loadedLevel==7 && Level5.BoolDashBoardGear==true)
		{
			BusDoorsAnimation.BoolDashBoardGear=false;
			Level6.BoolDashBoardGear=false;	
			Level3.BoolDashBoardGear=false;
			Level4.BoolDashBoardGear=false; 
			Level2.BoolDashBoardGear=false;
			Level1.BoolDashBoardGear=false;
			// Level 6 DashBoard Showing Time and Distance
			if (LevelClear ==  false)
			{
				timer -= Time.deltaTime;
			}	
		}
		
		if(Application.loadedLevel==8 && Level1.BoolDashBoardGear==true)
		{
			BusDoorsAnimation.BoolDashBoardGear=false;
			Level2.BoolDashBoardGear=false; 
			Level3.BoolDashBoardGear=false;
			Level4.BoolDashBoardGear=false;
			Level5.BoolDashBoardGear=false;
			Level6.BoolDashBoardGear=false;
			// Level 4 DashBoard Showing Time and Distance
			if (LevelClear == false)
			{
				timer -= Time.deltaTime;
			}
		}
		if(Application.loadedLevel==9 && Level2.BoolDashBoardGear==true)
		{
			BusDoorsAnimation.BoolDashBoardGear=false;
			Level1.BoolDashBoardGear=false;
			Level3.BoolDashBoardGear=false;
			Level4.BoolDashBoardGear=false;
			Level5.BoolDashBoardGear=false;
			Level6.BoolDashBoardGear=false;
			// Level 4 DashBoard Showing Time and Distance
			if (LevelClear ==  false)
			{
				timer -= Time.deltaTime;
			}	
		}
		// Scenes 10 and 11 share Level2's flag, scene 12 uses BusDoorsAnimation's, and scenes 13
		// to 22 all use LevelToChainPassenger's.
		if(Application.loadedLevel==10 || Application.loadedLevel==11)
		{
			if(Level2.BoolDashBoardGear==true)
			{
				BusDoorsAnimation.BoolDashBoardGear=false;
				Level1.BoolDashBoardGear=false;
				Level3.BoolDashBoardGear=false;
				Level4.BoolDashBoardGear=false;
				Level5.BoolDashBoardGear=false;
				Level6.BoolDashBoardGear=false;
				// Level 4 DashBoard Showing Time and Distance
				if (LevelClear ==  false)
				{
					timer -= Time.deltaTime;
				}	
			}
		}
		if(Application.loadedLevel==12)
		{
			if(BusDoorsAnimation.BoolDashBoardGear==true)
			{
				Level2.BoolDashBoardGear=false;
				Level1.BoolDashBoardGear=false;
				Level3.BoolDashBoardGear=false;
				Level4.BoolDashBoardGear=false;
				Level5.BoolDashBoardGear=false;
				Level6.BoolDashBoardGear=false;
				// Level 4 DashBoard Showing Time and Distance
				if (LevelClear ==  false)
				{
					timer -= Time.deltaTime;
				}	
			}
		}
		if(Application.loadedLevel==13)
		{
			if(LevelToChainPassenger.BoolDashBoardGear==true)
			{
				BusDoorsAnimation.BoolDashBoardGear=false;
				Level2.BoolDashBoardGear=false;
				Level1.BoolDashBoardGear=false;
				Level3.BoolDashBoardGear=false;
				Level4.BoolDashBoardGear=false;
				Level5.BoolDashBoardGear=false;
				Level6.BoolDashBoardGear=false;
				// Level 4 DashBoard Showing Time and Distance
				if (LevelClear ==  false)
				{
					timer -= Time.deltaTime;
				}	
			}
		}
		
		if(Application.loadedLevel==14)
		{
			if(LevelToChainPassenger.BoolDashBoardGear==true)
			{
				BusDoorsAnimation.BoolDashBoardGear=false;
				Level2.BoolDashBoardGear=false;
				Level1.BoolDashBoardGear=false;
				Level3.BoolDashBoardGear=false;
				Level4.BoolDashBoardGear=false;
				Level5.BoolDashBoardGear=false;
				Level6.BoolDashBoardGear=false;
				// Level 4 DashBoard Showing Time and Distance
				if (LevelClear ==  false)
				{
					timer -= Time.deltaTime;
				}	
			}
		}
		
		if(Application.loadedLevel==15)
		{
			if(LevelToChainPassenger.BoolDashBoardGear==true)
			{
				BusDoorsAnimation.BoolDashBoardGear=false;
				Level2.BoolDashBoardGear=false;
				Level1.BoolDashBoardGear=false;
				Level3.BoolDashBoardGear=false;
				Level4.BoolDashBoardGear=false;
				Level5.BoolDashBoardGear=false;
				Level6.BoolDashBoardGear=false;
				// Level 4 DashBoard Showing Time and Distance
				if (LevelClear ==  false)
				{
					timer -= Time.deltaTime;
				}	
			}
		}
		
		
		if(Application.loadedLevel==16)
		{
			if(LevelToChainPassenger.BoolDashBoardGear==true)
			{
				BusDoorsAnimation.BoolDashBoardGear=false;
				Level2.BoolDashBoardGear=false;
				Level1.BoolDashBoardGear=false;
				Level3.BoolDashBoardGear=false;
				Level4.BoolDashBoardGear=false;
				Level5.BoolDashBoardGear=false;
				Level6.BoolDashBoardGear=false;
				// Level 4 DashBoard Showing Time and Distance
				if (LevelClear ==  false)
				{
					timer -= Time.deltaTime;
				}	
			}
		}
		
		if(Application.loadedLevel==17)
		{
			if(LevelToChainPassenger.BoolDashBoardGear==true)
			{
				BusDoorsAnimation.BoolDashBoardGear=false;
				Level2.BoolDashBoardGear=false;
				Level1.BoolDashBoardGear=false;
				Level3.BoolDashBoardGear=false;
				Level4.BoolDashBoardGear=false;
				Level5.BoolDashBoardGear=false;
				Level6.BoolDashBoardGear=false;
				// Level 4 DashBoard Showing Time and Distance
				if (LevelClear ==  false)
				{
					timer -= Time.deltaTime;
				}	
			}
		}
		
		if(Application.loadedLevel==18)
		{
			if(LevelToChainPassenger.BoolDashBoardGear==true)
			{
				BusDoorsAnimation.BoolDashBoardGear=false;
				Level2.BoolDashBoardGear=false;
				Level1.BoolDashBoardGear=false;
				Level3.BoolDashBoardGear=false;
				Level4.BoolDashBoardGear=false;
				Level5.BoolDashBoardGear=false;
				Level6.BoolDashBoardGear=false;
				// Level 4 DashBoard Showing Time and Distance
				if (LevelClear ==  false)
				{
					timer -= Time.deltaTime;
				}	
			}
		}
		
		if(Application.loadedLevel==19)
		{
			if(LevelToChainPassenger.BoolDashBoardGear==true)
			{
				BusDoorsAnimation.BoolDashBoardGear=false;
				Level2.BoolDashBoardGear=false;
				Level1.BoolDashBoardGear=false;
				Level3.BoolDashBoardGear=false;
				Level4.BoolDashBoardGear=false;
				Level5.BoolDashBoardGear=false;
				Level6.BoolDashBoardGear=false;
				// Level 4 DashBoard Showing Time and Distance
				if (LevelClear ==  false)
				{
					timer -= Time.deltaTime;
				}	
			}
		}
		
		if(Application.loadedLevel==20)
		{
			if(LevelToChainPassenger.BoolDashBoardGear==true)
			{
				BusDoorsAnimation.BoolDashBoardGear=false;
				Level2.BoolDashBoardGear=false;
				Level1.BoolDashBoardGear=false;
				Level3.BoolDashBoardGear=false;
				Level4.BoolDashBoardGear=false;
				Level5.BoolDashBoardGear=false;
				Level6.BoolDashBoardGear=false;
				// Level 4 DashBoard Showing Time and Distance
				if (LevelClear ==  false)
				{
					timer -= Time.deltaTime;
				}	
			}
		}
		if(Application.loadedLevel==21)
		{
			if(LevelToChainPassenger.BoolDashBoardGear==true)
			{
				BusDoorsAnimation.BoolDashBoardGear=false;
				Level2.BoolDashBoardGear=false;
				Level1.BoolDashBoardGear=false;
				Level3.BoolDashBoardGear=false;
				Level4.BoolDashBoardGear=false;
				Level5.BoolDashBoardGear=false;
				Level6.BoolDashBoardGear=false;
				// Level 4 DashBoard Showing Time and Distance
				if (LevelClear ==  false)
				{
					timer -= Time.deltaTime;
				}	
			}
		}
		
		if(Application.loadedLevel==22)
		{
			if(LevelToChainPassenger.BoolDashBoardGear==true)
			{
				BusDoorsAnimation.BoolDashBoardGear=false;
				Level2.BoolDashBoardGear=false;
				Level1.BoolDashBoardGear=false;
				Level3.BoolDashBoardGear=false;
				Level4.BoolDashBoardGear=false;
				Level5.BoolDashBoardGear=false;
				Level6.BoolDashBoardGear=false;
				// Level 4 DashBoard Showing Time and Distance
				if (LevelClear ==  false)
				{
					timer -= Time.deltaTime;
				}	
			}
		}
		
		
		// Scene 1 never fails on time. Elsewhere the timer is clamped at 0 before it is shown, so
		// the display holds at 00:00:00 after failure.
		if(Application.loadedLevel !=1)
		{
			if(timer <= 0f)
			{
				MissionFailed = true;
				timer =0f;
			}
		}
		// Level 1 DashBoard Showing Time and Distance
		
		minutes = (int) timer / 60;
		seconds = (int) timer % 60;
		fraction = (int) (timer * 100) % 100 ;
		// Update the text.
		
		TimeShow.text = string.Format ("{0:00}:{1:00}:{2:00}",minutes,seconds,fraction);
		
		// Turns the text red at ten seconds or less. Nothing here sets the colour back, so it
		// stays red for the rest of the scene.
		if((minutes == 0) && (seconds<=10))
		{
			TimeShow.color=Color.red;
		}
		
		//-------------- For Rewind
		if(PlayerCheck.MissionFailed==true)
		{
			if ((IntRewardVideo>=0) && (IntRewardVideo <=4)) 
			{
				if (isPause==false) 
				{
					RewindDialogue.SetActive (true);
				}
				// SaveTimer uses scaled time, so it stands still while paused. After more than 4
				// seconds LevelFailDelay runs even if the dialog is still open.
				SaveTimer +=Time.deltaTime;
				if(SaveTimer>4f)
				{
					LevelFailDelay();
				}
			}
			else if (IntRewardVideo==5) 
			{
				// SaveTimer does not advance in this branch, so with every rewind used the failure
				// waits for the player's answer to the ad dialog.
				RewardAdDialogue.SetActive (true);
			}
			
			
		}
		//-------------- For Rewind
		if(Application.loadedLevel==1 || Application.loadedLevel==12 || Application.loadedLevel==13)
		{
			if(BusDoorsAnimation.MissionCompleted==true)
			{
				LevelClear=true;
			}
		}
		if(LevelToChainPassenger.MissionCompleted==true)
		{
			LevelClear=true;
		}
		if(Level1.MissionCompleted==true)
		{
			LevelClear=true;
		}
		if(Level2.MissionCompleted==true)
		{
			LevelClear=true;
		}
		if(Level3.MissionCompleted==true)
		{
			LevelClear=true;
		}
		if(Level4.MissionCompleted==true)
		{
			LevelClear=true;
		}
		if(Level5.MissionCompleted==true)
		{
			LevelClear=true;
		}
		if(Level6.MissionCompleted==true)
		{
			LevelClear=true;
		}
		
		
		// While a rewind is running, this hides the rewind dialog, resumes audio and clears the
		// PlayerCheck failure, so the offer block above stops until the next failure.
		if (RewindManager.RewindStarted == true)
		{
			RewindDialogue.SetActive(false);
			AudioListener.pause=false;
			PlayerCheck.MissionFailed = false;
			PauseBtn.SetActive(true);
			
		}
		
		//-------------------------------------------------------// Swithcing On/Off Head Lights
		if(BoolHeadLightsOff==true && BoolHeadLightsDim==false && BoolHeadLightsFull==false)
		{
			imageHeadLightsSwitch.sprite=HeadLightsOffImage;
		}
		else if(BoolHeadLightsOff==false && BoolHeadLightsDim==true && BoolHeadLightsFull==false)
		{
			imageHeadLightsSwitch.sprite=HeadLightsDimImage;
		}	
		else if(BoolHeadLightsOff==false && BoolHeadLightsDim==false && BoolHeadLightsFull==true)
		{
			imageHeadLightsSwitch.sprite=HeadLightsFullImage;
		}
		//-------------------------------------------------------// Swithcing On/Off Head Lights
		//-------------------------------------------------------// Hand Brake
		if(BoolHandBrake==true)
		{
			MyRigidBusForHandBrake.Sleep();
			imageHandBrakeInActivActive.sprite=HandBrakeActive;
		}
		else
		{
			MyRigidBusForHandBrake.WakeUp();
			imageHandBrakeInActivActive.sprite=HandBrakeInActiveImage;
		}
		//-------------------------------------------------------// Hand Brake
		//-------------------------------------------------------------------// Switching On/Off reverseGear sounds
		
		if(RCCCarControllerV2.FWD_REWBool==false)
		{
			reverseGearBeepSound.mute=false;
			reverseGearBeepSound.enabled = true;
			if(!reverseGearBeepSound.isPlaying)			
				reverseGearBeepSound.Play();	
		}
		else if(RCCCarControllerV2.FWD_REWBool==true)
		{
			reverseGearBeepSound.mute=true;
			reverseGearBeepSound.enabled = false;
			reverseGearBeepSound.Stop();
		}
		//-------------------------------------------------------------------// Switching On/Off reverseGear sounds
		//-------------------------------------------------------// Reverse Lights
		if(ReverseLightsOnOffBool==true)
		{
			timerForReverseLight +=Time.deltaTime;
			
			if(timerForReverseLight>0.17)
			{
				ReverseLightsBool =! ReverseLightsBool;
				if(ReverseLightsBool==true)
				{
					imageReverseLightsOffOn.sprite=ReverseLightsOnImage;
				}
				else
				{
					imageReverseLightsOffOn.sprite=ReverseLightsOffImage;
				}
				
				
				
				
				
				timerForReverseLight =0;
			}
			
			
		}
		else
		{
			imageReverseLightsOffOn.sprite=ReverseLightsOffImage;
		}
		
		//-------------------------------------------------------// Reverse Lights
		if (!isPause && MissionFailed == false && LevelClear==true)
		{
			LevelCompleteDialogue.SetActive(true);
			PauseBtn.SetActive(false);
			AudioListener.pause=true;
			if(LevelClearAD==true)
			{
				// UnityAd is set to 1 on clear, on final failure and on pause.
				PlayerPrefs.SetInt("UnityAd",1);
				// Display From Start
				LevelClearAD=false;
				BusDoorsAnimation.MissionCompleted=false;
				Level1.MissionCompleted=false;
				Level2.MissionCompleted=false;
				Level3.MissionCompleted=false;
				Level4.MissionCompleted=false;
				Level5.MissionCompleted=false;
				Level6.MissionCompleted=false;
				LevelToChainPassenger.MissionCompleted=false;
				NextLevelUnlocked();
			}
		}
		// The pause dialog is shown on every frame of the pause until Resume hides it, and only
		// while the level has not finally failed.
		if (MissionFailed == false && isPause == true)
		{
			PauseDialogue.SetActive(true);
			PauseBtn.SetActive(false);
		}
		// Final failure shows the fail dialog, pauses audio and hides the reward dialog. The
		// one-shot block also clears PlayerCheck.MissionFailed so the rewind offer cannot reopen.
		if (!isPause && MissionFailed==true)
		{
			LevelFailDialogue.SetActive(true);
			PauseBtn.SetActive(false);
			AudioListener.pause=true;
			RewardAdDialogue.SetActive(false);
			if(GameoverAd==true)
			{
				PlayerPrefs.SetInt("UnityAd",1);
				PlayerCheck.MissionFailed=false;
				GameoverAd=false;
			}
		}
	}
	
	/// <summary>
	/// Handler for the complete dialog's next button. It writes the same unlock keys for the
	/// current scene as NextLevelUnlocked already did, then returns to scene 0. After scenes 4 and
	/// 5 it first shows the mode-unlock panel and leaves the reset and scene change to
	/// InvokingOtherStuffAfterDisplayingActivationMsg three seconds later.
	/// </summary>
	public void Next()
	{
		// Scenes 1, 11, 12, 14, 16 and 22 match no branch here, so clearing them unlocks nothing.
		if(Application.loadedLevel==2) 
		{
			PlayerPrefs.SetInt("UnlockedLevel3",1);
			PlayerPrefs.SetInt ("UnlockedLevelCareer3", 1);
		}
		else if(Application.loadedLevel==3) 
		{
			PlayerPrefs.SetInt("UnlockedLevel4",1);
			PlayerPrefs.SetInt ("UnlockedLevelCareer4", 1);
		}
		else if(Application.loadedLevel==4) 
		{
			PlayerPrefs.SetInt("UnlockedLevelSneakyTraffcMd",1);
			PlayerPrefs.SetInt("UnlockedLevel5",1);
			PlayerPrefs.SetInt ("UnlockedLevelCareer5", 1);
		}
		else if(Application.loadedLevel==5)
		{
			PlayerPrefs.SetInt("UnlockedLevel6",1);
			PlayerPrefs.SetInt("UnlockedLevelRevrseChllngr&TowingMd",1);
			PlayerPrefs.SetInt("UnlockedLevel8",1);
			PlayerPrefs.SetInt ("UnlockedLevelCareer6", 1);
		}
		else if(Application.loadedLevel==6)
		{
			PlayerPrefs.SetInt("UnlockedLevel7",1);
			PlayerPrefs.SetInt ("UnlockedLevelCareer7", 1);
		}	
		else if(Application.loadedLevel==7) 
		{
			PlayerPrefs.SetInt("UnlockedLevel8",1);
		}
		else if(Application.loadedLevel==8)
		{
			PlayerPrefs.SetInt("UnlockedLevel9",1);
			PlayerPrefs.SetInt("UnlockedLevelReverse9",1);
		}
		else if(Application.loadedLevel==9) 
		{
			PlayerPrefs.SetInt("UnlockedLevel10",1);
			PlayerPrefs.SetInt("UnlockedLevelReverse10",1);
		}
		else if(Application.loadedLevel==10) 
		{
			PlayerPrefs.SetInt("UnlockedLevel11",1);
			PlayerPrefs.SetInt("UnlockedLevelReverse11",1);
		}
		else if(Application.loadedLevel==13)
		{
			PlayerPrefs.SetInt("UnlockedLevel2TowMode",1);
			PlayerPrefs.SetInt("UnlockedLevel2BusTowMode",1);
		}
		else if(Application.loadedLevel==15)
		{
			PlayerPrefs.SetInt("UnlockedLevel2TowBusRampMode",1);
		}		
		else if(Application.loadedLevel==17)
		{
			PlayerPrefs.SetInt("UnlockedLevel2RaceMode",1);
		}
		else if(Application.loadedLevel==18)
		{
			PlayerPrefs.SetInt("UnlockedLevel3RaceMode",1);
		}
		else if(Application.loadedLevel==19)
		{
			PlayerPrefs.SetInt("UnlockedLevel4RaceMode",1);
		}
		else if(Application.loadedLevel==20)
		{
			PlayerPrefs.SetInt("UnlockedLevel5RaceMode",1);
		}
		else if(Application.loadedLevel==21)
		{
			PlayerPrefs.SetInt("UnlockedLevel6RaceMode",1);
		}
		
		
		//--------------------------------------
		if(Application.loadedLevel==4)		// Sneaky Traffic Mode Activation Msg
		{
			if(PnlMsgSneakyTrafficMode!=null)
			{
				PnlMsgSneakyTrafficMode.SetActive(true);
				
				
			}
			// Invoke counts scaled time, so the three-second wait passes only while Time.timeScale
			// is above zero.
			Invoke("InvokingOtherStuffAfterDisplayingActivationMsg", 3);
		}
		else if (Application.loadedLevel==5)// Rev Chlngr And Cray Towing Mode Activation Msg
		{
			if(PnlMsgRevChllngrAndCrazyTowingMode!=null)
			{
				PnlMsgRevChllngrAndCrazyTowingMode.SetActive(true);			
			}
			Invoke("InvokingOtherStuffAfterDisplayingActivationMsg", 3);
		}
		//--------------------------------------
		else
		{
			Time.timeScale=1;
			if(Application.loadedLevel!=1)
			{
				// NextLevel is set to 1 for every scene except 1 before going back to scene 0.
				PlayerPrefs.SetInt("NextLevel",1);
			}
			Level1.MissionCompleted=false;
			Level2.MissionCompleted=false;
			Level3.MissionCompleted=false;
			Level4.MissionCompleted=false;
			Level5.MissionCompleted=false;
			Level6.MissionCompleted=false;
			LevelToChainPassenger.MissionCompleted=false;
			// Load only starts the spinner before LoadLevel switches to scene 0. Start in a scene
			// that has this controller stops the spinner again.
			StartCoroutine(Load());
			Application.LoadLevel(0);
		}
	}
	
	
	/// <summary>
	/// Saves the unlock keys for the current scene index to PlayerPrefs. Update calls it once when
	/// the level clears. Writing 1 again is idempotent, so a later call to Next leaves the stored
	/// values unchanged.
	/// </summary>
	public void NextLevelUnlocked()
	{
		
		if(Application.loadedLevel==2) 
		{
			PlayerPrefs.SetInt("UnlockedLevel3",1);
			PlayerPrefs.SetInt ("UnlockedLevelCareer3", 1);
		}
		else if(Application.loadedLevel==3) 
		{
			PlayerPrefs.SetInt("UnlockedLevel4",1);
			PlayerPrefs.SetInt ("UnlockedLevelCareer4", 1);
		}
		else if(Application.loadedLevel==4) 
		{
			PlayerPrefs.SetInt("UnlockedLevelSneakyTraffcMd",1);
			PlayerPrefs.SetInt("UnlockedLevel5",1);
			PlayerPrefs.SetInt ("UnlockedLevelCareer5", 1);
		}
		else if(Application.loadedLevel==5)
		{
			PlayerPrefs.SetInt("UnlockedLevel6",1);
			PlayerPrefs.SetInt("UnlockedLevelRevrseChllngr&TowingMd",1);
			PlayerPrefs.SetInt("UnlockedLevel8",1);
			PlayerPrefs.SetInt ("UnlockedLevelCareer6", 1);
		}
		else if(Application.loadedLevel==6)
		{
			PlayerPrefs.SetInt("UnlockedLevel7",1);
			PlayerPrefs.SetInt ("UnlockedLevelCareer7", 1);
		}	
		else if(Application.loadedLevel==7) 
		{
			PlayerPrefs.SetInt("UnlockedLevel8",1);
		}
		else if(Application.loadedLevel==8)
		{
			PlayerPrefs.SetInt("UnlockedLevel9",1);
			PlayerPrefs.SetInt("UnlockedLevelReverse9",1);
		}
		else if(Application.loadedLevel==9) 
		{
			PlayerPrefs.SetInt("UnlockedLevel10",1);
			PlayerPrefs.SetInt("UnlockedLevelReverse10",1);
		}
		else if(Application.loadedLevel==10) 
		{
			PlayerPrefs.SetInt("UnlockedLevel11",1);
			PlayerPrefs.SetInt("UnlockedLevelReverse11",1);
		}
		else if(Application.loadedLevel==13)
		{
			PlayerPrefs.SetInt("UnlockedLevel2TowMode",1);
			PlayerPrefs.SetInt("UnlockedLevel2BusTowMode",1);
		}
		else if(Application.loadedLevel==15)
		{
			PlayerPrefs.SetInt("UnlockedLevel2TowBusRampMode",1);
		}
		
		else if(Application.loadedLevel==17)
		{
			PlayerPrefs.SetInt("UnlockedLevel2RaceMode",1);
		}
		else if(Application.loadedLevel==18)
		{
			PlayerPrefs.SetInt("UnlockedLevel3RaceMode",1);
		}
		else if(Application.loadedLevel==19)
		{
			PlayerPrefs.SetInt("UnlockedLevel4RaceMode",1);
		}
		else if(Application.loadedLevel==20)
		{
			PlayerPrefs.SetInt("UnlockedLevel5RaceMode",1);
		}
		else if(Application.loadedLevel==21)
		{
			PlayerPrefs.SetInt("UnlockedLevel6RaceMode",1);
		}
		
		
	}
	
	//--------------------------------------
	void InvokingOtherStuffAfterDisplayingActivationMsg()
	{
		
		// Runs three seconds after Next in scenes 4 and 5. It hides whichever mode panel is
		// showing, then does the same flag reset and return to scene 0 as Next's other branch.
		if(PnlMsgRevChllngrAndCrazyTowingMode!=null)
		{
			PnlMsgRevChllngrAndCrazyTowingMode.SetActive(false);			
		}
		
		if(PnlMsgSneakyTrafficMode!=null)
		{
			PnlMsgSneakyTrafficMode.SetActive(false);
		}
		
		Time.timeScale=1;
		if(Application.loadedLevel!=1)
		{
			PlayerPrefs.SetInt("NextLevel",1);
		}
		Level1.MissionCompleted=false;
		Level2.MissionCompleted=false;
		Level3.MissionCompleted=false;
		Level4.MissionCompleted=false;
		Level5.MissionCompleted=false;
		Level6.MissionCompleted=false;
		LevelToChainPassenger.MissionCompleted=false;
		StartCoroutine(Load());
		Application.LoadLevel(0);
		
	}
	/// <summary>
	/// Lets the player close the panel early. The Invoke scheduled by Next still runs and loads
	/// scene 0.
	/// </summary>
	public void BtnGotItSneakyTrafficModeActivationMsg()
	{	
		if(PnlMsgSneakyTrafficMode!=null)
		{
			PnlMsgSneakyTrafficMode.SetActive(false);
		}
	}
	/// <summary>
	/// Closes the reverse-challenger panel early, with the same rule: the pending Invoke still
	/// loads scene 0.
	/// </summary>
	public void BtnGotItRevChllngrAndCrazyTowingModeActivationMsg()
	{	
		if(PnlMsgRevChllngrAndCrazyTowingMode!=null)
		{
			PnlMsgRevChllngrAndCrazyTowingMode.SetActive(false);
		}
		
	}
	
	//-------------------------------------------
	public void RestartLevel()
	{
		// Restores time, which PauseClick may have set to 0, then reloads the current scene by
		// index. A fresh controller then runs Start.
		Time.timeScale=1;
		StartCoroutine(Load());
		Application.LoadLevel(Application.loadedLevel);
	}
	
	
	/// <summary>
	/// Reverses PauseClick by restoring time, the OnGUI controls, audio, the pause button and the
	/// dialog. Once isPause is false, Update can show the complete or fail dialog again.
	/// </summary>
	public void Resume()
	{
		Time.timeScale=1;
		MobileControlCounter=1;
		AudioListener.pause=false;
		PauseBtn.SetActive(true);
		PauseDialogue.SetActive(false);
		isPause = false;
	}
	
	/// <summary>
	/// Returns to scene 0 after restoring time and starting the spinner.
	/// </summary>
	public void MainMenu()
	{
		Time.timeScale=1;
		StartCoroutine(Load());
		Application.LoadLevel(0);
	}
	
	/// <summary>
	/// Freezes time, pauses audio and hides the rewind dialog. A MobileControlCounter of 0 also
	/// stops OnGUI from drawing, although OnGUI already returns early while isPause is set.
	/// </summary>
	public void PauseClick()
	{
		PauseBtn.SetActive(false);
		AudioListener.pause=true;
		PlayerPrefs.SetInt ("UnityAd",1);
		isPause = true;
		if (isPause==true)
		{
			RewindDialogue.SetActive(false);
		}
		MobileControlCounter=0;
		Time.timeScale=0f;
		
		
	}
	
	/// <summary>
	/// Draws the immediate-mode gear button at 84% of screen width and 48% of height, sized 15% by
	/// 15% of the screen. It is drawn only while the level is running, the controls are enabled and
	/// PlayerCheck reports no failure. Pressing it flips RCCCarControllerV2.FWD_REWBool together
	/// with the reverse-light and reverse-camera flags, and styles 1 and 2 show the gear the press
	/// will select.
	/// </summary>
	void OnGUI()
	{
		GUI.skin =guiSkin;
		if (MissionFailed || LevelClear || isPause)
		{
			return;
		}
		if (MobileControlCounter == 1)
		{
			// Scenes 1 and 12 to 22 draw the button without waiting for a dashboard flag. Clearing
			// the Level flags here also keeps the block below from drawing a second button in
			// those scenes.
			if(Application.loadedLevel==1 || Application.loadedLevel==12 || Application.loadedLevel==13 || Application.loadedLevel==14 || Application.loadedLevel==15 || Application.loadedLevel==16 || Application.loadedLevel==17 || Application.loadedLevel==18 || Application.loadedLevel==19 || Application.loadedLevel==20 || Application.loadedLevel==21 || Application.loadedLevel==22)
			{
				Level1.BoolDashBoardGear=false;
				Level2.BoolDashBoardGear=false;
				Level3.BoolDashBoardGear=false;
				Level4.BoolDashBoardGear=false;
				Level5.BoolDashBoardGear=false;
				Level6.BoolDashBoardGear=false;
				
				
				if(PlayerCheck.MissionFailed==false)
				{
					if (RCCCarControllerV2.FWD_REWBool == true )
					{
						if (GUI.Button (new Rect (Screen.width* 0.84f, Screen.height * 0.48f, Screen.width* 0.15f, Screen.height* 0.15f), string.Empty, guiSkin.customStyles [1]))
						{
							// FWD_REWBool is true in forward, so this press selects reverse,
							// enables the beep and starts the blink from a zero timer.
							RCCCarControllerV2.FWD_REWBool = false;
							reverseGearBeepSound.enabled = true;
							// ----------- Reverse Lights							
							ReverseLightsOnOffBool=true;	
							timerForReverseLight = 0;
							BoolReverseCamera=true;
							// ----------- Reverse Lights
						}
					}
					else if (RCCCarControllerV2.FWD_REWBool == false )
					{
						if (GUI.Button (new Rect (Screen.width*0.84f, Screen.height * 0.48f, Screen.width* 0.15f, Screen.height* 0.15f), string.Empty, guiSkin.customStyles [2]))
						{				
							RCCCarControllerV2.FWD_REWBool = true;
							
							// ----------- Reverse Lights							
							ReverseLightsOnOffBool=false;
							timerForReverseLight = 0;
							BoolReverseCamera=false;
							// ----------- Reverse Lights
						}
					}
				}
			}
			
			
			// Scenes 2 to 11 draw the button only once a level script raises its dashboard flag.
			// Each branch clears the flags after it, so at most one button is drawn per pass.
			if(Application.loadedLevel>1)
			{
				if(Level1.BoolDashBoardGear==true)
				{
					BusDoorsAnimation.BoolDashBoardGear=false;
					Level2.BoolDashBoardGear=false;
					Level3.BoolDashBoardGear=false;
					Level4.BoolDashBoardGear=false;
					Level5.BoolDashBoardGear=false;
					Level6.BoolDashBoardGear=false;
					if(PlayerCheck.MissionFailed==false)
					{
						if (RCCCarControllerV2.FWD_REWBool == true )
						{
							if (GUI.Button (new Rect (Screen.width* 0.84f, Screen.height * 0.48f, Screen.width* 0.15f, Screen.height* 0.15f), string.Empty, guiSkin.customStyles [1]))
							{
								RCCCarControllerV2.FWD_REWBool = false;
								reverseGearBeepSound.enabled = true;
								// ----------- Reverse Lights							
								ReverseLightsOnOffBool=true;
								timerForReverseLight = 0;
								BoolReverseCamera=true;
								// ----------- Reverse Lights
							}
						}
						else if (RCCCarControllerV2.FWD_REWBool == false )
						{
							if (GUI.Button (new Rect (Screen.width*0.84f, Screen.height * 0.48f, Screen.width* 0.15f, Screen.height* 0.15f), string.Empty, guiSkin.customStyles [2]))
							{			
								RCCCarControllerV2.FWD_REWBool = true;
								// ----------- Reverse Lights							
								ReverseLightsOnOffBool=false;
								timerForReverseLight = 0;
								BoolReverseCamera=false;
								// ----------- Reverse Lights
							}
						}
					}
				}
				if(Level2.BoolDashBoardGear==true)
				{
					BusDoorsAnimation.BoolDashBoardGear=false;
					Level1.BoolDashBoardGear=false;
					Level3.BoolDashBoardGear=false;
					Level4.BoolDashBoardGear=false;
					Level5.BoolDashBoardGear=false;
					Level6.BoolDashBoardGear=false;
					if(PlayerCheck.MissionFailed==false)
					{
						if (RCCCarControllerV2.FWD_REWBool == true )
						{
							if (GUI.Button (new Rect (Screen.width* 0.84f, Screen.height * 0.48f, Screen.width* 0.15f, Screen.height* 0.15f), string.Empty, guiSkin.customStyles [1]))
							{
								RCCCarControllerV2.FWD_REWBool = false;
								reverseGearBeepSound.enabled = true;
								// ----------- Reverse Lights							
								ReverseLightsOnOffBool=true;		
								timerForReverseLight = 0;
								BoolReverseCamera=true;
								// ----------- Reverse Lights
							}
						}
						else if (RCCCarControllerV2.FWD_REWBool == false )
						{
							if (GUI.Button (new Rect (Screen.width*0.84f, Screen.height * 0.48f, Screen.width* 0.15f, Screen.height* 0.15f), string.Empty, guiSkin.customStyles [2]))
							{				
								RCCCarControllerV2.FWD_REWBool = true;
								// ----------- Reverse Lights							
								ReverseLightsOnOffBool=false;
								timerForReverseLight = 0;
								BoolReverseCamera=false;
								// ----------- Reverse Lights
							}
						}
					}
				}	
				if(Level3.BoolDashBoardGear==true)
				{
					BusDoorsAnimation.BoolDashBoardGear=false;
					Level1.BoolDashBoardGear=false;
					Level2.BoolDashBoardGear=false;
					Level4.BoolDashBoardGear=false;
					Level5.BoolDashBoardGear=false;
					Level6.BoolDashBoardGear=false;
					if(PlayerCheck.MissionFailed==false)
					{
						if (RCCCarControllerV2.FWD_REWBool == true )
						{
							if (GUI.Button (new Rect (Screen.width* 0.84f, Screen.height * 0.48f, Screen.width* 0.15f, Screen.height* 0.15f), string.Empty, guiSkin.customStyles [1]))
							{
								RCCCarControllerV2.FWD_REWBool = false;
								reverseGearBeepSound.enabled = true;
								// ----------- Reverse Lights							
								ReverseLightsOnOffBool=true;	
								timerForReverseLight = 0;
								BoolReverseCamera=true;
								// ----------- Reverse Lights
							}
						}
						else if (RCCCarControllerV2.FWD_REWBool == false )
						{
							if (GUI.Button (new Rect (Screen.width*0.84f, Screen.height * 0.48f, Screen.width* 0.15f, Screen.height* 0.15f), string.Empty, guiSkin.customStyles [2]))
							{				
								RCCCarControllerV2.FWD_REWBool = true;
								// ----------- Reverse Lights							
								ReverseLightsOnOffBool=false;
								timerForReverseLight = 0;
								BoolReverseCamera=false;
								// ----------- Reverse Lights
							}
						}
					}
				}	
				if(Level4.BoolDashBoardGear==true)
				{
					BusDoorsAnimation.BoolDashBoardGear=false;
					Level1.BoolDashBoardGear=false;
					Level2.BoolDashBoardGear=false;
					Level3.BoolDashBoardGear=false;
					Level5.BoolDashBoardGear=false;
					Level6.BoolDashBoardGear=false;
					if(PlayerCheck.MissionFailed==false)
					{
						if (RCCCarControllerV2.FWD_REWBool == true )
						{
							if (GUI.Button (new Rect (Screen.width* 0.84f, Screen.height * 0.48f, Screen.width* 0.15f, Screen.height* 0.15f), string.Empty, guiSkin.customStyles [1]))
							{
								RCCCarControllerV2.FWD_REWBool = false;
								reverseGearBeepSound.enabled = true;
								// ----------- Reverse Lights							
								ReverseLightsOnOffBool=true;		
								timerForReverseLight = 0;	
								BoolReverseCamera=true;
								// ----------- Reverse Lights
							}
						}
						else if (RCCCarControllerV2.FWD_REWBool == false )
						{
							if (GUI.Button (new Rect (Screen.width*0.84f, Screen.height * 0.48f, Screen.width* 0.15f, Screen.height* 0.15f), string.Empty, guiSkin.customStyles [2]))
							{				
								RCCCarControllerV2.FWD_REWBool = true;
								// ----------- Reverse Lights							
								ReverseLightsOnOffBool=false;	
								timerForReverseLight = 0;	
								BoolReverseCamera=false;
								// ----------- Reverse Lights
							}
						}
					}
				}
				if(Level5.BoolDashBoardGear==true)
				{
					BusDoorsAnimation.BoolDashBoardGear=false;
					Level1.BoolDashBoardGear=false;
					Level2.BoolDashBoardGear=false;
					Level3.BoolDashBoardGear=false;
					Level4.BoolDashBoardGear=false;
					Level6.BoolDashBoardGear=false;
					if(PlayerCheck.MissionFailed==false)
					{
						if (RCCCarControllerV2.FWD_REWBool == true )
						{
							if (GUI.Button (new Rect (Screen.width* 0.84f, Screen.height * 0.48f, Screen.width* 0.15f, Screen.height* 0.15f), string.Empty, guiSkin.customStyles [1]))
							{
								RCCCarControllerV2.FWD_REWBool = false;
								reverseGearBeepSound.enabled = true;
								// ----------- Reverse Lights							
								ReverseLightsOnOffBool=true;		
								timerForReverseLight = 0;	
								BoolReverseCamera=true;
								// ----------- Reverse Lights
							}
						}
						else if (RCCCarControllerV2.FWD_REWBool == false )
						{
							if (GUI.Button (new Rect (Screen.width*0.84f, Screen.height * 0.48f, Screen.width* 0.15f, Screen.height* 0.15f), string.Empty, guiSkin.customStyles [2]))
							{				
								RCCCarControllerV2.FWD_REWBool = true;
								// ----------- Reverse Lights							
								ReverseLightsOnOffBool=false;		
								timerForReverseLight = 0;
								BoolReverseCamera=false;
								// ----------- Reverse Lights
							}
						}
					}
				}
				if(Level6.BoolDashBoardGear==true)
				{
					BusDoorsAnimation.BoolDashBoardGear=false;
					Level1.BoolDashBoardGear=false;
					Level2.BoolDashBoardGear=false;
					Level3.BoolDashBoardGear=false;
					Level4.BoolDashBoardGear=false;
					Level5.BoolDashBoardGear=false;
					
					if(PlayerCheck.MissionFailed==false)
					{
						if (RCCCarControllerV2.FWD_REWBool == true )
						{
							if (GUI.Button (new Rect (Screen.width* 0.84f, Screen.height * 0.48f, Screen.width* 0.15f, Screen.height* 0.15f), string.Empty, guiSkin.customStyles [1]))
							{
								RCCCarControllerV2.FWD_REWBool = false;
								reverseGearBeepSound.enabled = true;
								// ----------- Reverse Lights							
								ReverseLightsOnOffBool=true;		
								timerForReverseLight = 0;
								BoolReverseCamera=true;
								// ----------- Reverse Lights
							}
						}
						else if (RCCCarControllerV2.FWD_REWBool == false )
						{
							if (GUI.Button (new Rect (Screen.width*0.84f, Screen.height * 0.48f, Screen.width* 0.15f, Screen.height* 0.15f), string.Empty, guiSkin.customStyles [2]))
							{				
								RCCCarControllerV2.FWD_REWBool = true;
								// ----------- Reverse Lights							
								ReverseLightsOnOffBool=false;	
								timerForReverseLight = 0;	
								BoolReverseCamera=false;
								// ----------- Reverse Lights
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Cycles RCCCarControllerV2.ControlCounter through 1, 2 and 3. From 3 the increment gives 4,
	/// which wraps back to 1.
	/// </summary>
	public void btnControlChange()
	{
		RCCCarControllerV2.ControlCounter++;
		if(RCCCarControllerV2.ControlCounter >= 4)
		{
			RCCCarControllerV2.ControlCounter = 1;
		}
	}
	
	/// <summary>
	/// Clears the PlayerCheck failure and the 4-second countdown to final failure, then starts a
	/// rewind or ends the one in progress.
	/// </summary>
	public void btnRewind()
	{
		SaveTimer=0;
		PlayerCheck.MissionFailed=false;
		if (RewindManager.RewindStarted==false)
		{
			
			RewindManager.StartRewind();
			// A rewind started here stops by itself after 3 seconds of scaled time. Pressing again
			// during a rewind stops it at once, in place of the timed stop.
			Invoke("StopRewinding",3);
		}
		else 
		{
			CancelInvoke("StopRewinding");
			StopRewinding();
			
		}
		
	}
	
	void DelayPause()
	{
	}
	/// <summary>
	/// Counts one used rewind, capped at 5: 4 becomes 5, and 5 becomes 6 and is clamped back to 5.
	/// It then stops the rewind and, if nothing is frozen yet, freezes everything and schedules
	/// UnFreezingAll one second later.
	/// </summary>
	void StopRewinding ()
	{
		if(IntRewardVideo <=5)
		{
			IntRewardVideo++;
		}
		if(IntRewardVideo >5)
		{
			IntRewardVideo=5;
		}
		RewindManager.StopRewind();
		if (RewindManager.Freezed==false)
		{
			RewindManager.FreezeAll();
			Invoke ("UnFreezingAll" , 1);
		}
		
	}
	/// <summary>
	/// Runs one second after StopRewinding, and acts only if the scene is still frozen. It
	/// unfreezes everything and calls Sleep on myRigidBus.
	/// </summary>
	void UnFreezingAll ()
	{
		if(RewindManager.Freezed==true)
		{
			RewindManager.UnfreezeAll();
			myRigidBus.Sleep();
		}
	}
	
	// Indication Lights Buttons
	public void BtnRightIndicationLight()
	{
		// Toggles the right indicator. Turning it on turns the left one off, so the two singles
		// are never on together.
		if(BoolTEMPRightIndicationLights==false)
		{
			BoolTEMPRightIndicationLights=true;
			BoolTEMPLeftIndicationLights=false;	
			Debug.Log("Right Indication Turned On");
		}
		else
		{
			BoolTEMPRightIndicationLights=false;
			Debug.Log("Right Indication Turned Off");
		}
	}
	/// <summary>
	/// Mirror of the right button: turning the left indicator on turns the right one off.
	/// </summary>
	public void BtnLeftIndicationLight()
	{
		if(BoolTEMPLeftIndicationLights==false)
		{
			BoolTEMPLeftIndicationLights=true;
			BoolTEMPRightIndicationLights=false;	
			Debug.Log("Left Indication Turned On");
		}
		else
		{
			BoolTEMPLeftIndicationLights=false;
			Debug.Log("Left Indication Turned Off");
		}
	}
	/// <summary>
	/// Clears both single indicators before toggling the double flag, so after this call at most
	/// the double flag is set.
	/// </summary>
	public void BtnDoubleIndicationLights()
	{
		BoolTEMPLeftIndicationLights=false;
		BoolTEMPRightIndicationLights=false;
		if(BoolTEMP_DOUBLEIndicationLights==false)
		{
			BoolTEMP_DOUBLEIndicationLights=true;
			Debug.Log("Double Indications Turned On");
		}
		else
		{
			BoolTEMP_DOUBLEIndicationLights=false;
			Debug.Log("Double Indications Turned Off");
		}
	}
	/// <summary>
	/// Only flips the flag. Update applies the brake and the sprite on the next frame.
	/// </summary>
	public void BtnHandBrake()
	{
		if(BoolHandBrake==false)
		{
			BoolHandBrake=true;
			Debug.Log("Hand Brake Activated");
		}
		else
		{
			BoolHandBrake=false;
			Debug.Log("Hand Brake Inactive");
		}
	}
	public void BtnHeadLights()
	{
		// Presses starting from Start's value of 1 give step 2 (dim), then 3 (full, after which
		// the counter is reset to 0), then 1 (off), then 2 again. Each branch's else side, which
		// clears its own flag, runs only if the same step comes up twice in a row.
		Check3OptionsForHeadLights = Check3OptionsForHeadLights +1;
		if(Check3OptionsForHeadLights == 1)
		{
			Debug.Log(Check3OptionsForHeadLights);
			IntHeadLights=	Check3OptionsForHeadLights;
			if(BoolHeadLightsOff==false)
			{
				BoolHeadLightsOff=true;
				BoolHeadLightsDim=false;
				BoolHeadLightsFull=false;
				
				
			}
			else
			{
				BoolHeadLightsOff=false;
			}
		}
		else if(Check3OptionsForHeadLights == 2)
		{
			Debug.Log(Check3OptionsForHeadLights);
			IntHeadLights=	Check3OptionsForHeadLights;
			if(BoolHeadLightsDim==false)
			{
				BoolHeadLightsOff=false;
				BoolHeadLightsDim=true;
				BoolHeadLightsFull=false;
				
			}
			else
			{
				BoolHeadLightsDim=false;
			}
		}
		else if(Check3OptionsForHeadLights == 3)
		{
			Debug.Log(Check3OptionsForHeadLights);
			IntHeadLights=	Check3OptionsForHeadLights;
			if(BoolHeadLightsFull==false)
			{
				BoolHeadLightsOff=false;
				BoolHeadLightsDim=false;
				BoolHeadLightsFull=true;
			}
			else
			{
				BoolHeadLightsFull=false;
			}
		}
		// Resetting at 3 rather than 4 makes the next increment give 1, the off step, which closes
		// the three-step loop.
		if(Check3OptionsForHeadLights == 3)
		{
			Check3OptionsForHeadLights=0;
		}
		
	}
	/// <summary>
	/// Opens or closes the level selection menu on each press, and does nothing visible if no menu
	/// is assigned.
	/// </summary>
	public void btnLevels()
	{
		
		BoolLevelSelection=!BoolLevelSelection;
		
		if(BoolLevelSelection==true)
		{
			if(GOBLevelSelectionMenu!=null)
			{
				GOBLevelSelectionMenu.SetActive(true);
			}
		}
		else
		{
			if(GOBLevelSelectionMenu!=null)
			{
				GOBLevelSelectionMenu.SetActive(false);
			}
		}
		
		
		
		
	}
	
	/// <summary>
	/// These buttons load scenes by name, and a button's number does not match its scene name:
	/// btnLevel2 loads Level3, and btnLevel6 loads NewLevel2.
	/// </summary>
	public void btnLevel1()
	{
		Application.LoadLevel("Level1");
		
	}
	public void btnLevel2()
	{
		Application.LoadLevel("Level3");	
		
	}
	public void btnLevel3()
	{
		Application.LoadLevel("Level4");
	
	}
	public void btnLevel4()
	{
		Application.LoadLevel("Level5");
	}
	public void btnLevel5()
	{
		Application.LoadLevel("Level6");	
	}
	public void btnLevel6()
	{
		Application.LoadLevel("NewLevel2");
	}
	/// <summary>
	/// Shows the Android large inverted spinner and waits a single frame. The spinner keeps running
	/// after this coroutine ends and is stopped by StopActivityIndicator in Start.
	/// </summary>
	IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.InversedLarge); 
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0);
	}
	/// <summary>
	/// Makes a failure final. MissionFailed lets Update show the fail dialog, and clearing
	/// PlayerCheck's flag stops the rewind offer.
	/// </summary>
	void LevelFailDelay()
	{
		RewindDialogue.SetActive (false);
		MissionFailed = true;
		PlayerCheck.MissionFailed=false;
	}
	//Rewared Vedio code
	public void BtnYesRewardVideoDialogue()	{
		ShowAd("rewardedVideo");
	}
	/// <summary>
	/// Declining the ad fails the level at once and stores RewardAd as 0.
	/// </summary>
	public void BtnNoRewardVideoDialogue() 
	{
		RewardAdDialogue.SetActive (false);
		LevelFailDelay ();
		PlayerPrefs.SetInt ("RewardAd",0);
	}
	
	
	/// <summary>
	/// If the zone has no ad ready, the player gets no retry: the dialog closes, time resumes and
	/// the level fails.
	/// </summary>
	public void ShowAd(string zone = "rewardedVideo")
	{
		ShowOptions options = new ShowOptions();
		options.resultCallback = AdCallbackhandler;
		if (Advertisement.IsReady(zone))
		{
			Advertisement.Show(zone, options);
		}
		else
		{
			RewardAdDialogue.SetActive (false);
			Time.timeScale = 1;
			MissionFailed = true;
		}
	}
	
	/// <summary>
	/// Only a finished ad grants more rewinds. It resets IntRewardVideo to 0, so the next failures
	/// offer up to five rewinds again, and it reopens the rewind dialog unless paused. Skipped and
	/// failed results only log and leave the reward dialog as it is.
	/// </summary>
	void AdCallbackhandler (ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			Time.timeScale = 1;
			RewardAdDialogue.SetActive (false);
			if(isPause==false) 
			{
				RewindDialogue.SetActive (true);			
			}
			IntRewardVideo=0;
			break;
		case ShowResult.Skipped:
			Debug.Log ("Ad skipped. Son, I am dissapointed in you");
			break;
		case ShowResult.Failed:
			Debug.Log ("I swear this has never happened to me before");
			break;
		}
	}
	
	/// <summary>
	/// Stops time while an ad is showing, checking once per frame, and then restores the time scale
	/// that was in effect when it started.
	/// </summary>
	IEnumerator WaitForAd()
	{
		
		float currentTimeScale = Time.timeScale;
		Time.timeScale = 0f;
		yield return null;
		
		while (Advertisement.isShowing)
		{
			yield return null;
		}
		
		Time.timeScale = currentTimeScale;
	}
}
