// In-level HUD: GameController, IndicationLights and BusHornEventTriggers in career level 1 (scene 2)
// and in a few other scenes built with the same HUD.
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// HudTests drives one HUD per test and often sets static flags such as MissionCompleted,
/// MissionFailed or FWD_REWBool directly, so each assert checks how the HUD reacts to those statics
/// on the following step rather than through real gameplay.
/// </summary>
public class HudTests : Play
{
	/// <summary>
	/// Loads build index 2 and returns its only Level1, whose GameCtrlr field is the HUD most tests
	/// work on.
	/// </summary>
	static Level1 Level()
	{
		Load(2);
		return One<Level1>();
	}

	/// <summary>A scene with only the bus and the HUD, registered under a build index.</summary>
	static GameController HudScene(int index, float seconds)
	{
		// The generated scene takes over the given build index, so tests can reach scene-specific
		// HUD branches without the real level; seconds becomes the time limit, and index 1 with
		// zero seconds is the free-mode case.
		Host.RegisterScene(index, null, () => Scenes.Hud(Scenes.PlayerBus(), Scenes.Make("Canvas"), seconds));
		Load(index);
		return One<GameController>();
	}

	static Sprite Sprite(string name)
	{
		// Returns the sprite the named UI Image shows now, so asserts compare sprite references
		// with Assert.Same.
		return GameObject.Find(name).GetComponent<Image>().sprite;
	}

	static void ClickGear()
	{
		// Clicks a fixed screen point that the gear test expects to hit the gear button, then
		// steps once so the click is handled before the test asserts.
		Host.Click(1700, 600);
		Host.Step(0.1f);
	}

	[Fact]
	public void CountdownShowsTimeLeftTurnsRedAndFailsAtZero()
	{
		var hud = Level().GameCtrlr;
		// 75.5 seconds left shows as "01:15:00": whole minutes, then whole seconds, then a field
		// that stays 00 in every assert here.
		hud.timer = 75.5f;
		Host.Step(0.5f);
		Assert.Equal("01:15:00", hud.TimeShow.text);
		Assert.NotEqual(Color.red, hud.TimeShow.color);
		// From 12 the two half-second steps reach 11.0, which still shows "00:11:00" and is not
		// red; one more step reaches 10.5 and turns the text red, so the switch happens below 11.
		hud.timer = 12;
		Host.Step(0.5f);
		Host.Step(0.5f);
		Assert.Equal("00:11:00", hud.TimeShow.text);
		Assert.NotEqual(Color.red, hud.TimeShow.color);
		Host.Step(0.5f);
		Assert.Equal(Color.red, hud.TimeShow.color);
		Assert.False(hud.LevelFailDialogue.activeSelf);
		// Eleven more seconds drive the timer past zero: the text stops at "00:00:00" rather than
		// going negative, and the fail dialog opens.
		Run(11);
		Assert.Equal("00:00:00", hud.TimeShow.text);
		Assert.True(hud.LevelFailDialogue.activeSelf);
	}

	[Fact]
	public void FreeModeNeverFailsOnTime()
	{
		// A zero time limit is shown as "00:00:00" but never counts down to a failure.
		var hud = HudScene(1, 0);
		Run(1);
		Assert.Equal("00:00:00", hud.TimeShow.text);
		Assert.False(hud.LevelFailDialogue.activeSelf);
	}

	[Fact]
	public void PauseStopsTheCountdownAndTimersUntilResume()
	{
		var level = Level();
		var hud = level.GameCtrlr;
		hud.PauseClick();
		Host.Step(0.1f);
		Assert.True(hud.PauseDialogue.activeSelf);
		Assert.False(hud.PauseBtn.activeSelf);
		string shown = hud.TimeShow.text;
		// The stop markers are entered while the game is paused, so the doors staying shut and the
		// clock text not changing show that both are held back by the pause.
		foreach (var marker in new[] { "PickUpStop1", "PickUpStop2", "PickUpStop3", "PickUpStop4" })
			Enter(level.gameObject, GameObject.Find(marker));
		Run(2);
		Assert.Equal(shown, hud.TimeShow.text);
		Assert.False(level.anim.GetBool("LOpen"));
		// After Resume the bus is still parked in the markers, so the doors open within a second;
		// the parking was delayed by the pause, not lost.
		hud.Resume();
		Run(1);
		Assert.False(hud.PauseDialogue.activeSelf);
		Assert.True(level.anim.GetBool("LOpen"));
	}

