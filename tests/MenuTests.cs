// Main menu (scene 0), driven through the menu's buttons with frames between.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Drives the main menu scene by calling MainMenuScript's button handlers directly, then asserting
/// which panels are active, what PlayerPrefs holds, which sprites and materials are shown, and
/// which scene is loaded. Saved progress and settings are written to PlayerPrefs before Menu()
/// loads the scene, and tests call Menu() again when the menu must re-read them. Language checks go
/// through the menu's objControllerLanugageClass and compare sprites and materials by reference
/// with Assert.Same. Host.Step and Run advance frames where a result only appears after an update.
/// Process-wide state such as the UI culture, Application.quitting, Console.Error and held keys is
/// restored in finally blocks.
/// </summary>
public class MenuTests : Play
{
	/// <summary>
	/// Each call loads scene 0 again and returns its MainMenuScript, so a test that changes
	/// PlayerPrefs can call it a second time to see the menu read them on load.
	/// </summary>
	static MainMenuScript Menu()
	{
		Load(0);
		return One<MainMenuScript>();
	}

	/// <summary>
	/// Tests compare this sprite with Assert.Same, so the Image must hold the very same asset
	/// object, not merely an equal one.
	/// </summary>
	static Sprite Sprite(GameObject go)
	{
		return go.GetComponent<Image>().sprite;
	}

	[Fact]
	public void MenuOpensOnTheMainPanelWithLocksFromSavedProgress()
	{
		// These keys are set before Menu() so the menu sees them on load: Lock2 is expected hidden
		// and Lock3 shown, while the race mode level 2 lock stays shown because no race key was
		// saved.
		PlayerPrefs.SetInt("UnlockedLevel3", 1);
		PlayerPrefs.SetInt("UnlockedLevelCareer3", 1);
		var menu = Menu();
		Assert.True(menu.MainMenuPanel.activeSelf);
		Assert.False(menu.ModeSelectionPanel.activeSelf);
		Assert.False(menu.Lock2.activeSelf);
		Assert.True(menu.Lock3.activeSelf);
		Assert.True(menu.gobjBtnLockRaceModeLevel2.activeSelf);
	}

	[Fact]
	public void MenuOpensOnModeSelectionRightAfterALevel()
	{
		// A nonzero NextLevel must open mode selection instead of the main panel, and the menu is
		// expected to reset it to 0.
		PlayerPrefs.SetInt("NextLevel", 1);
		var menu = Menu();
		Assert.True(menu.ModeSelectionPanel.activeSelf);
		Assert.False(menu.MainMenuPanel.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("NextLevel"));
	}

	[Fact]
	public void SettingsAreNormalisedToTrueOrFalse()
	{
		// "maybe" is neither value, so the menu is expected to rewrite it as "True"; a valid
		// "False" stays and turns on the vibration-off image.
		PlayerPrefs.SetString("Sound Status", "maybe");
		PlayerPrefs.SetString("Vibration", "False");
		var menu = Menu();
		Assert.Equal("True", PlayerPrefs.GetString("Sound Status"));
		Assert.Equal("False", PlayerPrefs.GetString("Vibration"));
		Assert.True(menu.VibrationOffImage.activeSelf);
		Assert.False(menu.VibrationONImage.activeSelf);
	}

