/*
 * Swaps localized UI artwork between English and Chinese and restores the saved bus paint. Awake
 * makes sure a PlayerPrefs integer named "Chinese" exists (1 for Chinese, 0 for English). Start
 * caches the Image of each assigned object, puts the saved materials on the bus, then sets every
 * cached sprite and paired text object from that key. The two language button handlers rewrite the
 * key and refresh a subset of screens, while the MethodCall and MethodFor helpers re-read the key
 * and refresh one screen group each. Every UI reference is optional, so one component can serve
 * scenes that hold only some of these screens.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControllerLanguage : MonoBehaviour {

	/// <summary>
	/// Most localized graphics follow one pattern: a public GameObject set in the inspector, a
	/// private Image cached from it in Start, and an English/Chinese sprite pair picked by the
	/// saved key. The Image fields stay null until Start runs, so the refresh methods should not be
	/// called before it.
	/// </summary>
	private Image imagePlay, imageOptions, imageMore, imageShare;
	/// <summary>
	/// These four main-menu buttons are treated as a group. Start caches and swaps them only when
	/// all four are assigned, so leaving any one empty leaves all four on their inspector sprites.
	/// </summary>
	public GameObject gobjBtnPlay, gobjBtnOptions, gobjBtnMore, gobjBtnShare;
	public Sprite spriteImagePlayEnglish, spriteImagePlayChinese, spriteImageOptionsEnglish, spriteImageOptionsChinese, 
	spriteImageMoreEnglish, spriteImageMoreChinese, spriteImageShareEnglish, spriteImageShareChinese;
	/// <summary>
	/// Within this class this flag is only written, and Start sets it to false. Every language
	/// decision here reads the saved "Chinese" key instead.
	/// </summary>
	public bool BoolLanguageChinese = false;
	public GameObject gobjBtnGotItLevelSneakyTrafficMode;
	private Image imageBtnGotIt;
	/// <summary>
	/// This single pair serves two buttons: the level got-it button and the level 3 sneaky traffic
	/// message's got-it button both take these sprites.
	/// </summary>
	public Sprite spriteImgGotItEnglish, spriteImgGotItChinese;

	public GameObject gobjBtnGotItInL3ForSneakyTrafficMsg;
	private Image imageBtnGotItInL3ForSneakyTrafficMsg;

	/// <summary>
	/// The level 3 message is localized by changing the sprite on its own Image. The level 4 and
	/// level 6 messages below work differently: each language is a separate object that is switched
	/// on or off.
	/// </summary>
	public GameObject gobjTextSneakyTrffcModeMsg;
	private Image imgTextOnlyL3ForSneakyTrafficMsg;
	public Sprite spriteImgTextSneakyTrafficModeMsgEnglish, spriteImgTextSneakyTrffcModeMsgChinese;

	public GameObject gobjBtnGotItInL4ForReverseChllngrAndCrazyTowingMode;
	private Image imgBtnGotItInL4ForReverseAndCrazy;
	public Sprite spriteImgBtnGotItEnglishL4, spriteImgBtnGotItChineseL4;

	/// <summary>
	/// Paired text objects: the branch for the active language enables one object and disables the
	/// other, and only when both members of the pair are assigned.
	/// </summary>
	public GameObject gobjTextOnlyInL4ForReverseChllngrAndCrazyTowingModeEnglish, gobjTextOnlyInL4ForReverseChllngrAndCrazyTowingModeChinese;

	public GameObject gobjBtnGotItInL6ForAnimalsMsg;
	private Image imgBtnGotInL6ForAnimalsMsg;
	public Sprite spriteImgBtnGotInL6ForAnimalsMsgEnglish, spriteImgBtnGotInL6ForAnimalsMsgChinese;

	public GameObject gobjTextOnlyForAnimalsMsgEnglish, gobjTextOnlyForAnimalsMsgChinese;

	/// <summary>
	/// The tow mode message pairs are switched only in Start. No public method here toggles them
	/// later, so a language change while they are loaded takes effect on the next Start.
	/// </summary>
	public GameObject gobjTxtMsgOnlyInTowMode1English, gobjTxtMsgOnlyInTowMode1Chinese;

	public GameObject gobjTxtMsg2OnlyInTowMode1English, gobjTxtMsg2OnlyInTowMode1Chinese;

	public GameObject gobjTxtMsgOnlyInTowMode2EnglishForTowBus1, gobjTxtMsgOnlyInTowMode2ChineseForTowBus1;

	public GameObject gobjTxtMsgOnlyTowMode2EngForAnotherBusBrokenDown, gobjTxtMsgOnlyTowMode2ChineseForAnotherBusBrokenDown;

	public GameObject gobjTxtMsgOnlyTowMode2EngForTowSecondBus, gobjTxtMsgOnlyTowMode2ChineseForTowSecondBus;

	public GameObject gobjTxtMsgOnlyTowMode2EngForTowFirtBusAgain, gobjTxtMsgOnlyTowMode2ChineseForTowFirtBusAgain;

	public GameObject gobjTxtMsgOnlyTowMode2EngForGoAndFinishJob, gobjTxtMsgOnlyTowMode2ChineseForGoAndFinishJob;

	/// <summary>
	/// The rewind button sprite is set only in Start. Neither language button handler nor any
	/// helper refreshes it.
	/// </summary>
	public GameObject gobjBtnRewindForLanguageChange;
	private Image imgBtnRewindForLanguageChange;
	public Sprite spriteImgBtnRewindEnglish, spriteImgBtnRewindChinese;


	public GameObject gobjOptionsMenuBg;
	private Image imgOptionsMenuBg;
	public Sprite spriteImgOptionsMenuBgEng, spriteImgOptionsMenuBgChinese;

	public GameObject gobjBtnSteeringForLang;
	private Image imgBtnSteeringForLang;
	public Sprite spriteImgBtnSteeringEng, spriteImgBtnSteeringChinese;

	public GameObject gobjBtnTiltForLang;
	private Image imgBtnTiltForLang;
	public Sprite spriteImgBtnTiltEng, spriteImgBtnTiltChinese;

	public GameObject gobjBtnTouchForLang;
	private Image imgBtnTouchForLang;
	public Sprite spriteImgBtnTouchEng, spriteImgBtnTouchChinese;

	public GameObject gobjBtnFreeMode;
	private Image imgBtnFreeMode;
	public Sprite spriteImgEngBtnFreeMode, spriteImgChineseBtnFreeMode;

	public GameObject gobjBtnCareerMode;
	private Image imgBtnCareerMode;
	public Sprite spriteImgEngBtnCareerMode, spriteImgChineseBtnCareerMode;

	public GameObject gobjBtnSneakyTrafficMode;
	private Image imgBtnSneakyTrafficMode;
	public Sprite spriteImgEngBtnSneakyTrafficMode, spriteImgChineseBtnSneakyTrafficMode;

	public GameObject gobjBtnReverseChallengeMode;
	private Image imgBtnReverseChallengeMode;
	public Sprite spriteImgEngBtnReverseChallengeMode, spriteImgChineseBtnReverseChallengeMode;

	public GameObject gobjBtnCrazyTowingMode;
	private Image imgBtnCrazyTowingMode;
	public Sprite spriteImgEngBtnCrazyTowingMode, spriteImgChineseBtnCrazyTowingMode;

	public GameObject gobjBtnFreeModeDescView;
	private Image imgBtnFreeModeDescView;
	public Sprite spriteImgEngBtnFreeModeDescView, spriteImgChineseBtnFreeModeDescView;

	public GameObject gobjBtnCareerModeDescView;
	private Image imgBtnCareerModeDescView;
	public Sprite spriteImgEngBtnCareerModeDescView, spriteImgChineseBtnCareerModeDescView;

	public GameObject gobjBtnSneakyTrafficModeDescView;
	private Image imgBtnSneakyTrafficModeDescView;
	public Sprite spriteImgEngBtnSneakyTrafficModeDescView, spriteImgChineseBtnSneakyTrafficModeDescView;

	public GameObject gobjBtnReverseChallengeModeDescView;
	private Image imgBtnReverseChallengeModeDescView;
	public Sprite spriteImgEngBtnReverseChallengeModeDescView, spriteImgChineseBtnReverseChallengeModeDescView;

	public GameObject gobjBtnTowingModeDescView;
	private Image imgBtnTowingModeDescView;
	public Sprite spriteImgEngBtnTowingModeDescView, spriteImgChineseBtnTowingModeDescView;

	public GameObject gobjPnlBgPause;
	private Image imgPnlBgPause;
	public Sprite spriteImgEngPnlBgPause, spriteImgChinesePnlBgPause;

	public GameObject gobjBtnResume;
	private Image imgBtnResume;
	public Sprite spriteImgEngBtnResume, spriteImgChineseBtnResume;

	public GameObject gobjBtnRestart;
	private Image imgBtnRestart;
	public Sprite spriteImgEngBtnRestart, spriteImgChineseBtnRestart;

	public GameObject gobjBtnMainMenu;
	private Image imgBtnMainMenu;
	public Sprite spriteImgEngBtnMainMenu, spriteImgChineseBtnMainMenu;

	public GameObject gobjPnlBgFail;
	private Image imgPnlBgFail;
	public Sprite spriteImgEngPnlBgFail, spriteImgChinesePnlBgFail;

	public GameObject gobjBtnRestartFail;
	private Image imgBtnRestartFail;
	public Sprite spriteImgEngBtnRestartFail, spriteImgChineseBtnRestartFail;

	public GameObject gobjBtnMainMenuFail;
	private Image imgBtnMainMenuFail;
	public Sprite spriteImgEngBtnMainMenuFail, spriteImgChineseBtnMainMenuFail;

	public GameObject gobjPnlBgLvlComplete;
	private Image imgPnlBgLvlComplete;
	public Sprite spriteImgEngPnlBgLvlComplete, spriteImgChinesePnlBgLvlComplete;

	public GameObject gobjBtnNext;
	private Image imgBtnNext;
	public Sprite spriteImgEngBtnNext, spriteImgChineseBtnNext; // just for career mode

	public GameObject gobjBtnRestartLvlComplete;
	private Image imgBtnRestartLvlComplete;
	public Sprite spriteImgEngBtnRestartLvlComplete, spriteImgChineseBtnRestartLvlComplete;

	public GameObject gobjBtnMainMenuLvlComplete;
	private Image imgBtnMainMenuLvlComplete;
	public Sprite spriteImgEngBtnMainMenuLvlComplete, spriteImgChineseBtnMainMenuLvlComplete;

	public GameObject gobjPnlExitDialogue;
	private Image imgPnlExitDialogue;
	public Sprite spriteImgEngPnlExitDialogue, spriteImgChinesePnlExitDialogue;

	public GameObject gobjBtnYesExitDialogue;
	private Image imgBtnYesExitDialogue;
	public Sprite spriteImgEngBtnYesExitDialogue, spriteImgChineseBtnYesExitDialogue;

	public GameObject gobjBtnNoExitDialogue;
	private Image imgBtnNoExitDialogue;
	public Sprite spriteImgEngBtnNoExitDialogue, spriteImgChineseBtnNoExitDialogue;

	public GameObject gobjPnlRewardVideoDialogue;
	private Image imgPnlRewardVideoDialogue;
	public Sprite spriteImgEngPnlRewardVideoDialogue, spriteImgChinesePnlRewardVideoDialogue;

	public GameObject gobjBtnYesRewardVideoDialogue;
	private Image imgBtnYesRewardVideoDialogue;
	/// <summary>
	/// The second field of this pair is the Chinese sprite for the reward-video Yes button. Start
	/// assigns it to imgBtnYesRewardVideoDialogue under this name.
	/// </summary>
	public Sprite spriteImgEngBtnYesRewardVideoDialogue, spriteImgChineseBtnRewardVideoExitDialogue;

	public GameObject gobjBtnNoRewardVideoDialogue;
	private Image imgBtnNoRewardVideoDialogue;
	public Sprite spriteImgEngBtnNoRewardVideoDialogue, spriteImgChineseBtnNoRewardVideoDialogue;

	public GameObject gobjSelectLevelBgCareerLvls;
	private Image imgSelectLevelBgCareerLvls;
	public Sprite spriteImgEngSelectLevelBgCareerLvls, spriteImgChineseSelectLevelBgCareerLvls;

	public GameObject gobjSelectLevelBgReverseChallengeLvls;
	private Image imgSelectLevelBgReverseChallengeLvls;
	public Sprite spriteImgEngSelectLevelBgReverseChallengeLvls, spriteImgChineseSelectLevelBgReverseChallengeLvls;

	public GameObject gobjSelectLevelBgTowingLvls;
	private Image imgSelectLevelBgTowingLvls;
	public Sprite spriteImgEngSelectLevelBgTowingLvls, spriteImgChineseSelectLevelBgTowingLvls;

		//for bus body color

	public GameObject gobjPakBusMainBodyColorChange;
	/// <summary>
	/// Each array is the full material list for the bus body renderer, one entry per material slot
	/// in slot order. Only element 0 is checked before use, so an assigned array needs at least one
	/// element.
	/// </summary>
	public Material[] BusBodyBlue, BusBodyRed, BusBodyCoffee, BusBodyGreen;


	public GameObject gobjBusDoorRight;
	/// <summary>
	/// The right door has a single material per colour and is swapped separately from the body. It
	/// is optional; a missing door object or material skips only the door.
	/// </summary>
	public Material matBusDoorRightBlue, matBusDoorRightRed, matBusDoorRightCoffee, matBusDoorRightGreen;

	public GameObject gobjPnlBusColorSelection;
	private Image imgPnlBusColorSelection;
	public Sprite spriteImgEngPnlBusColorSelection, spriteImgChinesePnlBusColorSelection;


	//for TowRampMode

	public GameObject gobjPnlTowRampMode;
	private Image imgPnlTowRampMode;
	public Sprite spriteImgEngPnlTowRampMode, spriteImgChinesePnlTowRampMode;

	public GameObject gobjBtnTowRampMode;
	private Image imgBtnTowRampMode;
	public Sprite spriteImgEngBtnTowRampMode, spriteImgChineseBtnTowRampMode;

	//select levels

	public GameObject gobjPnlTowRampModeSelectLevels;
	private Image imgPnlTowRampModeSelectLevels;
	public Sprite spriteImgEngPnlTowRampModeSelectLevels, spriteImgChinesePnlTowRampModeSelectLevels;


	//for race mode btns.

	public GameObject gobjBtnRaceMode;
	private Image imgBtnRaceMode;
	public Sprite spriteImgEngBtnRaceMode, spriteImgChineseBtnRaceMode;



	public GameObject gobjBtnRaceModeDescriptional;
	private Image imgBtnRaceModeDescriptional;
	public Sprite spriteImgEngBtnRaceModeDescriptional, spriteImgChineseBtnRaceModeDescriptional;

	public GameObject gobjBtnRaceModeLevels;
	private Image imgBtnRaceModeLevels;
	public Sprite spriteImgEngBtnRaceModeLevels, spriteImgChineseBtnRaceModeLevels;

	public GameObject gobjBtnRaceModeEasy;
	private Image imgBtnRaceModeEasy;
	public Sprite spriteImgEngBtnRaceModeEasy, spriteImgChineseBtnRaceModeEasy;

	public GameObject gobjBtnRaceModeMedium;
	private Image imgBtnRaceModeMedium;
	public Sprite spriteImgEngBtnRaceModeMedium, spriteImgChineseBtnRaceModeMedium;

	public GameObject gobjBtnRaceModeHard;
	private Image imgBtnRaceModeHard;
	public Sprite spriteImgEngBtnRaceModeHard, spriteImgChineseBtnRaceModeHard;



	/// <summary>
	/// Static, so every instance shares it. Each Awake overwrites it with the device language.
	/// Nothing in this class reads it after that.
	/// </summary>
	public static SystemLanguage SL;

	/// <summary>
	/// Awake runs before Start, so Start always reads the "Chinese" key. The key is set from the
	/// device language only while none is saved, so a choice made with the language buttons lasts.
	/// </summary>
	void Awake () {
		// The device language is stored before the early return, so SL is current even on runs
		// that keep an already saved choice.
		SL = Application.systemLanguage;
		if (PlayerPrefs.HasKey ("Chinese"))
			return;

        // All three Chinese enum values count as Chinese. For example, ChineseTraditional stores
        // 1, while Japanese or English stores 0.
        if (SL == SystemLanguage.Chinese || SL == SystemLanguage.ChineseSimplified || SL == SystemLanguage.ChineseTraditional)
        {
            PlayerPrefs.SetInt("Chinese", 1);

        }
        else
        {
            PlayerPrefs.SetInt("Chinese", 0);
        }
	}
	// Use this for initialization
	void Start () {

		// Caching phase: each Image is looked up once, guarded by a null check on its own
		// GameObject. The sprite phase below repeats the same guards, so it only uses fields
		// filled here, provided each object actually carries an Image.
		if (gobjBtnRaceModeHard != null)
			imgBtnRaceModeHard = gobjBtnRaceModeHard.GetComponent<Image> ();
		if (gobjBtnRaceModeMedium != null)
			imgBtnRaceModeMedium = gobjBtnRaceModeMedium.GetComponent<Image> ();
		if (gobjBtnRaceModeEasy != null)
			imgBtnRaceModeEasy = gobjBtnRaceModeEasy.GetComponent<Image> ();
		if (gobjBtnRaceModeLevels != null)
			imgBtnRaceModeLevels = gobjBtnRaceModeLevels.GetComponent<Image> ();
		if (gobjBtnRaceModeDescriptional != null)
			imgBtnRaceModeDescriptional = gobjBtnRaceModeDescriptional.GetComponent<Image> ();
		if (gobjBtnRaceMode != null)
			imgBtnRaceMode = gobjBtnRaceMode.GetComponent<Image> ();
		if (gobjPnlTowRampModeSelectLevels != null)
			imgPnlTowRampModeSelectLevels = gobjPnlTowRampModeSelectLevels.GetComponent<Image> ();
		if (gobjBtnTowRampMode != null)
			imgBtnTowRampMode = gobjBtnTowRampMode.GetComponent<Image> ();
		if (gobjPnlTowRampMode != null)
			imgPnlTowRampMode = gobjPnlTowRampMode.GetComponent<Image> ();
		
        //busColor
        if (gobjPnlBusColorSelection != null)
            imgPnlBusColorSelection = gobjPnlBusColorSelection.GetComponent<Image>();

        // Restores the saved bus colour before any UI work. Nothing is applied when the body
        // object is unassigned, and the door is never touched on its own in that case.
        if (gobjPakBusMainBodyColorChange != null)
        {

            // The four colour keys are tested in the order Blue, Red, Coffee, Green, and the first
            // that equals 1 wins. For example, Blue=0, Red=1 gives red; if Blue and Red were both
            // 1, blue would win. The Btn*Color handlers write all four keys so that at most one is
            // 1.
            if (PlayerPrefs.GetInt("BusColorBlue") == 1)
            {
                // Element 0 serves as the sign that the colour's materials were assigned; a null
                // first slot leaves the body's current materials in place.
                if (BusBodyBlue[0] != null)
                {
                    // Assigning materials replaces the renderer's whole material list with this
                    // array, entry by entry in slot order.
                    gobjPakBusMainBodyColorChange.GetComponent<MeshRenderer>().materials = BusBodyBlue;
                }
                // The door is checked on its own, so a colour can repaint the body without a door
                // material, or the reverse.
                if (gobjBusDoorRight != null && matBusDoorRightBlue != null)
                {
                    gobjBusDoorRight.GetComponent<MeshRenderer>().material = matBusDoorRightBlue;
                }

            }
            else if (PlayerPrefs.GetInt("BusColorRed") == 1)
            {
                if (BusBodyRed[0] != null)
                {
                    gobjPakBusMainBodyColorChange.GetComponent<MeshRenderer>().materials = BusBodyRed;
                }
                if (gobjBusDoorRight != null && matBusDoorRightRed != null)
                {
                    gobjBusDoorRight.GetComponent<MeshRenderer>().material = matBusDoorRightRed;
                }

            }
            else if (PlayerPrefs.GetInt("BusColorCoffee") == 1)
            {
                if (BusBodyCoffee[0] != null)
                {
                    gobjPakBusMainBodyColorChange.GetComponent<MeshRenderer>().materials = BusBodyCoffee;
                }
                if (gobjBusDoorRight != null && matBusDoorRightCoffee != null)
                {
                    gobjBusDoorRight.GetComponent<MeshRenderer>().material = matBusDoorRightCoffee;
                }

            }
            else if (PlayerPrefs.GetInt("BusColorGreen") == 1)
            {
                if (BusBodyGreen[0] != null)
                {
                    gobjPakBusMainBodyColorChange.GetComponent<MeshRenderer>().materials = BusBodyGreen;
                }
                if (gobjBusDoorRight != null && matBusDoorRightGreen != null)
                {
                    gobjBusDoorRight.GetComponent<MeshRenderer>().material = matBusDoorRightGreen;
                }

            }
            else
            {
                // This is the fallback when no colour key is 1, such as on a first run, where
                // GetInt returns 0 for missing keys. Blue is applied but no key is written, so
                // later runs reach this branch again until a colour button is pressed.
                if (BusBodyBlue[0] != null)
                {
                    gobjPakBusMainBodyColorChange.GetComponent<MeshRenderer>().materials = BusBodyBlue;
                }
                if (gobjBusDoorRight != null && matBusDoorRightBlue != null)
                {
                    gobjBusDoorRight.GetComponent<MeshRenderer>().material = matBusDoorRightBlue;
                }

            }
        }

			
		// The select-level, dialogue, pause, fail, complete, mode and options Images below are
		// cached the same way. Each is independent, so any subset may be present in a scene.
		if (gobjSelectLevelBgTowingLvls != null)
			imgSelectLevelBgTowingLvls = gobjSelectLevelBgTowingLvls.GetComponent<Image> ();

		if (gobjSelectLevelBgReverseChallengeLvls != null)
			imgSelectLevelBgReverseChallengeLvls = gobjSelectLevelBgReverseChallengeLvls.GetComponent<Image> ();

		if (gobjSelectLevelBgCareerLvls != null)
			imgSelectLevelBgCareerLvls = gobjSelectLevelBgCareerLvls.GetComponent<Image> ();


		//reward video dialogue
		if (gobjBtnNoRewardVideoDialogue != null)
			imgBtnNoRewardVideoDialogue = gobjBtnNoRewardVideoDialogue.GetComponent<Image> ();

		if (gobjBtnYesRewardVideoDialogue != null)
			imgBtnYesRewardVideoDialogue = gobjBtnYesRewardVideoDialogue.GetComponent<Image> ();

		if (gobjPnlRewardVideoDialogue != null)
			imgPnlRewardVideoDialogue = gobjPnlRewardVideoDialogue.GetComponent<Image> ();


		//Exit application dialogue
		if (gobjBtnNoExitDialogue != null)
			imgBtnNoExitDialogue = gobjBtnNoExitDialogue.GetComponent<Image> ();

		if (gobjBtnYesExitDialogue != null)
			imgBtnYesExitDialogue = gobjBtnYesExitDialogue.GetComponent<Image> ();

		if (gobjPnlExitDialogue != null)
			imgPnlExitDialogue = gobjPnlExitDialogue.GetComponent<Image> ();

		//LvlCompletePopUp menu

		if (gobjBtnMainMenuLvlComplete != null)
			imgBtnMainMenuLvlComplete = gobjBtnMainMenuLvlComplete.GetComponent<Image> ();

		if (gobjBtnRestartLvlComplete != null)
			imgBtnRestartLvlComplete = gobjBtnRestartLvlComplete.GetComponent<Image> ();

		if (gobjBtnNext != null)
			imgBtnNext = gobjBtnNext.GetComponent<Image> ();

		if (gobjPnlBgLvlComplete != null)
			imgPnlBgLvlComplete = gobjPnlBgLvlComplete.GetComponent<Image> ();

		//fail still menu
		if (gobjBtnMainMenuFail != null)
			imgBtnMainMenuFail = gobjBtnMainMenuFail.GetComponent<Image> ();

		if (gobjBtnRestartFail != null)
			imgBtnRestartFail = gobjBtnRestartFail.GetComponent<Image> ();

		if (gobjPnlBgFail != null)
			imgPnlBgFail = gobjPnlBgFail.GetComponent<Image> ();


		//Pause Menu
		if (gobjBtnMainMenu != null)
			imgBtnMainMenu = gobjBtnMainMenu.GetComponent<Image> ();

		if (gobjBtnRestart != null)
			imgBtnRestart = gobjBtnRestart.GetComponent<Image> ();

		if (gobjBtnResume != null)
			imgBtnResume = gobjBtnResume.GetComponent<Image> ();

		if (gobjPnlBgPause != null)
			imgPnlBgPause = gobjPnlBgPause.GetComponent<Image> ();



		//modedesc-view
		if (gobjBtnTowingModeDescView != null)
			imgBtnTowingModeDescView = gobjBtnTowingModeDescView.GetComponent<Image> ();



		if (gobjBtnReverseChallengeModeDescView != null)
			imgBtnReverseChallengeModeDescView = gobjBtnReverseChallengeModeDescView.GetComponent<Image> ();



		if (gobjBtnSneakyTrafficModeDescView != null)
			imgBtnSneakyTrafficModeDescView = gobjBtnSneakyTrafficModeDescView.GetComponent<Image> ();


		if (gobjBtnCareerModeDescView != null)
			imgBtnCareerModeDescView = gobjBtnCareerModeDescView.GetComponent<Image> ();


		if (gobjBtnFreeModeDescView != null)
			imgBtnFreeModeDescView = gobjBtnFreeModeDescView.GetComponent<Image> ();

		//MODE-LVL PLY

		if (gobjBtnCrazyTowingMode != null)
			imgBtnCrazyTowingMode = gobjBtnCrazyTowingMode.GetComponent<Image> ();

		if (gobjBtnReverseChallengeMode != null)
			imgBtnReverseChallengeMode = gobjBtnReverseChallengeMode.GetComponent<Image> ();
		
		if (gobjBtnSneakyTrafficMode != null)
			imgBtnSneakyTrafficMode = gobjBtnSneakyTrafficMode.GetComponent<Image> ();
		
		if (gobjBtnCareerMode != null)
			imgBtnCareerMode = gobjBtnCareerMode.GetComponent<Image> ();
		

		if (gobjBtnFreeMode != null)
			imgBtnFreeMode = gobjBtnFreeMode.GetComponent<Image> ();


		//OOOPPPtions
		if (gobjBtnTouchForLang != null)
			imgBtnTouchForLang = gobjBtnTouchForLang.GetComponent<Image> ();


		if (gobjBtnTiltForLang != null)
			imgBtnTiltForLang = gobjBtnTiltForLang.GetComponent<Image> ();

		if (gobjBtnSteeringForLang != null)
			imgBtnSteeringForLang = gobjBtnSteeringForLang.GetComponent<Image> ();


		if (gobjOptionsMenuBg != null)
			imgOptionsMenuBg = gobjOptionsMenuBg.GetComponent<Image> ();


		if (gobjBtnRewindForLanguageChange != null)
			imgBtnRewindForLanguageChange = gobjBtnRewindForLanguageChange.GetComponent<Image> ();



		if (gobjBtnGotItInL6ForAnimalsMsg != null)
			imgBtnGotInL6ForAnimalsMsg = gobjBtnGotItInL6ForAnimalsMsg.GetComponent<Image> ();


		if (gobjBtnGotItInL4ForReverseChllngrAndCrazyTowingMode != null)
			imgBtnGotItInL4ForReverseAndCrazy = gobjBtnGotItInL4ForReverseChllngrAndCrazyTowingMode.GetComponent<Image> ();


		if (gobjTextSneakyTrffcModeMsg != null)
			imgTextOnlyL3ForSneakyTrafficMsg = gobjTextSneakyTrffcModeMsg.GetComponent<Image> ();

		if (gobjBtnGotItInL3ForSneakyTrafficMsg != null)
			imageBtnGotItInL3ForSneakyTrafficMsg = gobjBtnGotItInL3ForSneakyTrafficMsg.GetComponent<Image> ();
		
		if (gobjBtnGotItLevelSneakyTrafficMode != null)
			imageBtnGotIt = gobjBtnGotItLevelSneakyTrafficMode.GetComponent<Image> ();


		// Cache the main-menu group only when all four buttons exist, matching the all-or-nothing
		// guard used when their sprites are set.
		if (gobjBtnPlay != null && gobjBtnOptions != null && gobjBtnMore != null && gobjBtnShare != null) 
		{
			imagePlay = gobjBtnPlay.GetComponent<Image>();
			imageOptions = gobjBtnOptions.GetComponent<Image>();
			imageMore = gobjBtnMore.GetComponent<Image> ();
			imageShare = gobjBtnShare.GetComponent<Image> ();
		}




        // Sprite phase: key 1 takes the Chinese branch and key 0 the English branch. Any other
        // stored value matches neither, and every graphic keeps its inspector sprite.
        if (PlayerPrefs.GetInt ("Chinese") == 1) 
		{

			// Each assignment is guarded by the same reference check used when caching, so their
			// order does not matter and a missing object skips only its own line.
			if (gobjBtnRaceModeHard != null)
				imgBtnRaceModeHard.sprite = spriteImgChineseBtnRaceModeHard;
			if (gobjBtnRaceModeMedium != null)
				imgBtnRaceModeMedium.sprite = spriteImgChineseBtnRaceModeMedium;
			if (gobjBtnRaceModeEasy != null)
				imgBtnRaceModeEasy.sprite = spriteImgChineseBtnRaceModeEasy;
			if (gobjBtnRaceModeLevels != null)
				imgBtnRaceModeLevels.sprite = spriteImgChineseBtnRaceModeLevels;
			if (gobjBtnRaceModeDescriptional != null)
				imgBtnRaceModeDescriptional.sprite = spriteImgChineseBtnRaceModeDescriptional;
			if (gobjBtnRaceMode != null)
				imgBtnRaceMode.sprite = spriteImgChineseBtnRaceMode;
			if (gobjPnlTowRampModeSelectLevels != null)
				imgPnlTowRampModeSelectLevels.sprite = spriteImgChinesePnlTowRampModeSelectLevels;
			if (gobjBtnTowRampMode != null)
				imgBtnTowRampMode.sprite = spriteImgChineseBtnTowRampMode;
			if (gobjPnlTowRampMode != null)
				imgPnlTowRampMode.sprite = spriteImgChinesePnlTowRampMode;
			// The bus colour panel is localized here and in MethodForBusColorPanelChineseLanguage.
			// Neither language button handler refreshes it.
			if (gobjPnlBusColorSelection != null)
				imgPnlBusColorSelection.sprite = spriteImgChinesePnlBusColorSelection;
			



			
			if (gobjSelectLevelBgTowingLvls != null)
				imgSelectLevelBgTowingLvls.sprite = spriteImgChineseSelectLevelBgTowingLvls;

			if (gobjSelectLevelBgReverseChallengeLvls != null)
				imgSelectLevelBgReverseChallengeLvls.sprite = spriteImgChineseSelectLevelBgReverseChallengeLvls;

			if (gobjSelectLevelBgCareerLvls != null)
				imgSelectLevelBgCareerLvls.sprite = spriteImgChineseSelectLevelBgCareerLvls;

			//reward video dialogue
			if (gobjBtnNoRewardVideoDialogue != null)
				imgBtnNoRewardVideoDialogue.sprite = spriteImgChineseBtnNoRewardVideoDialogue;

			// This is the Chinese Yes sprite for the reward-video dialogue, despite the "Exit" in
			// its field name.
			if (gobjBtnYesRewardVideoDialogue != null)
				imgBtnYesRewardVideoDialogue.sprite = spriteImgChineseBtnRewardVideoExitDialogue;

			if (gobjPnlRewardVideoDialogue != null)
				imgPnlRewardVideoDialogue.sprite = spriteImgChinesePnlRewardVideoDialogue;


			//Exit application dialogue
			if (gobjBtnNoExitDialogue != null)
				imgBtnNoExitDialogue.sprite = spriteImgChineseBtnNoExitDialogue;

			if (gobjBtnYesExitDialogue != null)
				imgBtnYesExitDialogue.sprite = spriteImgChineseBtnYesExitDialogue;

			if (gobjPnlExitDialogue != null)
				imgPnlExitDialogue.sprite = spriteImgChinesePnlExitDialogue;

			//LvlCompletePopUp menu

			if (gobjBtnMainMenuLvlComplete != null)
				imgBtnMainMenuLvlComplete.sprite = spriteImgChineseBtnMainMenuLvlComplete;

			if (gobjBtnRestartLvlComplete != null)
				imgBtnRestartLvlComplete.sprite = spriteImgChineseBtnRestartLvlComplete;

			if (gobjBtnNext != null)
				imgBtnNext.sprite = spriteImgChineseBtnNext;

			if (gobjPnlBgLvlComplete != null)
				imgPnlBgLvlComplete.sprite = spriteImgChinesePnlBgLvlComplete;

			//fail still menu
			if (gobjBtnMainMenuFail != null)
				imgBtnMainMenuFail.sprite = spriteImgChineseBtnMainMenuFail;

			if (gobjBtnRestartFail != null)
				imgBtnRestartFail.sprite = spriteImgChineseBtnRestartFail;

			if (gobjPnlBgFail != null)
				imgPnlBgFail.sprite = spriteImgChinesePnlBgFail;


			//Pause Menu
			if (gobjBtnMainMenu != null)
				imgBtnMainMenu.sprite = spriteImgChineseBtnMainMenu;

			if (gobjBtnRestart != null)
				imgBtnRestart.sprite = spriteImgChineseBtnRestart;

			if (gobjBtnResume != null)
				imgBtnResume.sprite = spriteImgChineseBtnResume;

			if (gobjPnlBgPause != null)
				imgPnlBgPause.sprite = spriteImgChinesePnlBgPause;



			//MODE-LVL PLY

			if (gobjBtnCrazyTowingMode != null)
				imgBtnCrazyTowingMode.sprite = spriteImgChineseBtnCrazyTowingMode;

			if (gobjBtnReverseChallengeMode != null)
				imgBtnReverseChallengeMode.sprite = spriteImgChineseBtnReverseChallengeMode;
			
			if (gobjBtnSneakyTrafficMode != null)
				imgBtnSneakyTrafficMode.sprite = spriteImgChineseBtnSneakyTrafficMode;
			
			if (gobjBtnCareerMode != null)
				imgBtnCareerMode.sprite = spriteImgChineseBtnCareerMode;
			

			if (gobjBtnFreeMode != null)
				imgBtnFreeMode.sprite = spriteImgChineseBtnFreeMode;


			//OOOPPPtions
			if (gobjBtnTouchForLang != null)
				imgBtnTouchForLang.sprite = spriteImgBtnTouchChinese;


			if (gobjBtnTiltForLang != null)
				imgBtnTiltForLang.sprite = spriteImgBtnTiltChinese;

			if (gobjBtnSteeringForLang != null)
				imgBtnSteeringForLang.sprite = spriteImgBtnSteeringChinese;


			if (gobjOptionsMenuBg != null)
				imgOptionsMenuBg.sprite = spriteImgOptionsMenuBgChinese;


			// The rewind button is localized only at this point and at its English counterpart
			// below.
			if (gobjBtnRewindForLanguageChange != null)
				imgBtnRewindForLanguageChange.sprite = spriteImgBtnRewindChinese;


			//§§§§§§§§§§§§§§§§§§§§§§§§§§§§§ displaying texts!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!! lvl4
			//lvl4 txts

			if (gobjTxtMsgOnlyTowMode2EngForGoAndFinishJob != null && gobjTxtMsgOnlyTowMode2ChineseForGoAndFinishJob != null) 
			{
				// For each message pair, the English object is switched off and the Chinese one
				// on. If either member is unassigned the pair is left untouched, so a scene needs
				// both or neither.
				gobjTxtMsgOnlyTowMode2EngForGoAndFinishJob.SetActive(false);
				gobjTxtMsgOnlyTowMode2ChineseForGoAndFinishJob.SetActive (true);
			}


			if (gobjTxtMsgOnlyTowMode2EngForTowFirtBusAgain != null && gobjTxtMsgOnlyTowMode2ChineseForTowFirtBusAgain != null) 
			{
				gobjTxtMsgOnlyTowMode2EngForTowFirtBusAgain.SetActive(false);
				gobjTxtMsgOnlyTowMode2ChineseForTowFirtBusAgain.SetActive (true);
			}


			if (gobjTxtMsgOnlyTowMode2EngForTowSecondBus != null && gobjTxtMsgOnlyTowMode2ChineseForTowSecondBus != null) 
			{
				gobjTxtMsgOnlyTowMode2EngForTowSecondBus.SetActive(false);
				gobjTxtMsgOnlyTowMode2ChineseForTowSecondBus.SetActive (true);
			}

			if (gobjTxtMsgOnlyTowMode2EngForAnotherBusBrokenDown != null && gobjTxtMsgOnlyTowMode2ChineseForAnotherBusBrokenDown != null) 
			{
				gobjTxtMsgOnlyTowMode2EngForAnotherBusBrokenDown.SetActive(false);
				gobjTxtMsgOnlyTowMode2ChineseForAnotherBusBrokenDown.SetActive (true);
			}



			if (gobjTxtMsgOnlyInTowMode2EnglishForTowBus1 != null && gobjTxtMsgOnlyInTowMode2ChineseForTowBus1 != null) 
			{
				gobjTxtMsgOnlyInTowMode2EnglishForTowBus1.SetActive(false);
				gobjTxtMsgOnlyInTowMode2ChineseForTowBus1.SetActive(true);
			}




			if (gobjTxtMsg2OnlyInTowMode1English != null && gobjTxtMsg2OnlyInTowMode1Chinese != null) 
			{
				gobjTxtMsg2OnlyInTowMode1English.SetActive(false);
				gobjTxtMsg2OnlyInTowMode1Chinese.SetActive(true);
			}




			if (gobjTxtMsgOnlyInTowMode1English != null && gobjTxtMsgOnlyInTowMode1Chinese != null) 
			{
				gobjTxtMsgOnlyInTowMode1English.SetActive(false);
				gobjTxtMsgOnlyInTowMode1Chinese.SetActive(true);
			}




			//§§§§§§§§§§§§§§§§§§§§§§§§§§§§§ displaying texts!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!! lvl6

			if (gobjTextOnlyForAnimalsMsgEnglish != null && gobjTextOnlyForAnimalsMsgChinese != null) 
			{
				gobjTextOnlyForAnimalsMsgEnglish.SetActive (false);
				gobjTextOnlyForAnimalsMsgChinese.SetActive (true);
			}



			// The got-it button sprite is guarded separately from its message pair, so it still
			// changes when the text objects are missing.
			if (gobjBtnGotItInL6ForAnimalsMsg != null) 
			{
				imgBtnGotInL6ForAnimalsMsg.sprite = spriteImgBtnGotInL6ForAnimalsMsgChinese;
			}

			//§§§§§§§§§§§§§§§§§§§§§§§§§§§§§ displaying texts!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!! lvl4&6
			if (gobjTextOnlyInL4ForReverseChllngrAndCrazyTowingModeEnglish != null && gobjTextOnlyInL4ForReverseChllngrAndCrazyTowingModeChinese != null) 
			{
				gobjTextOnlyInL4ForReverseChllngrAndCrazyTowingModeEnglish.SetActive(false);
				gobjTextOnlyInL4ForReverseChllngrAndCrazyTowingModeChinese.SetActive(true);
			}



			// This button pairs with the level 4 message above. It uses its own L4 sprite pair,
			// not the shared got-it pair.
			if (gobjBtnGotItInL4ForReverseChllngrAndCrazyTowingMode != null) 
			{
				imgBtnGotItInL4ForReverseAndCrazy.sprite = spriteImgBtnGotItChineseL4;
			}



			//§§§§§§§§§§§§§§§§§§§§§§§§§§§ displaying texts!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!lvl3

			if (gobjTextSneakyTrffcModeMsg != null) 
			{
				// The level 3 message changes by sprite only; there is no second object to
				// deactivate.
				imgTextOnlyL3ForSneakyTrafficMsg.sprite = spriteImgTextSneakyTrffcModeMsgChinese;
			}







			if (gobjBtnGotItInL3ForSneakyTrafficMsg != null) 
			{
				// Both sneaky-traffic got-it buttons receive the same shared got-it sprite.
				imageBtnGotItInL3ForSneakyTrafficMsg.sprite = spriteImgGotItChinese;
			}
			
			if (gobjBtnGotItLevelSneakyTrafficMode != null) 
			{
				imageBtnGotIt.sprite = spriteImgGotItChinese;
			}


			// Same all-four guard as the caching step. If one button were cached but not the
			// others, this would not run.
			if (gobjBtnPlay != null && gobjBtnOptions != null && gobjBtnMore != null && gobjBtnShare != null) 
			{
				imagePlay.sprite = spriteImagePlayChinese;
				imageOptions.sprite = spriteImageOptionsChinese;
				imageMore.sprite = spriteImageMoreChinese;
				imageShare.sprite = spriteImageShareChinese;
			}


        }
        else if (PlayerPrefs.GetInt ("Chinese") == 0) 
		{



			//ENG

			if (gobjBtnRaceModeHard != null)
				imgBtnRaceModeHard.sprite = spriteImgEngBtnRaceModeHard;
			// English branch: it mirrors the Chinese branch object for object, using the English
			// member of each sprite pair.
			if (gobjBtnRaceModeMedium != null)
				imgBtnRaceModeMedium.sprite = spriteImgEngBtnRaceModeMedium;
			if (gobjBtnRaceModeEasy != null)
				imgBtnRaceModeEasy.sprite = spriteImgEngBtnRaceModeEasy;
			if (gobjBtnRaceModeLevels != null)
				imgBtnRaceModeLevels.sprite = spriteImgEngBtnRaceModeLevels;
			if (gobjBtnRaceModeDescriptional != null)
				imgBtnRaceModeDescriptional.sprite = spriteImgEngBtnRaceModeDescriptional;
			if (gobjBtnRaceMode != null)
				imgBtnRaceMode.sprite = spriteImgEngBtnRaceMode;
			if (gobjPnlTowRampModeSelectLevels != null)
				imgPnlTowRampModeSelectLevels.sprite = spriteImgEngPnlTowRampModeSelectLevels;
			if (gobjBtnTowRampMode != null)
				imgBtnTowRampMode.sprite = spriteImgEngBtnTowRampMode;
			if (gobjPnlTowRampMode != null)
				imgPnlTowRampMode.sprite = spriteImgEngPnlTowRampMode;

			if (gobjPnlBusColorSelection != null)
				imgPnlBusColorSelection.sprite = spriteImgEngPnlBusColorSelection;






			if (gobjSelectLevelBgTowingLvls != null)
				imgSelectLevelBgTowingLvls.sprite = spriteImgEngSelectLevelBgTowingLvls;

			if (gobjSelectLevelBgReverseChallengeLvls != null)
				imgSelectLevelBgReverseChallengeLvls.sprite = spriteImgEngSelectLevelBgReverseChallengeLvls;

			if (gobjSelectLevelBgCareerLvls != null)
				imgSelectLevelBgCareerLvls.sprite = spriteImgEngSelectLevelBgCareerLvls;

			//reward video dialogue
			if (gobjBtnNoRewardVideoDialogue != null)
				imgBtnNoRewardVideoDialogue.sprite = spriteImgEngBtnNoRewardVideoDialogue;

			if (gobjBtnYesRewardVideoDialogue != null)
				imgBtnYesRewardVideoDialogue.sprite = spriteImgEngBtnYesRewardVideoDialogue;

			if (gobjPnlRewardVideoDialogue != null)
				imgPnlRewardVideoDialogue.sprite = spriteImgEngPnlRewardVideoDialogue;


			//Exit application dialogue
			if (gobjBtnNoExitDialogue != null)
				imgBtnNoExitDialogue.sprite = spriteImgEngBtnNoExitDialogue;

			if (gobjBtnYesExitDialogue != null)
				imgBtnYesExitDialogue.sprite = spriteImgEngBtnYesExitDialogue;

			if (gobjPnlExitDialogue != null)
				imgPnlExitDialogue.sprite = spriteImgEngPnlExitDialogue;

			//LvlCompletePopUp menu

			if (gobjBtnMainMenuLvlComplete != null)
				imgBtnMainMenuLvlComplete.sprite = spriteImgEngBtnMainMenuLvlComplete;

			if (gobjBtnRestartLvlComplete != null)
				imgBtnRestartLvlComplete.sprite = spriteImgEngBtnRestartLvlComplete;

			if (gobjBtnNext != null)
				imgBtnNext.sprite = spriteImgEngBtnNext;

			if (gobjPnlBgLvlComplete != null)
				imgPnlBgLvlComplete.sprite = spriteImgEngPnlBgLvlComplete;

			//fail still menu
			if (gobjBtnMainMenuFail != null)
				imgBtnMainMenuFail.sprite = spriteImgEngBtnMainMenuFail;

			if (gobjBtnRestartFail != null)
				imgBtnRestartFail.sprite = spriteImgEngBtnRestartFail;

			if (gobjPnlBgFail != null)
				imgPnlBgFail.sprite = spriteImgEngPnlBgFail;


			//Pause Menu
			if (gobjBtnMainMenu != null)
				imgBtnMainMenu.sprite = spriteImgEngBtnMainMenu;

			if (gobjBtnRestart != null)
				imgBtnRestart.sprite = spriteImgEngBtnRestart;

			if (gobjBtnResume != null)
				imgBtnResume.sprite = spriteImgEngBtnResume;

			if (gobjPnlBgPause != null)
				imgPnlBgPause.sprite = spriteImgEngPnlBgPause;



			//MODE-LVL PLY

			if (gobjBtnCrazyTowingMode != null)
				imgBtnCrazyTowingMode.sprite = spriteImgEngBtnCrazyTowingMode;

			if (gobjBtnReverseChallengeMode != null)
				imgBtnReverseChallengeMode.sprite = spriteImgEngBtnReverseChallengeMode;
			
			if (gobjBtnSneakyTrafficMode != null)
				imgBtnSneakyTrafficMode.sprite = spriteImgEngBtnSneakyTrafficMode;
			
			if (gobjBtnCareerMode != null)
				imgBtnCareerMode.sprite = spriteImgEngBtnCareerMode;
			

			if (gobjBtnFreeMode != null)
				imgBtnFreeMode.sprite = spriteImgEngBtnFreeMode;


			//OOOPPPtions
			if (gobjBtnTouchForLang != null)
				imgBtnTouchForLang.sprite = spriteImgBtnTouchEng;


			if (gobjBtnTiltForLang != null)
				imgBtnTiltForLang.sprite = spriteImgBtnTiltEng;

			if (gobjBtnSteeringForLang != null)
				imgBtnSteeringForLang.sprite = spriteImgBtnSteeringEng;


			if (gobjOptionsMenuBg != null)
				imgOptionsMenuBg.sprite = spriteImgOptionsMenuBgEng;


			if (gobjBtnRewindForLanguageChange != null)
				imgBtnRewindForLanguageChange.sprite = spriteImgBtnRewindEnglish;


			//§§§§§§§§§§§§§§§§§§§§§§§§§§§§§ displaying texts!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!! lvl4

			if (gobjTxtMsgOnlyTowMode2EngForGoAndFinishJob != null && gobjTxtMsgOnlyTowMode2ChineseForGoAndFinishJob != null) 
			{
				// English message pairs are the reverse of the Chinese branch: English on, Chinese
				// off, again only when both objects are assigned.
				gobjTxtMsgOnlyTowMode2EngForGoAndFinishJob.SetActive(true);
				gobjTxtMsgOnlyTowMode2ChineseForGoAndFinishJob.SetActive (false);
			}
			


			if (gobjTxtMsgOnlyTowMode2EngForTowFirtBusAgain != null && gobjTxtMsgOnlyTowMode2ChineseForTowFirtBusAgain != null) 
			{
				gobjTxtMsgOnlyTowMode2EngForTowFirtBusAgain.SetActive(true);
				gobjTxtMsgOnlyTowMode2ChineseForTowFirtBusAgain.SetActive (false);
			}
			

			if (gobjTxtMsgOnlyTowMode2EngForTowSecondBus != null && gobjTxtMsgOnlyTowMode2ChineseForTowSecondBus != null) 
			{
				gobjTxtMsgOnlyTowMode2EngForTowSecondBus.SetActive(true);
				gobjTxtMsgOnlyTowMode2ChineseForTowSecondBus.SetActive (false);
			}

			if (gobjTxtMsgOnlyTowMode2EngForAnotherBusBrokenDown != null && gobjTxtMsgOnlyTowMode2ChineseForAnotherBusBrokenDown != null) 
			{
				gobjTxtMsgOnlyTowMode2EngForAnotherBusBrokenDown.SetActive(true);
				gobjTxtMsgOnlyTowMode2ChineseForAnotherBusBrokenDown.SetActive (false);
			}



			if (gobjTxtMsgOnlyInTowMode2EnglishForTowBus1 != null && gobjTxtMsgOnlyInTowMode2ChineseForTowBus1 != null) 
			{
				gobjTxtMsgOnlyInTowMode2EnglishForTowBus1.SetActive(true);
				gobjTxtMsgOnlyInTowMode2ChineseForTowBus1.SetActive(false);
			}
			




			if (gobjTxtMsg2OnlyInTowMode1English != null && gobjTxtMsg2OnlyInTowMode1Chinese != null) 
			{
				gobjTxtMsg2OnlyInTowMode1English.SetActive(true);
				gobjTxtMsg2OnlyInTowMode1Chinese.SetActive(false);
			}
			




			if (gobjTxtMsgOnlyInTowMode1English != null && gobjTxtMsgOnlyInTowMode1Chinese != null) 
			{
				gobjTxtMsgOnlyInTowMode1English.SetActive(true);
				gobjTxtMsgOnlyInTowMode1Chinese.SetActive(false);
			}
			



			//§§§§§§§§§§§§§§§§§§§§§§§§§§§§§ displaying texts!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!! lvl6

			if (gobjTextOnlyForAnimalsMsgEnglish != null && gobjTextOnlyForAnimalsMsgChinese != null) 
			{
				gobjTextOnlyForAnimalsMsgEnglish.SetActive (true);
				gobjTextOnlyForAnimalsMsgChinese.SetActive (false);
			}



			if (gobjBtnGotItInL6ForAnimalsMsg != null) 
			{
				// Uses the English member of the level 6 got-it pair, under the same guard as the
				// Chinese branch.
				imgBtnGotInL6ForAnimalsMsg.sprite = spriteImgBtnGotInL6ForAnimalsMsgEnglish;
			}

			//§§§§§§§§§§§§§§§§§§§§§§§§§§§§§ displaying texts!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!! lvl4&6
			if (gobjTextOnlyInL4ForReverseChllngrAndCrazyTowingModeEnglish != null && gobjTextOnlyInL4ForReverseChllngrAndCrazyTowingModeChinese != null) 
			{
				gobjTextOnlyInL4ForReverseChllngrAndCrazyTowingModeEnglish.SetActive(true);
				gobjTextOnlyInL4ForReverseChllngrAndCrazyTowingModeChinese.SetActive(false);
			}



			if (gobjBtnGotItInL4ForReverseChllngrAndCrazyTowingMode != null) 
			{
				imgBtnGotItInL4ForReverseAndCrazy.sprite = spriteImgBtnGotItEnglishL4;
			}









			//§§§§§§§§§§§§§§§§§§§§§§§§§§§ displaying texts!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!lvl3

			if (gobjTextSneakyTrffcModeMsg != null) 
			{
				// The level 3 message Image takes the English sprite; there is no object toggling
				// here either.
				imgTextOnlyL3ForSneakyTrafficMsg.sprite = spriteImgTextSneakyTrafficModeMsgEnglish;
			}







						
			if (gobjBtnGotItInL3ForSneakyTrafficMsg != null) 
			{
				imageBtnGotItInL3ForSneakyTrafficMsg.sprite = spriteImgGotItEnglish;
			}
			
			if (gobjBtnGotItLevelSneakyTrafficMode != null) 
			{
				imageBtnGotIt.sprite = spriteImgGotItEnglish;
			}




			if (gobjBtnPlay != null && gobjBtnOptions != null && gobjBtnMore != null && gobjBtnShare != null) 
			{
				// Main-menu buttons get English sprites only when all four are assigned.
				imagePlay.sprite = spriteImagePlayEnglish;
				imageOptions.sprite = spriteImageOptionsEnglish;
				imageMore.sprite = spriteImageMoreEnglish;
				imageShare.sprite = spriteImageShareEnglish;
			}

        }


		// This runs after either branch, so the flag is false whatever language was applied; the
		// saved key stays the source of the language.
		BoolLanguageChinese = false;


	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// Handler for choosing Chinese. It saves the key and refreshes only the main-menu buttons, the
	/// exit dialogue, the tow ramp button and levels panel, and the race buttons. Other screens
	/// change only when their own refresh method runs or on the next Start.
	/// </summary>
	public void BtnChineseLanguage()
	{
		// The key must be written before the helper calls below, because those helpers branch on
		// the saved key, not on an argument.
		PlayerPrefs.SetInt ("Chinese", 1);

		// Needs all four main-menu buttons assigned. The Images were cached in Start, so calling
		// this before Start would find null Images.
		if (gobjBtnPlay != null && gobjBtnOptions != null && gobjBtnMore != null && gobjBtnShare != null) 
		{
			imagePlay.sprite = spriteImagePlayChinese;
			imageOptions.sprite = spriteImageOptionsChinese;
			imageMore.sprite = spriteImageMoreChinese;
			imageShare.sprite = spriteImageShareChinese;
		}


		//exit dialogue
		if (gobjBtnNoExitDialogue != null)
			imgBtnNoExitDialogue.sprite = spriteImgChineseBtnNoExitDialogue;

		if (gobjBtnYesExitDialogue != null)
			imgBtnYesExitDialogue.sprite = spriteImgChineseBtnYesExitDialogue;

		if (gobjPnlExitDialogue != null)
			imgPnlExitDialogue.sprite = spriteImgChinesePnlExitDialogue;





		// Each helper re-reads the key just written, so here they apply Chinese sprites. Each
		// skips its own unassigned object.
		MethodForBtnTowRampModeChineseLanguage();
		MethodForPanleTowBusRAMPModeLevelsChinese ();

		MethodForBtnRaceModeChineseLanguage ();
		MethodForBtnRaceModeDescriptionalChineseLanguage ();
		MethodForBtnRaceModeLevelsChineseLanguage ();
		MethodForBtnRaceModeEasyChineseLanguage ();
		MethodForBtnRaceModeMediumChineseLanguage ();
		MethodForBtnRaceModeHardChineseLanguage ();

	}
	/// <summary>
	/// Handler for choosing English. It refreshes the same screens as BtnChineseLanguage and leaves
	/// the others until their refresh methods run.
	/// </summary>
	public void BtnUKEnglish()
	{
		// Saving 0 first is what makes the shared helpers below choose English.
		PlayerPrefs.SetInt ("Chinese", 0);


		//startPanel-menU
		if (gobjBtnPlay != null && gobjBtnOptions != null && gobjBtnMore != null && gobjBtnShare != null) 
		{
			imagePlay.sprite = spriteImagePlayEnglish;
			imageOptions.sprite = spriteImageOptionsEnglish;
			imageMore.sprite = spriteImageMoreEnglish;
			imageShare.sprite = spriteImageShareEnglish;
		}




		//exit dialogue
		if (gobjBtnNoExitDialogue != null)
			imgBtnNoExitDialogue.sprite = spriteImgEngBtnNoExitDialogue;

		if (gobjBtnYesExitDialogue != null)
			imgBtnYesExitDialogue.sprite = spriteImgEngBtnYesExitDialogue;

		if (gobjPnlExitDialogue != null)
			imgPnlExitDialogue.sprite = spriteImgEngPnlExitDialogue;





		// These helpers carry Chinese in their names but branch on the key, so after it is set to
		// 0 they assign the English sprites.
		MethodForBtnTowRampModeChineseLanguage();
		MethodForPanleTowBusRAMPModeLevelsChinese ();

		MethodForBtnRaceModeChineseLanguage ();
		MethodForBtnRaceModeDescriptionalChineseLanguage ();
		MethodForBtnRaceModeLevelsChineseLanguage ();
		MethodForBtnRaceModeEasyChineseLanguage ();
		MethodForBtnRaceModeMediumChineseLanguage ();
		MethodForBtnRaceModeHardChineseLanguage ();
	}





	/// <summary>
	/// Refreshes the options screen from the saved key: the touch, tilt and steering buttons and
	/// the background. The rewind button is not part of this group.
	/// </summary>
	public void MethodCallForOptionsLanguageSelection()
	{
		 // As in Start, a key that is neither 1 nor 0 matches no branch and leaves every sprite
		 // unchanged.
		 if (PlayerPrefs.GetInt ("Chinese") == 1) 
		{



			//OOOPPPtions
			if (gobjBtnTouchForLang != null)
				imgBtnTouchForLang.sprite = spriteImgBtnTouchChinese;


			if (gobjBtnTiltForLang != null)
				imgBtnTiltForLang.sprite = spriteImgBtnTiltChinese;

			if (gobjBtnSteeringForLang != null)
				imgBtnSteeringForLang.sprite = spriteImgBtnSteeringChinese;


			if (gobjOptionsMenuBg != null)
				imgOptionsMenuBg.sprite = spriteImgOptionsMenuBgChinese;
			
		}
		else if (PlayerPrefs.GetInt ("Chinese") == 0) 
		{



			//OOOPPPtions
			if (gobjBtnTouchForLang != null)
				imgBtnTouchForLang.sprite = spriteImgBtnTouchEng;


			if (gobjBtnTiltForLang != null)
				imgBtnTiltForLang.sprite = spriteImgBtnTiltEng;

			if (gobjBtnSteeringForLang != null)
				imgBtnSteeringForLang.sprite = spriteImgBtnSteeringEng;


			if (gobjOptionsMenuBg != null)
				imgOptionsMenuBg.sprite = spriteImgOptionsMenuBgEng;



		}


	}


	/// <summary>
	/// Refreshes the five mode buttons from the saved key: free, career, sneaky traffic, reverse
	/// challenge and crazy towing. Each one is skipped when its object is unassigned.
	/// </summary>
	public void MethodCallForPlayLanguageSelection()
	{
		if (PlayerPrefs.GetInt ("Chinese") == 1) 
		{


			//MODE-LVL PLY

			if (gobjBtnCrazyTowingMode != null)
				imgBtnCrazyTowingMode.sprite = spriteImgChineseBtnCrazyTowingMode;

			if (gobjBtnReverseChallengeMode != null)
				imgBtnReverseChallengeMode.sprite = spriteImgChineseBtnReverseChallengeMode;
			
			if (gobjBtnSneakyTrafficMode != null)
				imgBtnSneakyTrafficMode.sprite = spriteImgChineseBtnSneakyTrafficMode;
			
			if (gobjBtnCareerMode != null)
				imgBtnCareerMode.sprite = spriteImgChineseBtnCareerMode;
			

			if (gobjBtnFreeMode != null)
				imgBtnFreeMode.sprite = spriteImgChineseBtnFreeMode;


			
		}
		else if (PlayerPrefs.GetInt ("Chinese") == 0) 
		{



			//MODE-LVL PLY

			if (gobjBtnCrazyTowingMode != null)
				imgBtnCrazyTowingMode.sprite = spriteImgEngBtnCrazyTowingMode;

			if (gobjBtnReverseChallengeMode != null)
				imgBtnReverseChallengeMode.sprite = spriteImgEngBtnReverseChallengeMode;
			
			if (gobjBtnSneakyTrafficMode != null)
				imgBtnSneakyTrafficMode.sprite = spriteImgEngBtnSneakyTrafficMode;
			
			if (gobjBtnCareerMode != null)
				imgBtnCareerMode.sprite = spriteImgEngBtnCareerMode;
			

			if (gobjBtnFreeMode != null)
				imgBtnFreeMode.sprite = spriteImgEngBtnFreeMode;


		
		}
	}



	/// <summary>
	/// Each of the five description-view methods from here on refreshes a single mode's description
	/// graphic from the saved key. Any of them can be called alone after Start.
	/// </summary>
	public void MethodCallFreeModeDescViewLanguage()
	{
		if (PlayerPrefs.GetInt ("Chinese") == 1) {
		
			//modedesc-view
			if (gobjBtnFreeModeDescView != null)
				imgBtnFreeModeDescView.sprite = spriteImgChineseBtnFreeModeDescView;



		} else if (PlayerPrefs.GetInt ("Chinese") == 0) {

			//modedesc-view
			if (gobjBtnFreeModeDescView != null)
				imgBtnFreeModeDescView.sprite = spriteImgEngBtnFreeModeDescView;



		}
	}


	/// <summary>
	/// Same pattern for the career mode description graphic; nothing happens when its object is
	/// unassigned or the key is neither 0 nor 1.
	/// </summary>
	public void MethodCallCareerModeDescViewLanguage()
	{
		if (PlayerPrefs.GetInt ("Chinese") == 1) {




			//modedesc-view
			if (gobjBtnCareerModeDescView != null)
				imgBtnCareerModeDescView.sprite = spriteImgChineseBtnCareerModeDescView;



		} else if (PlayerPrefs.GetInt ("Chinese") == 0) {

	

			//modedesc-view
			if (gobjBtnCareerModeDescView != null)
				imgBtnCareerModeDescView.sprite = spriteImgEngBtnCareerModeDescView;



		}
	}

	/// <summary>
	/// Sneaky traffic description refresh; it uses the same key test as the other view methods.
	/// </summary>
	public void MethodCallSneakyTrafficModeDescViewLanguage()
	{
		if (PlayerPrefs.GetInt ("Chinese") == 1) {


			//modedesc-view

			if (gobjBtnSneakyTrafficModeDescView != null)
				imgBtnSneakyTrafficModeDescView.sprite = spriteImgChineseBtnSneakyTrafficModeDescView;



		} else if (PlayerPrefs.GetInt ("Chinese") == 0) {


			//modedesc-view

			if (gobjBtnSneakyTrafficModeDescView != null)
				imgBtnSneakyTrafficModeDescView.sprite = spriteImgEngBtnSneakyTrafficModeDescView;



		}
	}


	/// <summary>
	/// Reverse challenge description refresh, guarded on its own object.
	/// </summary>
	public void MethodCallReverseChallengeModeDescViewLanguage()
	{
		if (PlayerPrefs.GetInt ("Chinese") == 1) {


			//modedesc-view
			if (gobjBtnReverseChallengeModeDescView != null)
				imgBtnReverseChallengeModeDescView.sprite = spriteImgChineseBtnReverseChallengeModeDescView;



		} else if (PlayerPrefs.GetInt ("Chinese") == 0) {


			//modedesc-view
			if (gobjBtnReverseChallengeModeDescView != null)
				imgBtnReverseChallengeModeDescView.sprite = spriteImgEngBtnReverseChallengeModeDescView;



		}
	}

	/// <summary>
	/// Towing mode description refresh. This is the last of the five description-view methods.
	/// </summary>
	public void MethodCallTowingModeDescViewLanguage()
	{
		if (PlayerPrefs.GetInt ("Chinese") == 1) {


			//modedesc-view
			if (gobjBtnTowingModeDescView != null)
				imgBtnTowingModeDescView.sprite = spriteImgChineseBtnTowingModeDescView;



		} else if (PlayerPrefs.GetInt ("Chinese") == 0) {


			//modedesc-view
			if (gobjBtnTowingModeDescView != null)
				imgBtnTowingModeDescView.sprite = spriteImgEngBtnTowingModeDescView;



		}
	}




	/// <summary>
	/// Refreshes the career level-select background. The three select-level methods are
	/// independent, one per level list.
	/// </summary>
	public void MethodCallSelecCareerLevelLanguage()
	{
		if (PlayerPrefs.GetInt ("Chinese") == 1) {

			if (gobjSelectLevelBgCareerLvls != null)
				imgSelectLevelBgCareerLvls.sprite = spriteImgChineseSelectLevelBgCareerLvls;



		} else if (PlayerPrefs.GetInt ("Chinese") == 0) {

			if (gobjSelectLevelBgCareerLvls != null)
				imgSelectLevelBgCareerLvls.sprite = spriteImgEngSelectLevelBgCareerLvls;



		}
	}


	/// <summary>
	/// Refreshes the reverse challenge level-select background from the saved key.
	/// </summary>
	public void MethodCallSelecReverseChallengeLevelLanguage()
	{
		if (PlayerPrefs.GetInt ("Chinese") == 1) {

			

			if (gobjSelectLevelBgReverseChallengeLvls != null)
				imgSelectLevelBgReverseChallengeLvls.sprite = spriteImgChineseSelectLevelBgReverseChallengeLvls;



		} else if (PlayerPrefs.GetInt ("Chinese") == 0) {


			if (gobjSelectLevelBgReverseChallengeLvls != null)
				imgSelectLevelBgReverseChallengeLvls.sprite = spriteImgEngSelectLevelBgReverseChallengeLvls;



		}
	}


	/// <summary>
	/// Refreshes the towing level-select background from the saved key.
	/// </summary>
	public void MethodCallSelecTowingLevelLanguage()
	{
		if (PlayerPrefs.GetInt ("Chinese") == 1) {

	

			if (gobjSelectLevelBgTowingLvls != null)
				imgSelectLevelBgTowingLvls.sprite = spriteImgChineseSelectLevelBgTowingLvls;



		} else if (PlayerPrefs.GetInt ("Chinese") == 0) {



			if (gobjSelectLevelBgTowingLvls != null)
				imgSelectLevelBgTowingLvls.sprite = spriteImgEngSelectLevelBgTowingLvls;



		}
	}







	/// <summary>
	/// Saves blue as the only colour set to 1 and repaints the bus at once. When the body object is
	/// unassigned, nothing is saved and nothing is painted, so the next Start keeps the previous
	/// choice.
	/// </summary>
	public void BtnBlueColor()
	{
		if (gobjPakBusMainBodyColorChange != null) 
		{
			// All four keys are written so the colour set is one-hot, which is what lets the
			// ordered test in Start pick a single colour.
			PlayerPrefs.SetInt ("BusColorBlue", 1);
			PlayerPrefs.SetInt("BusColorRed", 0);
			PlayerPrefs.SetInt("BusColorCoffee", 0);
			PlayerPrefs.SetInt("BusColorGreen", 0);

			// Same element-0 presence check as in Start. The key is already saved, so a null slot
			// still makes blue the colour chosen on the next Start.
			if (BusBodyBlue[0] != null) 
			{
				gobjPakBusMainBodyColorChange.GetComponent<MeshRenderer>().materials = BusBodyBlue;
			}
			if (gobjBusDoorRight != null && matBusDoorRightBlue != null)
			{
				gobjBusDoorRight.GetComponent<MeshRenderer>().material = matBusDoorRightBlue;
			}

		}
	}
	/// <summary>
	/// Saves red as the only set colour, then applies the red body materials and door material when
	/// present.
	/// </summary>
	public void BtnRedColor()
	{
		if (gobjPakBusMainBodyColorChange != null) 
		{
			PlayerPrefs.SetInt ("BusColorBlue", 0);
			PlayerPrefs.SetInt("BusColorRed", 1);
			PlayerPrefs.SetInt("BusColorCoffee", 0);
			PlayerPrefs.SetInt("BusColorGreen", 0);

			if (BusBodyRed[0] != null) 
			{
				gobjPakBusMainBodyColorChange.GetComponent<MeshRenderer>().materials = BusBodyRed;
			}
			if (gobjBusDoorRight != null && matBusDoorRightRed != null)
			{
				gobjBusDoorRight.GetComponent<MeshRenderer>().material = matBusDoorRightRed;
			}

		}
	}
	/// <summary>
	/// Saves coffee as the only set colour. Coffee comes third in Start's ordered test, but since
	/// the other keys are cleared here, it is the one applied.
	/// </summary>
	public void BtnCoffeeColor()
	{
		if (gobjPakBusMainBodyColorChange != null) 
		{
			PlayerPrefs.SetInt ("BusColorBlue", 0);
			PlayerPrefs.SetInt("BusColorRed", 0);
			PlayerPrefs.SetInt("BusColorCoffee", 1);
			PlayerPrefs.SetInt("BusColorGreen", 0);
			if (BusBodyCoffee[0] != null) 
			{
				gobjPakBusMainBodyColorChange.GetComponent<MeshRenderer>().materials = BusBodyCoffee;
			}

			if (gobjBusDoorRight != null && matBusDoorRightCoffee != null)
			{
				gobjBusDoorRight.GetComponent<MeshRenderer>().material = matBusDoorRightCoffee;
			}
		}
	}
	/// <summary>
	/// Saves green as the only set colour. Green is last in Start's order and is reached only when
	/// blue, red and coffee are all 0.
	/// </summary>
	public void BtnGreenColor()
	{
		if (gobjPakBusMainBodyColorChange != null) 
		{
			PlayerPrefs.SetInt ("BusColorBlue", 0);
			PlayerPrefs.SetInt("BusColorRed", 0);
			PlayerPrefs.SetInt("BusColorCoffee", 0);
			PlayerPrefs.SetInt("BusColorGreen", 1);
			if (BusBodyGreen[0] != null) 
			{
				gobjPakBusMainBodyColorChange.GetComponent<MeshRenderer>().materials = BusBodyGreen;
			}
			if (gobjBusDoorRight != null && matBusDoorRightGreen != null)
			{
				gobjBusDoorRight.GetComponent<MeshRenderer>().material = matBusDoorRightGreen;
			}

		}
	}

	/// <summary>
	/// Refreshes the bus colour panel from the saved key. Neither language button handler calls
	/// this, so the panel follows a language change only when this runs or on the next Start.
	/// </summary>
	public void MethodForBusColorPanelChineseLanguage()
	{
		if (PlayerPrefs.GetInt ("Chinese") == 1) {


			if (gobjPnlBusColorSelection != null)
				imgPnlBusColorSelection.sprite = spriteImgChinesePnlBusColorSelection;


		}
		else if (PlayerPrefs.GetInt ("Chinese") == 0) {

			//busColor Eng
			if (gobjPnlBusColorSelection != null)
				imgPnlBusColorSelection.sprite = spriteImgEngPnlBusColorSelection;





		}
	}


	/// <summary>
	/// Refreshes the tow ramp mode panel. It differs from MethodForBtnTowRampModeChineseLanguage,
	/// which handles the button, and the language handlers call only that button method.
	/// </summary>
	public void MethodForTowRampModeChineseLanguage()
	{
		if (PlayerPrefs.GetInt ("Chinese") == 1) {


			if (gobjPnlTowRampMode != null)
				imgPnlTowRampMode.sprite = spriteImgChinesePnlTowRampMode;




		} else if (PlayerPrefs.GetInt ("Chinese") == 0) {


			if (gobjPnlTowRampMode != null)
				imgPnlTowRampMode.sprite = spriteImgEngPnlTowRampMode;





		}

	}




	/// <summary>
	/// Refreshes the tow ramp mode button. Both language handlers call it right after saving the
	/// key.
	/// </summary>
	public void MethodForBtnTowRampModeChineseLanguage()
	{
		if (PlayerPrefs.GetInt ("Chinese") == 1) {

			if (gobjBtnTowRampMode != null)
				imgBtnTowRampMode.sprite = spriteImgChineseBtnTowRampMode;

		} else if (PlayerPrefs.GetInt ("Chinese") == 0) {

			if (gobjBtnTowRampMode != null)
				imgBtnTowRampMode.sprite = spriteImgEngBtnTowRampMode;

		}
	}

	/// <summary>
	/// Refreshes the tow ramp level-select panel. Both language handlers call it; it picks Chinese
	/// or English from the key, as its siblings do.
	/// </summary>
	public void MethodForPanleTowBusRAMPModeLevelsChinese()
	{
		if (PlayerPrefs.GetInt ("Chinese") == 1) 
		{
			

			if (gobjPnlTowRampModeSelectLevels != null)
				imgPnlTowRampModeSelectLevels.sprite = spriteImgChinesePnlTowRampModeSelectLevels;
		} 
		else if (PlayerPrefs.GetInt ("Chinese") == 0) 
		{
			
			if (gobjPnlTowRampModeSelectLevels != null)
				imgPnlTowRampModeSelectLevels.sprite = spriteImgEngPnlTowRampModeSelectLevels;
			
		}

	}







	/// <summary>
	/// The six race-mode helpers from here on each refresh one race button from the saved key. Both
	/// language handlers call all six in this order.
	/// </summary>
	public void MethodForBtnRaceModeChineseLanguage()
	{
		if (PlayerPrefs.GetInt ("Chinese") == 1) {

			if (gobjBtnRaceMode != null)
				imgBtnRaceMode.sprite = spriteImgChineseBtnRaceMode;


		} else if (PlayerPrefs.GetInt ("Chinese") == 0) {

			if (gobjBtnRaceMode != null)
				imgBtnRaceMode.sprite = spriteImgEngBtnRaceMode;
		}
	}



	/// <summary>
	/// Refreshes the race mode description graphic; it is skipped when its object is unassigned.
	/// </summary>
	public void MethodForBtnRaceModeDescriptionalChineseLanguage()
	{
		if (PlayerPrefs.GetInt ("Chinese") == 1) {
			

			if (gobjBtnRaceModeDescriptional != null)
				imgBtnRaceModeDescriptional.sprite = spriteImgChineseBtnRaceModeDescriptional;


		} else if (PlayerPrefs.GetInt ("Chinese") == 0) {

			if (gobjBtnRaceModeDescriptional != null)
				imgBtnRaceModeDescriptional.sprite = spriteImgEngBtnRaceModeDescriptional;
		}
	}




	/// <summary>
	/// Refreshes the race mode levels button from the saved key.
	/// </summary>
	public void MethodForBtnRaceModeLevelsChineseLanguage()
	{
		if (PlayerPrefs.GetInt ("Chinese") == 1) {

			if (gobjBtnRaceModeLevels != null)
				imgBtnRaceModeLevels.sprite = spriteImgChineseBtnRaceModeLevels;


		} else if (PlayerPrefs.GetInt ("Chinese") == 0) {

			if (gobjBtnRaceModeLevels != null)
				imgBtnRaceModeLevels.sprite = spriteImgEngBtnRaceModeLevels;
		}
	}




	/// <summary>
	/// Refreshes the easy difficulty button; it is independent of the medium and hard helpers.
	/// </summary>
	public void MethodForBtnRaceModeEasyChineseLanguage()
	{
		if (PlayerPrefs.GetInt ("Chinese") == 1) {

			if (gobjBtnRaceModeEasy != null)
				imgBtnRaceModeEasy.sprite = spriteImgChineseBtnRaceModeEasy;


		} else if (PlayerPrefs.GetInt ("Chinese") == 0) {

			if (gobjBtnRaceModeEasy != null)
				imgBtnRaceModeEasy.sprite = spriteImgEngBtnRaceModeEasy;
		}
	}



	/// <summary>
	/// Refreshes the medium difficulty button from the saved key.
	/// </summary>
	public void MethodForBtnRaceModeMediumChineseLanguage()
	{
		if (PlayerPrefs.GetInt ("Chinese") == 1) {

			if (gobjBtnRaceModeMedium != null)
				imgBtnRaceModeMedium.sprite = spriteImgChineseBtnRaceModeMedium;


		} else if (PlayerPrefs.GetInt ("Chinese") == 0) {

			if (gobjBtnRaceModeMedium != null)
				imgBtnRaceModeMedium.sprite = spriteImgEngBtnRaceModeMedium;
		}
	}




	/// <summary>
	/// Refreshes the hard difficulty button. This is the last call in both language handlers.
	/// </summary>
	public void MethodForBtnRaceModeHardChineseLanguage()
	{
		if (PlayerPrefs.GetInt ("Chinese") == 1) {

			if (gobjBtnRaceModeHard != null)
				imgBtnRaceModeHard.sprite = spriteImgChineseBtnRaceModeHard;


		} else if (PlayerPrefs.GetInt ("Chinese") == 0) {

			if (gobjBtnRaceModeHard != null)
				imgBtnRaceModeHard.sprite = spriteImgEngBtnRaceModeHard;
		}
	}











}