	[Fact]
	public void RestartReloadsTheLevelAndMainMenuLoadsTheMenu()
	{
		var hud = Level().GameCtrlr;
		hud.RestartLevel();
		Assert.Equal(2, Application.loadedLevel);
		// A Unity object destroyed by the reload only compares equal to null through its ==
		// operator, so the test uses == null and not Assert.Null.
		Assert.True(hud == null);
		Host.Step(0.1f);
		One<GameController>().MainMenu();
		Assert.Equal(0, Application.loadedLevel);
		Assert.NotNull(One<MainMenuScript>());
	}

	[Fact]
	public void LevelCompleteShowsTheDialogOnceAndUnlocksTheNextLevel()
	{
		var hud = Level().GameCtrlr;
		// Both flags are set so the test can check that the HUD clears both once it has shown the
		// dialog.
		Level1.MissionCompleted = true;
		Level4.MissionCompleted = true;
		Host.Step(0.1f);
		Assert.True(hud.LevelCompleteDialogue.activeSelf);
		Assert.False(Level1.MissionCompleted || Level4.MissionCompleted);
		Assert.Equal(1, PlayerPrefs.GetInt("UnlockedLevel3"));
		Assert.Equal(1, PlayerPrefs.GetInt("UnlockedLevelCareer3"));
		string shown = hud.TimeShow.text;
		// The unlock is cleared and must stay cleared, and the clock text must not change, which
		// shows the completion step runs once and not on every frame.
		PlayerPrefs.SetInt("UnlockedLevel3", 0);
		Run(1);
		Assert.Equal(0, PlayerPrefs.GetInt("UnlockedLevel3"));
		Assert.Equal(shown, hud.TimeShow.text);
		// Next goes back to the menu at index 0 with the mode-selection panel already open.
		hud.Next();
		Host.Step(0.1f);
		Assert.Equal(0, Application.loadedLevel);
		Assert.True(One<MainMenuScript>().ModeSelectionPanel.activeSelf);
	}

	[Fact]
	public void RaceCompleteUnlocksTheNextRace()
	{
		var hud = HudScene(17, 60);
		LevelToChainPassenger.MissionCompleted = true;
		Host.Step(0.1f);
		Assert.True(hud.LevelCompleteDialogue.activeSelf);
		// Finishing the race scene at index 17 unlocks only the second race and leaves the third
		// locked.
		Assert.Equal(1, PlayerPrefs.GetInt("UnlockedLevel2RaceMode"));
		Assert.Equal(0, PlayerPrefs.GetInt("UnlockedLevel3RaceMode"));
	}