	[Fact]
	public void OptionsToggleSoundAndVibrationAndSaveTheControlChoice()
	{
		var menu = Menu();
		menu.BtnOption();
		Assert.True(menu.OptionPanel.activeSelf);
		menu.BtnSound();
		// Sound effects on prefs and on the background music object are asserted only after a 0.1
		// s step. Vibration is checked straight after its press.
		Host.Step(0.1f);
		Assert.Equal("False", PlayerPrefs.GetString("Sound Status"));
		Assert.True(menu.SoundOffImage.activeSelf);
		Assert.False(menu.SoundONImage.activeSelf);
		Assert.False(menu.BckgroundMusic.activeSelf);
		menu.BtnSound();
		Host.Step(0.1f);
		Assert.Equal("True", PlayerPrefs.GetString("Sound Status"));
		Assert.True(menu.BckgroundMusic.activeSelf);

		menu.BtnVibration();
		Assert.Equal("False", PlayerPrefs.GetString("Vibration"));
		Assert.True(menu.VibrationOffImage.activeSelf);
		Assert.False(menu.VibrationONImage.activeSelf);
		menu.BtnVibration();
		Assert.Equal("True", PlayerPrefs.GetString("Vibration"));
		Assert.True(menu.VibrationONImage.activeSelf);

		// Each control button must save its number (steering 2, tilt 1, touch 0) and return to the
		// main panel, so options are reopened on every pass.
		foreach (var (press, value) in new (Action, int)[] { (menu.BtnSteeringCtrl, 2), (menu.BtnTiltCtrl, 1), (menu.BtnTouchCtrl, 0) })
		{
			menu.BtnOption();
			press();
			Assert.Equal(value, PlayerPrefs.GetInt("ControlSelect"));
			Assert.True(menu.MainMenuPanel.activeSelf);
			Assert.False(menu.OptionPanel.activeSelf);
		}
	}

	[Fact]
	public void SystemLanguagePicksChineseOrEnglishUntilOneIsChosen()
	{
		// CurrentUICulture is process-wide, so it is saved here and put back in finally.
		var culture = CultureInfo.CurrentUICulture;
		try
		{
			// With no language saved yet, a zh-CN UI culture must make the menu store Chinese = 1
			// and show the Chinese Play sprite.
			CultureInfo.CurrentUICulture = new CultureInfo("zh-CN");
			var menu = Menu();
			var language = menu.objControllerLanugageClass;
			Assert.Equal(1, PlayerPrefs.GetInt("Chinese"));
			Assert.Same(language.spriteImagePlayChinese, Sprite(language.gobjBtnPlay));
			// An explicit English choice must outlast a reload that still runs under zh-CN, so
			// Chinese reads 0 afterwards.
			language.BtnUKEnglish();
			language = Menu().objControllerLanugageClass;
			Assert.Equal(0, PlayerPrefs.GetInt("Chinese"));
			Assert.Same(language.spriteImagePlayEnglish, Sprite(language.gobjBtnPlay));
			// DeleteAll clears the saved choice so the en-GB case starts again from no choice and
			// must fall back to English.
			PlayerPrefs.DeleteAll();
			CultureInfo.CurrentUICulture = new CultureInfo("en-GB");
			language = Menu().objControllerLanugageClass;
			Assert.Equal(0, PlayerPrefs.GetInt("Chinese"));
			Assert.Same(language.spriteImagePlayEnglish, Sprite(language.gobjBtnPlay));
		}
		finally
		{
			CultureInfo.CurrentUICulture = culture;
		}
	}

	[Fact]
	public void LanguageButtonsSwapTheMenuSprites()
	{
		// Language buttons must write the key and swap sprites at once, without a reload; only a
		// sample of buttons is checked.
		var language = Menu().objControllerLanugageClass;
		language.BtnChineseLanguage();
		Assert.Equal(1, PlayerPrefs.GetInt("Chinese"));
		Assert.Same(language.spriteImageShareChinese, Sprite(language.gobjBtnShare));
		Assert.Same(language.spriteImgChineseBtnYesExitDialogue, Sprite(language.gobjBtnYesExitDialogue));
		Assert.Same(language.spriteImgChineseBtnRaceModeHard, Sprite(language.gobjBtnRaceModeHard));
		language.BtnUKEnglish();
		Assert.Equal(0, PlayerPrefs.GetInt("Chinese"));
		Assert.Same(language.spriteImageShareEnglish, Sprite(language.gobjBtnShare));
		Assert.Same(language.spriteImgEngBtnRaceModeHard, Sprite(language.gobjBtnRaceModeHard));
	}