	[Fact]
	public void NextAfterScene4ShowsTheActivationMessageFirst()
	{
		var hud = HudScene(4, 60);
		Level4.MissionCompleted = true;
		Host.Step(0.1f);
		hud.Next();
		Host.Step(0.1f);
		Assert.True(hud.PnlMsgSneakyTrafficMode.activeSelf);
		// At scene 4, Next first shows the message panel and keeps the scene loaded; within three
		// seconds it loads the menu and sets the unlock.
		Assert.Equal(4, Application.loadedLevel);
		Run(3);
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("UnlockedLevelSneakyTraffcMd"));
	}

	[Fact]
	public void FailureOffersRewindThenFailsAfterFourSeconds()
	{
		var level = Level();
		var hud = level.GameCtrlr;
		// Touching an object tagged DestroyingCube fails the mission. The rewind offer then lasts
		// about four seconds: at 3.6 s there is still no fail dialog, and by 4.6 s the offer is
		// gone and the level has failed.
		Enter(level.gameObject, Tagged("DestroyingCube"));
		Host.Step(0.1f);
		Assert.True(hud.RewindDialogue.activeSelf);
		Run(3.5f);
		Assert.False(hud.LevelFailDialogue.activeSelf);
		Run(1);
		Assert.False(hud.RewindDialogue.activeSelf);
		Assert.True(hud.LevelFailDialogue.activeSelf);
	}

	static void FailAndRewind(GameController hud)
	{
		// One full rewind cycle: the rewind runs for about three seconds, then the scene stays
		// frozen for one more second before play resumes.
		PlayerCheck.MissionFailed = true;
		Host.Step(0.1f);
		Assert.True(hud.RewindDialogue.activeSelf);
		hud.btnRewind();
		Host.Step(0.1f);
		Assert.True(RewindManager.RewindStarted);
		Assert.False(hud.RewindDialogue.activeSelf);
		Run(3);
		Assert.False(RewindManager.RewindStarted);
		Assert.True(RewindManager.Freezed);
		Run(1);
		Assert.False(RewindManager.Freezed);
	}

	[Fact]
	public void RewindFreezesTheSceneForASecondAndCountsUpToFive()
	{
		var hud = Level().GameCtrlr;
		// The bus is made non-kinematic first so that the freeze can be seen as isKinematic
		// turning true and then false again.
		hud.myRigidBus.isKinematic = false;
		PlayerCheck.MissionFailed = true;
		Host.Step(0.1f);
		hud.btnRewind();
		Run(3.1f);
		Assert.True(hud.myRigidBus.isKinematic);
		Run(1);
		Assert.False(hud.myRigidBus.isKinematic);
		// Four more cycles bring the total to five rewinds; the sixth failure offers the reward-ad
		// dialog instead of a rewind.
		for (int i = 1; i < 5; i++)
			FailAndRewind(hud);
		PlayerCheck.MissionFailed = true;
		Host.Step(0.1f);
		Assert.False(hud.RewindDialogue.activeSelf);
		Assert.True(hud.RewardAdDialogue.activeSelf);
		// Declining the ad fails the level and leaves the RewardAd preference at 0.
		hud.BtnNoRewardVideoDialogue();
		Host.Step(0.1f);
		Assert.True(hud.LevelFailDialogue.activeSelf);
		Assert.False(hud.RewardAdDialogue.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("RewardAd"));
	}

	/// <summary>
	/// Uses up all five rewinds and returns the HUD while the reward-ad dialog is open.
	/// </summary>
	static GameController RewindFiveTimes()
	{
		var hud = Level().GameCtrlr;
		for (int i = 0; i < 5; i++)
			FailAndRewind(hud);
		PlayerCheck.MissionFailed = true;
		Host.Step(0.1f);
		Assert.True(hud.RewardAdDialogue.activeSelf);
		return hud;
	}

	[Fact]
	public void RewardAdWithNoAdReadyFailsTheLevel()
	{
		var hud = RewindFiveTimes();
		hud.BtnYesRewardVideoDialogue();
		Host.Step(0.1f);
		Assert.True(hud.LevelFailDialogue.activeSelf);
		Assert.False(hud.RewardAdDialogue.activeSelf);
	}

	[Fact]
	public void AFinishedRewardAdBringsTheRewindsBack()
	{
		var hud = RewindFiveTimes();
		// With a finished ad result ready, the yes button reopens the rewind dialog at once,
		// without waiting a frame; the FailAndRewind call that follows shows the rewind count was
		// reset.
		Advertisement.ReadyTestAd(ShowResult.Finished);
		hud.BtnYesRewardVideoDialogue();
		Assert.True(hud.RewindDialogue.activeSelf);
		Assert.False(hud.RewardAdDialogue.activeSelf);
		Host.Step(0.1f);
		Assert.True(hud.RewindDialogue.activeSelf);
		Assert.False(hud.RewardAdDialogue.activeSelf);
		Assert.False(hud.LevelFailDialogue.activeSelf);
		FailAndRewind(hud);
	}

	[Fact]
	public void HeadLightsCycleDimFullOffAndTheSpotLightsFollow()
	{
		var level = Level();
		var hud = level.GameCtrlr;
		// CowMoveTrue only holds the three spotlights; none is lit before the first press.
		var cows = level.gameObject.AddComponent<CowMoveTrue>();
		cows.SpotLightDim1 = Scenes.Make("SpotLightDim1");
		cows.SpotLightDim2 = Scenes.Make("SpotLightDim2");
		cows.SpotLightFull = Scenes.Make("SpotLightFull");
		Host.Step(0.1f);
		Assert.False(cows.SpotLightDim1.activeSelf);
		// Starting from off, each press moves dim (2), full (3), off (1), then back to dim. Both
		// dim lights are on in dim and in full mode, and the full light only in full mode.
		var expected = new[] { (2, hud.HeadLightsDimImage, true, false), (3, hud.HeadLightsFullImage, true, true), (1, hud.HeadLightsOffImage, false, false), (2, hud.HeadLightsDimImage, true, false) };
		foreach (var (mode, sprite, dim, full) in expected)
		{
			hud.BtnHeadLights();
			Host.Step(0.1f);
			Assert.Equal(mode, GameController.IntHeadLights);
			Assert.Same(sprite, Sprite("HeadLights"));
			Assert.Equal(dim, cows.SpotLightDim1.activeSelf && cows.SpotLightDim2.activeSelf);
			Assert.Equal(full, cows.SpotLightFull.activeSelf);
		}
	}

	[Fact]
	public void HandBrakeHoldsTheBusAsleepUntilReleased()
	{
		var hud = Level().GameCtrlr;
		hud.BtnHandBrake();
		Host.Step(0.1f);
		Assert.True(hud.MyRigidBusForHandBrake.IsSleeping());
		Assert.Same(hud.HandBrakeActive, Sprite("ButtonHandBrake"));
		// The hand brake puts the bus back to sleep on each step, so waking it by hand does not
		// release it; only a second press does.
		hud.MyRigidBusForHandBrake.WakeUp();
		Host.Step(0.1f);
		Assert.True(hud.MyRigidBusForHandBrake.IsSleeping());
		hud.BtnHandBrake();
		Host.Step(0.1f);
		Assert.False(hud.MyRigidBusForHandBrake.IsSleeping());
		Assert.Same(hud.HandBrakeInActiveImage, Sprite("ButtonHandBrake"));
	}

	[Fact]
	public void IndicatorsBlinkWithTheirSoundUntilPressedAgain()
	{
		Level();
		var lights = One<IndicationLights>();
		var sound = lights.GetComponent<AudioSource>();
		// The right indicator blinks in half-second phases, lit with the second sprite and then
		// dark with the first, and the tick sound keeps playing between them.
		lights.RightIndication();
		Host.Step(0.5f);
		Assert.True(lights.RightIndicationLightsObj.activeSelf);
		Assert.Same(lights.SecondRightImage, Sprite("ButtonRightIndication"));
		Assert.True(sound.isPlaying);
		Host.Step(0.5f);
		Assert.False(lights.RightIndicationLightsObj.activeSelf);
		Assert.Same(lights.FirstRightImage, Sprite("ButtonRightIndication"));
		// Turning on the left indicator switches the right one off, and pressing the same
		// indicator again stops the blinking and the sound.
		lights.LeftIndication();
		Host.Step(0.5f);
		Assert.True(lights.LeftIndicationLightsObj.activeSelf);
		Assert.False(lights.RightIndicationLightsObj.activeSelf);
		Assert.Same(lights.mySecondLeftImage, Sprite("ButtonLeftIndication"));
		lights.LeftIndication();
		Host.Step(0.5f);
		Assert.False(lights.LeftIndicationLightsObj.activeSelf);
		Assert.False(sound.isPlaying);
		// The hazard mode blinks both lights in the same phase, and pressing it a second time
		// turns both off and stops the sound.
		lights.DoubleIndications();
		Host.Step(0.5f);
		Assert.True(lights.LeftIndicationLightsObj.activeSelf && lights.RightIndicationLightsObj.activeSelf);
		Host.Step(0.5f);
		Assert.False(lights.LeftIndicationLightsObj.activeSelf || lights.RightIndicationLightsObj.activeSelf);
		lights.DoubleIndications();
		Host.Step(0.5f);
		Assert.False(lights.LeftIndicationLightsObj.activeSelf || lights.RightIndicationLightsObj.activeSelf);
		Assert.False(sound.isPlaying);
	}

	[Fact]
	public void HornCountsAHonkAndSoundsOncePerPress()
	{
		Level();
		var horn = Scenes.Make("Horn").AddComponent<BusHornEventTriggers>();
		horn.HornSound = new AudioClip { name = "Horn" };
		Host.Step(0.1f);
		BusHornEventTriggers.IntCowMove = 0;
		// The honk counter goes up during the pointer-down call itself, before any step runs.
		horn.BtnHornPointerDown();
		Assert.Equal(1, BusHornEventTriggers.IntCowMove);
		Host.Step(0.1f);
		// "One shot audio" is the name of the object AudioSource.PlayClipAtPoint creates; it plays
		// the horn clip and is gone by the next step.
		Assert.Same(horn.HornSound, GameObject.Find("One shot audio").GetComponent<AudioSource>().clip);
		Host.Step(0.1f);
		Assert.Null(GameObject.Find("One shot audio"));
		horn.BtnHornPointerUp();
	}

	[Fact]
	public void GearButtonSwitchesToReverseAndBack()
	{
		var level = Level();
		var hud = level.GameCtrlr;
		var beep = hud.GetComponent<AudioSource>();
		// Reverse is entered as soon as the click is handled. The beep starts within two steps and
		// the reverse camera replaces the main one, while the reverse-lights sprite shows on first
		// and then off after another 0.2 s.
		RCCCarControllerV2.FWD_REWBool = true;
		ClickGear();
		Assert.False(RCCCarControllerV2.FWD_REWBool);
		Assert.True(hud.BoolReverseCamera);
		Host.Step(0.1f);
		Host.Step(0.1f);
		Assert.True(beep.isPlaying);
		Assert.True(level.CameraReverseGear.enabled);
		Assert.False(level.MainCamera.enabled);
		Assert.Same(hud.ReverseLightsOnImage, Sprite("ReverseLights"));
		Host.Step(0.2f);
		Assert.Same(hud.ReverseLightsOffImage, Sprite("ReverseLights"));
		ClickGear();
		Host.Step(0.1f);
		Assert.True(RCCCarControllerV2.FWD_REWBool);
		Assert.False(beep.isPlaying);
		Assert.True(level.MainCamera.enabled);
		Assert.False(level.CameraReverseGear.enabled);
		Assert.Same(hud.ReverseLightsOffImage, Sprite("ReverseLights"));
		// While the game is paused the same click leaves the gear in forward.
		hud.PauseClick();
		ClickGear();
		Assert.True(RCCCarControllerV2.FWD_REWBool);
	}

	[Fact]
	public void ControlChangeCyclesOneToThree()
	{
		var hud = Level().GameCtrlr;
		// Each press adds one to the counter and wraps from 3 back to 1.
		RCCCarControllerV2.ControlCounter = 1;
		foreach (int expected in new[] { 2, 3, 1 })
		{
			hud.btnControlChange();
			Assert.Equal(expected, RCCCarControllerV2.ControlCounter);
		}
	}

	[Fact]
	public void LevelMenuTogglesAndLoadsLevelsByName()
	{
		var hud = Level().GameCtrlr;
		hud.btnLevels();
		Assert.True(hud.GOBLevelSelectionMenu.activeSelf);
		hud.btnLevels();
		Assert.False(hud.GOBLevelSelectionMenu.activeSelf);
		// names[0] is never registered because btnLevel1 loads index 2. Every other name goes to
		// index 30+i, so btnLevel2 has to load the scene named "Level3" at index 31 and btnLevel6
		// the one named "NewLevel2" at index 35.
		var names = new[] { "Level1", "Level3", "Level4", "Level5", "Level6", "NewLevel2" };
		for (int i = 1; i < names.Length; i++)
			Host.RegisterScene(30 + i, names[i], () => Scenes.Hud(Scenes.PlayerBus(), Scenes.Make("Canvas"), 60));
		var buttons = new Action<GameController>[] { h => h.btnLevel1(), h => h.btnLevel2(), h => h.btnLevel3(), h => h.btnLevel4(), h => h.btnLevel5(), h => h.btnLevel6() };
		for (int i = 0; i < buttons.Length; i++)
		{
			buttons[i](hud);
			Host.Step(0.1f);
			Assert.Equal(i == 0 ? 2 : 30 + i, Application.loadedLevel);
			// Each load destroys the old HUD, so the next button has to be pressed on the newly
			// loaded one.
			hud = One<GameController>();
		}
	}
}