	[Fact]
	public void EachPanelShowsItsSpriteInTheSavedLanguage()
	{
		var menu = Menu();
		var l = menu.objControllerLanugageClass;
		// Chinese is set after the menu loaded, so each panel must read the key when its button
		// opens it.
		PlayerPrefs.SetInt("Chinese", 1);
		// Each entry is a button, the object it shows, and the Chinese sprite that object must
		// carry after the press. They run in order, so Play comes before the mode buttons and
		// BtnLevel1 comes last.
		var panels = new (Action, GameObject, Sprite)[]
		{
			(menu.BtnPlay, l.gobjBtnCareerMode, l.spriteImgChineseBtnCareerMode),
			(menu.BtnOption, l.gobjOptionsMenuBg, l.spriteImgOptionsMenuBgChinese),
			(menu.BtnFreeModeSelection, l.gobjBtnFreeModeDescView, l.spriteImgChineseBtnFreeModeDescView),
			(menu.BtnCareerSelection, l.gobjBtnCareerModeDescView, l.spriteImgChineseBtnCareerModeDescView),
			(menu.BtnSneakyTrafficModeSelection, l.gobjBtnSneakyTrafficModeDescView, l.spriteImgChineseBtnSneakyTrafficModeDescView),
			(menu.BtnReverseChallengerSelection, l.gobjBtnReverseChallengeModeDescView, l.spriteImgChineseBtnReverseChallengeModeDescView),
			(menu.BtnTowModeSelection, l.gobjBtnTowingModeDescView, l.spriteImgChineseBtnTowingModeDescView),
			(menu.BtnTowRAMPModeSelection, l.gobjPnlTowRampMode, l.spriteImgChinesePnlTowRampMode),
			(menu.BtnCareerSelectionDescriptional, l.gobjSelectLevelBgCareerLvls, l.spriteImgChineseSelectLevelBgCareerLvls),
			(menu.BtnReverseChallengerSelectionDescriptional, l.gobjSelectLevelBgReverseChallengeLvls, l.spriteImgChineseSelectLevelBgReverseChallengeLvls),
			(menu.BtnTowModeSelectionDescriptional, l.gobjSelectLevelBgTowingLvls, l.spriteImgChineseSelectLevelBgTowingLvls),
			(menu.BtnLevel1, l.gobjPnlBusColorSelection, l.spriteImgChinesePnlBusColorSelection),
		};
		foreach (var (press, panel, sprite) in panels)
		{
			press();
			Assert.Same(sprite, Sprite(panel));
		}
		// Switching to 0 and reopening options must give the English background, so options
		// re-read the key on every open.
		PlayerPrefs.SetInt("Chinese", 0);
		menu.BtnOption();
		Assert.Same(l.spriteImgOptionsMenuBgEng, Sprite(l.gobjOptionsMenuBg));
	}

	[Fact]
	public void ModeDescriptionsOpenOneAtATime()
	{
		var menu = Menu();
		menu.BtnPlay();
		// Index j here is compared with AllPanelsDescriptions[j], so this order must match that
		// array's order.
		var descriptions = new Action[] { menu.BtnFreeModeSelection, menu.BtnCareerSelection, menu.BtnReverseChallengerSelection, menu.BtnSneakyTrafficModeSelection, menu.BtnTowModeSelection, menu.BtnTowRAMPModeSelection };
		for (int i = 0; i < descriptions.Length; i++)
		{
			descriptions[i]();
			for (int j = 0; j < descriptions.Length; j++)
				Assert.Equal(i == j, menu.AllPanelsDescriptions[j].activeSelf);
			Assert.False(menu.gobjPanelRaceModeDescriptionView.activeSelf);
		}
		// The race description is a separate object, and opening it must hide the last description
		// opened, index 5.
		menu.BtnRaceModeSelection();
		Assert.True(menu.gobjPanelRaceModeDescriptionView.activeSelf);
		Assert.False(menu.AllPanelsDescriptions[5].activeSelf);

		// BtnShowMoreModesDown toggles between the two mode pages and must also hide the race
		// description.
		menu.BtnShowMoreModesDown();
		Assert.False(menu.gobjModesPanel1.activeSelf);
		Assert.True(menu.gobjModesPanel2.activeSelf);
		Assert.False(menu.gobjPanelRaceModeDescriptionView.activeSelf);
		menu.BtnShowMoreModesDown();
		Assert.True(menu.gobjModesPanel1.activeSelf);
		Assert.False(menu.gobjModesPanel2.activeSelf);
	}

	[Fact]
	public void BackButtonsReturnToThePanelTheyName()
	{
		var menu = Menu();
		menu.BtnPlay();
		menu.BtnCareerSelectionDescriptional();
		Assert.True(menu.LevelSelectionPanel.activeSelf);
		menu.BtnBackLevelSelection();
		Assert.True(menu.ModeSelectionPanel.activeSelf);
		menu.BtnReverseChallengerSelectionDescriptional();
		Assert.True(menu.ReverseChallengerPanel.activeSelf);
		menu.BtnReverseChallengerSelectionBack();
		Assert.False(menu.ReverseChallengerPanel.activeSelf);
		menu.BtnTowModeSelectionDescriptional();
		Assert.True(menu.PanelTowBusLevelsSelection.activeSelf);
		menu.BtnTowingLevelsSelectionBack();
		Assert.False(menu.PanelTowBusLevelsSelection.activeSelf);
		menu.BtnTowRAMPModeSelectionDescriptional();
		Assert.True(menu.PanelTowBusRAMPLevelsSelection.activeSelf);
		menu.BtnTowingRAMPLevelsSelectionBack();
		Assert.False(menu.PanelTowBusRAMPLevelsSelection.activeSelf);
		menu.BtnShowMoreModesDown();
		menu.BtnRaceModeSelectionDesriptional();
		Assert.True(menu.gobjPanelRaceModeLevelsSelection.activeSelf);
		Assert.False(menu.ModeSelectionPanel.activeSelf);
		// Race back must return to mode selection on page 1, even though page 2 was showing
		// before.
		menu.BtnRaceSelectionBack();
		Assert.False(menu.gobjPanelRaceModeLevelsSelection.activeSelf);
		Assert.True(menu.ModeSelectionPanel.activeSelf);
		Assert.True(menu.gobjModesPanel1.activeSelf);
		Assert.False(menu.gobjModesPanel2.activeSelf);
		// Leaving mode selection from page 2 and pressing Play again must show page 1.
		menu.BtnShowMoreModesDown();
		menu.BtnModeSelectionBack();
		Assert.True(menu.MainMenuPanel.activeSelf);
		Assert.False(menu.ModeSelectionPanel.activeSelf);
		menu.BtnPlay();
		Assert.True(menu.gobjModesPanel1.activeSelf);
		Assert.False(menu.gobjModesPanel2.activeSelf);
	}

	/// <summary>
	/// Sets every unlock key the theory's choices need, with race keys running from
	/// UnlockedLevel2RaceMode to UnlockedLevel6RaceMode.
	/// </summary>
	static void UnlockEverything()
	{
		foreach (var key in new[] { "UnlockedLevel2BusTowMode", "UnlockedLevel2TowBusRampMode", "UnlockedLevelCareer3", "UnlockedLevelCareer4", "UnlockedLevelCareer5", "UnlockedLevelCareer6", "UnlockedLevelCareer7", "UnlockedLevelReverse9", "UnlockedLevelReverse10", "UnlockedLevelReverse11" })
			PlayerPrefs.SetInt(key, 1);
		for (int race = 2; race <= 6; race++)
			PlayerPrefs.SetInt("UnlockedLevel" + race + "RaceMode", 1);
	}

	/// <summary>
	/// Each case names a public MainMenuScript method and the scene expected after a colour and
	/// Start. Free mode maps to 1 and career levels follow, so BtnLevel3 gives 4.
	/// </summary>
	[Theory]
	[InlineData("BtnFreeModeSelectionDescriptional", 1)]
	[InlineData("BtnLevel1", 2)]
	[InlineData("BtnLevel2", 3)]
	[InlineData("BtnLevel3", 4)]
	[InlineData("BtnLevel4", 5)]
	[InlineData("BtnLevel5", 6)]
	[InlineData("BtnLevel6", 7)]
	[InlineData("BtnLevel7", 8)]
	[InlineData("BtnLevel8", 9)]
	[InlineData("BtnLevel9", 10)]
	[InlineData("BtnLevel10", 11)]
	[InlineData("BtnSneakyTrafficModeSelectionDescriptional", 12)]
	[InlineData("BtnTowSingleBuseLevelSelection", 13)]
	[InlineData("BtnTowDoubleBusesLevelSelection", 14)]
	[InlineData("BtnTowRampLevel1Selection", 15)]
	[InlineData("BtnTowRampLevel2Selection", 16)]
	[InlineData("BtnRaceLevel1EasySelection", 17)]
	[InlineData("BtnRaceLevel2MediumSelection", 18)]
	[InlineData("BtnRaceLevel3HardSelection", 19)]
	[InlineData("BtnRaceLevel4HardSelection", 20)]
	[InlineData("BtnRaceLevel5HardSelection", 21)]
	[InlineData("BtnRaceLevel6HardSelection", 22)]
	public void ChoiceThenColourThenStartLoadsThatScene(string choice, int scene)
	{
		UnlockEverything();
		var menu = Menu();
		// GetMethod returns null for a name it can't find, and Invoke on that null throws, so a
		// renamed handler fails here.
		typeof(MainMenuScript).GetMethod(choice).Invoke(menu, null);
		Assert.True(menu.gobjPanelBusColorSelection.activeSelf);
		var language = menu.objControllerLanugageClass;
		language.BtnCoffeeColor();
		// The coffee button must put element 0 of BusBodyCoffee on the body and the coffee door
		// material on the right door.
		Assert.Same(language.BusBodyCoffee[0], language.gobjPakBusMainBodyColorChange.GetComponent<MeshRenderer>().material);
		Assert.Same(language.matBusDoorRightCoffee, language.gobjBusDoorRight.GetComponent<MeshRenderer>().material);
		menu.BtnStartLevelAfterColorSelection();
		Assert.Equal(scene, Application.loadedLevel);
	}

	[Fact]
	public void LockedChoicesOpenAndLoadNothing()
	{
		var menu = Menu();
		// This test sets no unlock keys. Each of these choices must leave the colour panel closed,
		// and Start must leave scene 0 loaded.
		foreach (var choice in new Action[] { menu.BtnLevel2, menu.BtnLevel8, menu.BtnTowDoubleBusesLevelSelection, menu.BtnTowRampLevel2Selection, menu.BtnRaceLevel2MediumSelection })
		{
			choice();
			Assert.False(menu.gobjPanelBusColorSelection.activeSelf);
			menu.BtnStartLevelAfterColorSelection();
			Assert.Equal(0, Application.loadedLevel);
		}
	}

	[Fact]
	public void BackFromTheColourPanelClearsTheChoice()
	{
		var menu = Menu();
		menu.BtnLevel1();
		// Going back from the colour panel must drop the Level1 choice, so a later Start loads
		// nothing.
		menu.MethodGoBackFromPanelBusColorSelection();
		Assert.False(menu.gobjPanelBusColorSelection.activeSelf);
		menu.BtnStartLevelAfterColorSelection();
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void ColourKeysAreWrittenTogetherAndTheBusShowsTheSavedColour()
	{
		var language = Menu().objControllerLanugageClass;
		// Colour keys are exclusive: choosing green after blue must leave only BusColorGreen at 1,
		// read in Blue, Red, Coffee, Green order.
		language.BtnBlueColor();
		language.BtnGreenColor();
		Assert.Equal(new[] { 0, 0, 0, 1 }, new[] { "Blue", "Red", "Coffee", "Green" }.Select(c => PlayerPrefs.GetInt("BusColor" + c)));
		// A fresh load must apply the saved green to the bus body.
		language = Menu().objControllerLanugageClass;
		Assert.Same(language.BusBodyGreen[0], language.gobjPakBusMainBodyColorChange.GetComponent<MeshRenderer>().material);
	}

	[Fact]
	public void EscapeOnTheMainPanelOpensTheExitDialog()
	{
		var menu = Menu();
		bool quit = false;
		Action onQuit = () => quit = true;
		// Application.quitting is static, so the handler is removed in finally.
		Application.quitting += onQuit;
		try
		{
			menu.BtnPlay();
			// Escape held on mode selection must not open the exit dialog. After backing out to
			// the main panel with the key still held, the next step must open it.
			Host.HoldKey(KeyCode.Escape, true);
			Host.Step(0.1f);
			Assert.False(menu.ExitPanel.activeSelf);
			menu.BtnModeSelectionBack();
			Host.Step(0.1f);
			Host.HoldKey(KeyCode.Escape, false);
			Assert.True(menu.ExitPanel.activeSelf);
			Assert.False(menu.MainMenuPanel.activeSelf);
			// No must restore the main panel without quitting, and Yes must raise the quitting
			// event.
			menu.BtnNoClick();
			Assert.True(menu.MainMenuPanel.activeSelf);
			Assert.False(menu.ExitPanel.activeSelf);
			Assert.False(quit);
			menu.BtnYesClick();
			Assert.True(quit);
		}
		finally
		{
			Application.quitting -= onQuit;
			Host.HoldKey(KeyCode.Escape, false);
		}
	}

	[Fact]
	public void MoreAndShareOpenTheirAddresses()
	{
		var menu = Menu();
		// The two buttons are checked through what they write to Console.Error. Stderr is
		// redirected into a StringWriter and restored before asserting.
		var log = new StringWriter();
		var error = Console.Error;
		Console.SetError(log);
		try
		{
			menu.BtnMore();
			menu.BtnShare();
		}
		finally
		{
			Console.SetError(error);
		}
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en", log.ToString());
		// The share address is matched only up to its parameter, so whatever follows it doesn't
		// affect the check.
		Assert.Contains("OpenURL https://www.facebook.com/sharer/sharer.php?u=", log.ToString());
	}

	[Fact]
	public void MenuSceneryTurnsWalksAndKeepsFivePassengers()
	{
		Load(0);
		var bus = One<RotateBus>().transform;
		var walker = One<MenuCharacterMove>().transform;
		var stroller = One<Animatora>();
		// The last argument of each Assert.Equal below is the number of decimal places compared.
		// After Run(1) the bus must have turned 10 degrees about y, and the walker must be at x =
		// -4, facing 90 degrees with no tilt.
		float turned = bus.eulerAngles.y;
		Run(1);
		Assert.Equal(turned + 10, bus.eulerAngles.y, 1);
		Assert.Equal(-4, walker.position.x, 1);
		Assert.Equal(90, walker.eulerAngles.y, 0);
		Assert.Equal(0, walker.eulerAngles.x + walker.eulerAngles.z, 3);
		Run(10);
		// After Run(10) the stroller must be exactly on Target1. Moving Target1 to z = 50 and
		// running once more must then leave it at z = 5.
		Assert.True(stroller.transform.position == stroller.Target1.position);
		Assert.Equal(0, stroller.transform.eulerAngles.y, 0);
		stroller.Target1.position = new Vector3(0, 0, 50);
		Run(1);
		Assert.Equal(5, stroller.transform.position.z, 3);

		var passenger = GameObject.Find("MenuPassenger3(Clone)");
		Assert.True(passenger.transform.position == GameObject.Find("PassInsPoint3").transform.position);
		var trigger = One<MenuPassTrigger>().gameObject;
		// The walker and the passenger both enter the trigger. After one step only the passenger
		// must be gone, and after a second step a new clone with the same name must appear.
		Enter(trigger, walker.gameObject);
		Enter(trigger, passenger);
		Host.Step(0.1f);
		// Unity overloads == so a destroyed object compares equal to null, which is why this uses
		// == rather than Assert.Null.
		Assert.True(passenger == null);
		Assert.True(walker.gameObject != null);
		Host.Step(0.1f);
		Assert.True(GameObject.Find("MenuPassenger3(Clone)") != null);
		// Exactly five cloned objects with box colliders must exist, so the passenger removed by
		// the trigger was replaced.
		Assert.Equal(5, UnityEngine.Object.FindObjectsOfType<BoxCollider>().Count(c => c.gameObject.name.EndsWith("(Clone)")));
	}
}
