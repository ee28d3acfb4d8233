// Gameplay: traffic, tow, race, cows, crash check, passenger cry and water tiles, played through the
// contacts and button presses a player would cause.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test loads or registers a scene and drives it with simulated contacts, button calls and
/// timed steps. It then asserts on active flags, kinematic bodies, joints, sounds and the HUD
/// dialogs.
/// </summary>
public class GameplayTests : Play
{
	/// <summary>
	/// Makes a named object at (x, z) with a Rigidbody, so that a test can read its isKinematic
	/// flag.
	/// </summary>
	static GameObject Body(string name, float x, float z)
	{
		var go = Scenes.Make(name).At(x, z);
		go.AddComponent<Rigidbody>();
		return go;
	}

	/// <summary>The player bus of the tow and race levels: PakBus with LevelToChainPassenger, its
	/// hidden references assigned, the HUD and a drop-off stop at z 300.</summary>
	internal static LevelToChainPassenger TowBus(GameObject canvas)
	{
		var bus = Scenes.PlayerBus();
		var level = bus.AddComponent<LevelToChainPassenger>();
		level.GameCtrlr = Scenes.Hud(bus, canvas, 300);
		// The handbrake body is the bus's own Rigidbody, so HookUp can pass it on as the
		// controller's player body.
		level.MyRigidBusForHandBrake = bus.GetComponent<Rigidbody>();
		level.anim = Scenes.Make("DoorLeft", bus).AddComponent<Animator>();
		level.animRearRPart2 = Scenes.Make("DoorRearRight", bus).AddComponent<Animator>();
		level.animRearLeftPart1 = Scenes.Make("DoorRearLeft1", bus).AddComponent<Animator>();
		level.animRearLeftPart2 = Scenes.Make("DoorRearLeft2", bus).AddComponent<Animator>();
		level.AnimBusBodyGoDownUp = Scenes.Make("Body", bus).AddComponent<Animator>();
		level.BusStopCamera = Scenes.Make("BusStopCamera").AddComponent<Camera>();
		level.MainCamera = Scenes.Make("MainCamera").AddComponent<Camera>();
		level.BusAirSound = new AudioClip();
		// Four GreenRect objects fill ArryGobGreenRects, with no parent.
		level.ArryGobGreenRects = Scenes.Objects("GreenRect", 4, null);
		Scenes.Wire(level, canvas);
		Scenes.Rcc(level.GasRcc, level.BrakeRcc, level.RightRcc, level.LeftRcc);
		// The stop at z 300 matches the distance given to the HUD, and DropOffCompletes finds its
		// numbered parts by the DropStop name.
		Scenes.Stop("DropStop", 300);
		return level;
	}

	/// <summary>
	/// Sequence: park at the second stop and let passengers leave at DropStop1 and DropStop2, then
	/// park at the final stop. After 1.5 s the left door must be open, and once the last passenger
	/// exits, the completion dialog must appear.
	/// </summary>
	static void DropOffCompletes(LevelToChainPassenger level)
	{
		Scenes.Park(level.gameObject, "DropStop", 2);
		foreach (var i in new[] { 1, 2 })
			Exit(level.gameObject, GameObject.Find("DropStop" + i));
		Scenes.Park(level.gameObject, "DropStop");
		Run(1.5f);
		Assert.True(level.anim.GetBool("LOpen"));
		Exit(level.gameObject, Tagged("LastDropPassenger"));
		Run(3.4f);
		// The two steps bracket the delay: the dialog is not shown 3.4 s after the last exit but
		// is shown by 3.7 s.
		Assert.False(level.GameCtrlr.LevelCompleteDialogue.activeSelf);
		Run(0.3f);
		Assert.True(level.GameCtrlr.LevelCompleteDialogue.activeSelf);
	}

	/// <summary>
	/// Registers a scene at the given index whose player bus carries IncomingBusesActiveTrue, with
	/// eight incoming buses and three broken buses, then loads it and returns the only instance.
	/// </summary>
	static IncomingBusesActiveTrue Traffic(int scene)
	{
		Host.RegisterScene(scene, null, () =>
		{
			var traffic = Scenes.PlayerBus().AddComponent<IncomingBusesActiveTrue>();
			// Bus i sits at (10, 50·i), so bus 3, for example, is at z 150.
			traffic.ArrayIncomingBuses = Enumerable.Range(0, 8).Select(i => Body("IncomingBus" + i, 10, 50 * i)).ToArray();
			traffic.ToChainingBuses = Scenes.Objects("BrokenBus", 3, null);
			Scenes.Wire(traffic, null);
		});
		Load(scene);
		return One<IncomingBusesActiveTrue>();
	}

	[Fact]
	public void SneakyTrafficReleasesIncomingBusesStageByStage()
	{
		var traffic = Traffic(12);
		var buses = traffic.ArrayIncomingBuses;
		Assert.True(buses.All(b => b.GetComponent<Rigidbody>().isKinematic));
		// The buses start kinematic, and by 2.1 s all eight are inactive.
		Run(2.1f);
		Assert.DoesNotContain(buses, b => b.activeSelf);
		// Expected active buses for each counter contact in turn. The third contact activates
		// buses 3 and 6, and bus 6 appears again in the sixth stage with bus 7.
		var stages = new[] { new[] { 0 }, new[] { 1, 2 }, new[] { 3, 6 }, new[] { 4 }, new[] { 5 }, new[] { 6, 7 }, new[] { 7 } };
		for (int stage = 0; stage < stages.Length; stage++)
		{
			// Hiding every bus first means each stage only sees what its own contact switched on.
			foreach (var bus in buses)
				bus.SetActive(false);
			// A new counter is fetched each round because the previous one is destroyed after its
			// exit, as the end of the loop checks.
			var counter = Tagged("IncomingBusCounter");
			Enter(traffic.gameObject, counter);
			for (int i = 0; i < 8; i++)
			{
				Assert.Equal(stages[stage].Contains(i), buses[i].activeSelf);
				if (stages[stage].Contains(i))
					Assert.False(buses[i].GetComponent<Rigidbody>().isKinematic);
			}
			// The gray standing collider turns on from the fourth contact and the white one from
			// the fifth, and both stay on.
			Assert.Equal(stage >= 3, traffic.GObjStandingGrayBusCollider1.activeSelf);
			Assert.Equal(stage >= 4, traffic.GObjStandingWhiteBusCollider6.activeSelf);
			Exit(traffic.gameObject, counter);
			// The step lets the destruction queued on exit take effect, so the counter then
			// compares equal to null.
			Host.Step(0.1f);
			Assert.True(counter == null);
			Assert.Equal(stage >= 3, traffic.CubeTrafficMsgActivator.activeSelf);
		}
	}

	[Fact]
	public void TrafficMessageShowsInTheSavedLanguage()
	{
		var traffic = Traffic(12);
		// The saved Chinese flag decides which text object shows. It is changed between the two
		// entries so that one trigger checks both languages.
		PlayerPrefs.SetInt("Chinese", 1);
		var message = Tagged("IncomingBusTrafficMsg");
		Enter(traffic.gameObject, message);
		Assert.True(traffic.GObjTextTrafficMsgAndGotBtn.activeSelf);
		Assert.True(traffic.gobjTextChinese.activeSelf);
		Assert.False(traffic.gobjTextEnglish.activeSelf);
		traffic.BtnGotTrafficMsg();
		Assert.False(traffic.GObjTextTrafficMsgAndGotBtn.activeSelf);
		PlayerPrefs.SetInt("Chinese", 0);
		Enter(traffic.gameObject, message);
		Assert.True(traffic.gobjTextEnglish.activeSelf);
		Assert.False(traffic.gobjTextChinese.activeSelf);
		// Leaving the message trigger turns on the last white bus activator, and after a step the
		// trigger itself is destroyed.
		Exit(traffic.gameObject, message);
		Assert.True(traffic.CubeActivatorLastWhiteBus.activeSelf);
		Host.Step(0.1f);
		Assert.True(message == null);
	}

	[Fact]
	public void TowLevelCountersShowTheNextBrokenBus()
	{
		var traffic = Traffic(14);
		// In scene 14 the three broken buses start hidden.
		Assert.DoesNotContain(traffic.ToChainingBuses, b => b.activeSelf);
		// Each counter pass reveals one more broken bus. After the second pass, for example, buses
		// 0 and 1 are active and bus 2 is not.
		for (int i = 0; i < 3; i++)
		{
			var counter = Tagged("IncomingBusCounter");
			Enter(traffic.gameObject, counter);
			Exit(traffic.gameObject, counter);
			for (int j = 0; j < 3; j++)
				Assert.Equal(j <= i, traffic.ToChainingBuses[j].activeSelf);
		}
		var message = Tagged("MsgForSecondBrokenBus");
		Enter(traffic.gameObject, message);
		Assert.True(traffic.GObjTextForSecondBrokenBus.activeSelf);
		Exit(traffic.gameObject, message);
		// The second-bus message stays up for about 15 s after the exit: it is still shown at 14.9
		// s and gone by 15.2 s.
		Run(14.9f);
		Assert.True(traffic.GObjTextForSecondBrokenBus.activeSelf);
		Run(0.3f);
		Assert.False(traffic.GObjTextForSecondBrokenBus.activeSelf);
	}

	[Fact]
	public void AIBusHoldsWhileThePlayerIsInItsSensor()
	{
		Load(2);
		var sensor = Scenes.Make("AIBusSensor").AddComponent<AIBusSensor>();
		sensor.AIRigidBus = Body("AIBus", 5, 5).GetComponent<Rigidbody>();
		var bus = One<Level1>().gameObject;
		Host.Step(0.1f);
		// An incoming bus in the sensor leaves the AI bus moving. Only the player's bus makes it
		// kinematic, and leaving the sensor releases it again.
		Enter(sensor.gameObject, Tagged("IncomingBus"));
		Assert.False(sensor.AIRigidBus.isKinematic);
		Enter(sensor.gameObject, bus);
		Assert.True(sensor.AIRigidBus.isKinematic);
		Exit(sensor.gameObject, bus);
		Assert.False(sensor.AIRigidBus.isKinematic);
	}

	[Fact]
	public void CrashWithAnAIBusFailsTheMissionAfterTheCrashSound()
	{
		Load(2);
		var hud = One<GameController>();
		var sensor = Scenes.Make("AIBusSensorDestroy");
		var sound = sensor.AddComponent<AudioSource>();
		var crash = sensor.AddComponent<AIBusSensorDestroy>();
		crash.PropertyLevelFailed = hud;
		crash.AudioBusCrashCry = new AudioClip();
		Host.Step(0.1f);
		Enter(sensor, One<Level1>().gameObject);
		Assert.True(sound.isPlaying);
		// After the sound is stopped, a second contact plays nothing, so the crash sound only
		// plays on the first contact.
		sound.Stop();
		Enter(sensor, One<Level1>().gameObject);
		Assert.False(sound.isPlaying);
		// The fail dialog follows the crash by more than 1.4 s and at most 1.8 s.
		Run(1.4f);
		Assert.False(hud.LevelFailDialogue.activeSelf);
		Run(0.4f);
		Assert.True(hud.LevelFailDialogue.activeSelf);
	}

	[Fact]
	public void IncomingBusesAreRemovedAtTheirEndPointsUnlessKept()
	{
		Load(2);
		var sensors = new[] { false, false, true }.Select(keep =>
		{
			var crash = Scenes.Make("AIBusSensorDestroy").AddComponent<AIBusSensorDestroy>();
			crash.GObjDestroyIncomingBus = Scenes.Make("IncomingBus");
			crash.BoolBusShouldDestroy = keep;
			return crash;
		}).ToArray();
		Host.Step(0.1f);
		// With BoolBusShouldDestroy false, either an end-point contact or a cube contact removes
		// the bus. With it true, the bus survives both.
		Enter(sensors[0].gameObject, Tagged("DestroyIncomingBus"));
		Enter(sensors[1].gameObject, Tagged("DestroyingCube"));
		Enter(sensors[2].gameObject, Tagged("DestroyIncomingBus"));
		Enter(sensors[2].gameObject, Tagged("DestroyingCube"));
		Host.Step(0.1f);
		Assert.True(sensors[0].GObjDestroyIncomingBus == null);
		Assert.True(sensors[1].GObjDestroyIncomingBus == null);
		Assert.True(sensors[2].GObjDestroyIncomingBus != null);
	}

	[Fact]
	public void InTheFirstTowLevelAKeptBusFailsTheMissionAtItsEndPoint()
	{
		// Scene 13 uses the tow bus. There, a cube contact on a sensor whose BoolBusShouldDestroy
		// is true fails the mission instead of removing its bus.
		Host.RegisterScene(13, null, () => TowBus(Scenes.Make("Canvas")));
		Load(13);
		var hud = One<GameController>();
		var keep = Scenes.Make("AIBusSensorDestroy").AddComponent<AIBusSensorDestroy>();
		keep.PropertyLevelFailed = hud;
		keep.GObjDestroyIncomingBus = Scenes.Make("IncomingBus");
		keep.BoolBusShouldDestroy = true;
		var removed = Scenes.Make("AIBusSensorDestroy").AddComponent<AIBusSensorDestroy>();
		removed.GObjDestroyIncomingBus = Scenes.Make("IncomingBus");
		Host.Step(0.1f);
		var endPoint = Tagged("DestroyIncomingBus");
		Enter(removed.gameObject, endPoint);
		Enter(keep.gameObject, Tagged("DestroyingCube"));
		Run(2);
		// The end point that the other sensor touched is destroyed along with that sensor's bus.
		Assert.True(endPoint == null);
		Assert.True(removed.GObjDestroyIncomingBus == null);
		Assert.True(keep.GObjDestroyIncomingBus != null);
		Assert.True(hud.LevelFailDialogue.activeSelf);
	}

	/// <summary>Tow scenes: the towing bus with its hitch, three parked broken buses, two towable
	/// copies with joints, parking spots and the hookup controller.</summary>
	static ToChainingBusTriggers Tow(int scene)
	{
		Host.RegisterScene(scene, null, () =>
		{
			var canvas = Scenes.Make("Canvas");
			var level = TowBus(canvas);
			var controller = Scenes.Make("ToChainingBusController").AddComponent<ToChainingBusController>();
			controller.BusDoorAnimationCtrlr = level;
			controller.GameCtrlr = level.GameCtrlr;
			controller.PlayerPakBusRigid = level.MyRigidBusForHandBrake;
			controller.ArrayStaticBuses = Enumerable.Range(0, 3).Select(i => Scenes.Make("StaticBus" + i).At(50 * i, 100)).ToArray();
			// The middle static bus faces the other way, so the heading window in HookUp is also
			// tested at a yaw of 180 degrees.
			controller.ArrayStaticBuses[1].transform.eulerAngles = new Vector3(0, 180, 0);
			controller.ArrayToChainingBuses = Enumerable.Range(0, 2).Select(i => Body("TowableBus" + i, 0, 0)).ToArray();
			foreach (var towable in controller.ArrayToChainingBuses)
				towable.AddComponent<ConfigurableJoint>();
			// TochainBusPos is a child of the player bus, 12 units behind its origin, and a hooked
			// towable bus is moved there.
			controller.TochainBusPos = Scenes.Make("TochainBusPos", level.gameObject).At(0, -12);
			controller.arrayToChainBusParkings = Scenes.Objects("Parking", 3, null);
			Scenes.Wire(controller, canvas);
			// The hitch is a child of the bus, so LineUp turns the whole bus through
			// hitch.transform.parent.
			var hitch = Scenes.Make("Hitch", level.gameObject).AddComponent<ToChainingBusTriggers>();
			hitch.ObjClassToChainingBusController = controller;
			hitch.ChainBus = controller.ArrayToChainingBuses[0];
			hitch.ChainBus2 = controller.ArrayToChainingBuses[1];
			hitch.UnChainBus = Scenes.Make("UnChainBus");
			hitch.UnChainBus2 = Scenes.Make("UnChainBus2");
			Scenes.Wire(hitch, canvas);
		});
		Load(scene);
		return One<ToChainingBusTriggers>();
	}

	/// <summary>
	/// Sets the bus's heading first, then touches all three alignment parts against the hitch
	/// trigger.
	/// </summary>
	static void LineUp(ToChainingBusTriggers hitch, float yaw)
	{
		hitch.transform.parent.eulerAngles = new Vector3(0, yaw, 0);
		foreach (var part in new[] { "ToChainingBus1", "ToChainingBus2", "ToChainingBus3" })
			Enter(hitch.gameObject, Tagged(part));
	}

	/// <summary>Lines up with a broken bus, hooks it and checks the swap, the release after 3 s and
	/// the joint freed after 7 s.</summary>
	static void HookUp(ToChainingBusTriggers hitch, int broken, int towable, int parking)
	{
		var controller = hitch.ObjClassToChainingBusController;
		// A bus 15 degrees off the broken bus's yaw is accepted, while
		// PartsOutsideTheHeadingWindowDoNotCount shows that 25 degrees is not.
		LineUp(hitch, controller.ArrayStaticBuses[broken].transform.eulerAngles.y + 15);
		bool blinked = false;
		// Steps 1.7 s and records whether the hook button was ever active, since a check on any
		// single frame could miss it.
		for (int frame = 0; frame < 17; frame++)
		{
			Host.Step(0.1f);
			blinked |= controller.GobjBtnToChainNow.activeSelf;
		}
		Assert.True(blinked);
		Assert.True(ToChainingBusTriggers.staticBoolMakeToChainBus);
		Assert.True(controller.CameraToChain.enabled);
		controller.ButtonToChainBusNow();
		var bus = controller.ArrayToChainingBuses[towable];
		Assert.False(controller.ArrayStaticBuses[broken].activeSelf);
		Assert.True(bus.activeSelf);
		Assert.True(bus.transform.position == controller.TochainBusPos.transform.position);
		Assert.Equal(ConfigurableJointMotion.Locked, bus.GetComponent<ConfigurableJoint>().yMotion);
		Assert.True(bus.GetComponent<Rigidbody>().isKinematic);
		Assert.True(controller.GObjHook.activeSelf);
		// The parking index depends on the stage; the second hookup in TowLevel2, for example,
		// opens parking 2.
		Assert.True(controller.arrayToChainBusParkings[parking].activeSelf);
		Assert.False(controller.ToChainCollider1.activeSelf);
		// The bus stays kinematic and the tow camera stays on until about 3 s. After 4 s more, 7.1
		// s in all, the joint's y motion changes from Locked to Free and its angular y motion is
		// Limited.
		Run(3.1f);
		Assert.False(bus.GetComponent<Rigidbody>().isKinematic);
		Assert.False(controller.CameraToChain.enabled);
		Assert.Equal(ConfigurableJointMotion.Locked, bus.GetComponent<ConfigurableJoint>().yMotion);
		Run(4);
		Assert.Equal(ConfigurableJointMotion.Free, bus.GetComponent<ConfigurableJoint>().yMotion);
		Assert.Equal(ConfigurableJointMotion.Limited, bus.GetComponent<ConfigurableJoint>().angularYMotion);
		var unchain = Tagged("Unchain");
		Enter(hitch.gameObject, unchain);
		Assert.True(hitch.UnChainButton.activeSelf);
	}

	[Fact]
	public void TowLevelHooksTheBrokenBusTowsItAndDropsThePassengers()
	{
		var hitch = Tow(13);
		// Msg1 shows on entry, and by 3.6 s both the message and its collider are gone.
		Enter(hitch.gameObject, Tagged("Msg"));
		Assert.True(hitch.Msg1.activeSelf);
		Run(3.6f);
		Assert.False(hitch.Msg1.activeSelf);
		Assert.False(hitch.MsgCollider.activeSelf);
		HookUp(hitch, 0, 0, 0);
		// Moving the towed bus before unchaining checks that the parked replacement takes exactly
		// that position.
		hitch.ChainBus.transform.position = new Vector3(40, 0, 200);
		hitch.UnChainCall();
		Assert.True(hitch.UnChainBus.transform.position == new Vector3(40, 0, 200));
		Assert.False(hitch.ChainBus.activeSelf);
		Assert.False(hitch.UnChainButton.activeSelf);
		Assert.True(hitch.MsgUncahinComlpete.activeSelf);
		Assert.True(hitch.PassengerDropDestination.activeSelf);
		DropOffCompletes(One<LevelToChainPassenger>());
	}

	[Fact]
	public void PartsOutsideTheHeadingWindowDoNotCount()
	{
		var hitch = Tow(13);
		var controller = hitch.ObjClassToChainingBusController;
		// At 25 degrees off there is no hookup flag and no button. Pressing the button anyway
		// leaves the static bus in place and the towable bus hidden.
		LineUp(hitch, controller.ArrayStaticBuses[0].transform.eulerAngles.y + 25);
		Run(1);
		Assert.False(ToChainingBusTriggers.staticBoolMakeToChainBus);
		Assert.False(controller.GobjBtnToChainNow.activeSelf);
		controller.ButtonToChainBusNow();
		Assert.True(controller.ArrayStaticBuses[0] != null && !controller.ArrayToChainingBuses[0].activeSelf);
	}

	[Fact]
	public void TowLevel2HooksThreeBusesInTurn()
	{
		var hitch = Tow(14);
		var controller = hitch.ObjClassToChainingBusController;
		HookUp(hitch, 0, 0, 0);
		hitch.UnChainCall();
		Assert.False(hitch.ChainBus.activeSelf);
		Assert.True(hitch.MsgForSecondBusTowPark.activeSelf);
		// Bus 1 is turned on by hand while the bus lines up with bus 0's heading, which is 180
		// degrees from bus 1, so no hookup flag is set.
		controller.ArrayStaticBuses[1].SetActive(true);
		LineUp(hitch, controller.ArrayStaticBuses[0].transform.eulerAngles.y);
		Host.Step(0.1f);
		Assert.False(ToChainingBusTriggers.staticBoolMakeToChainBus);
		// Exiting the three parts clears those contacts before the real hookup with bus 1.
		foreach (var part in new[] { "ToChainingBus1", "ToChainingBus2", "ToChainingBus3" })
			Exit(hitch.gameObject, Tagged(part));
		// Bus 1 is hooked with towable bus 1 into parking 2, and bus 2 then reuses towable bus 0
		// and parking 0.
		HookUp(hitch, 1, 1, 2);
		hitch.UnChainCall();
		Assert.False(hitch.ChainBus2.activeSelf);
		Assert.True(controller.ArrayStaticBuses[2].activeSelf);
		Assert.False(hitch.UnChainBus.activeSelf);
		Assert.True(hitch.GobjDestinationTempParking2.activeSelf);
		HookUp(hitch, 2, 0, 0);
		hitch.UnChainCall();
		Assert.True(hitch.UnChainBus.activeSelf);
		Assert.True(hitch.PassengerDropDestination.activeSelf);
		DropOffCompletes(One<LevelToChainPassenger>());
	}

	[Fact]
	public void RaceCountsDownThenReleasesBothBuses()
	{
		Load(2);
		var start = Scenes.Make("LetTheRaceBegin").AddComponent<LetTheRaceBegin>();
		Scenes.Wire(start, null);
		start.gobjPlayerBus = One<Level1>().gameObject;
		start.gobjRacingAIBus = Body("RacingAIBus", 5, 0);
		var image = start.gobj321Go.GetComponent<Image>();
		// The waits add up: 3 shows at 1.5 s, and 2, 1 and Go follow a second apart, at 2.5, 3.5
		// and 4.5 s. Both buses stay kinematic throughout, and by 5.5 s the image is hidden and
		// both are released.
		foreach (var (seconds, sprite) in new[] { (1.5f, start.spriteImg3), (1f, start.spriteImg2), (1f, start.spriteImg1), (1f, start.spriteImgGo) })
		{
			Run(seconds);
			Assert.Same(sprite, image.sprite);
			Assert.True(start.gobjPlayerBus.GetComponent<Rigidbody>().isKinematic);
			Assert.True(start.gobjRacingAIBus.GetComponent<Rigidbody>().isKinematic);
		}
		Run(1);
		Assert.False(start.gobj321Go.activeSelf);
		Assert.False(start.gobjPlayerBus.GetComponent<Rigidbody>().isKinematic);
		Assert.False(start.gobjRacingAIBus.GetComponent<Rigidbody>().isKinematic);
	}

	static GameObject RaceFinish()
	{
		// Scene 17 with the tow bus and a RaceWon trigger, stepped once before any contact.
		Host.RegisterScene(17, null, () => TowBus(Scenes.Make("Canvas")));
		Load(17);
		var finish = Scenes.Make("RaceWon");
		finish.AddComponent<RaceWon>();
		Host.Step(0.1f);
		return finish;
	}

	[Fact]
	public void PlayerCrossingTheFinishWinsTheRace()
	{
		var finish = RaceFinish();
		var hud = One<GameController>();
		// The player's bus crossing the finish destroys the trigger, shows completion and saves
		// UnlockedLevel2RaceMode as 1.
		Enter(finish, One<LevelToChainPassenger>().gameObject);
		Host.Step(0.1f);
		Assert.True(finish == null);
		Assert.True(hud.LevelCompleteDialogue.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("UnlockedLevel2RaceMode"));
	}

	[Fact]
	public void AnyOtherBusCrossingTheFinishFailsTheRace()
	{
		var finish = RaceFinish();
		var hud = One<GameController>();
		// A RacingBus contact keeps the finish and shows only the fail dialog.
		Enter(finish, Tagged("RacingBus"));
		Host.Step(0.1f);
		Assert.True(finish != null);
		Assert.False(hud.LevelCompleteDialogue.activeSelf);
		Assert.True(hud.LevelFailDialogue.activeSelf);
	}

	/// <summary>Career level 1 with two cows 50 units ahead, the bus's CowMoveTrue and a horn.</summary>
	static CowMoveTrue Cows()
	{
		Load(2);
		var bus = One<Level1>().gameObject;
		var watch = bus.AddComponent<CowMoveTrue>();
		watch._missionFailed = One<GameController>();
		watch.GObjCow1 = Cow("Cow1", 50);
		// Cow2 stands 5 units further along z than Cow1, and only Cow1's transform is assigned to
		// the Cow1 field.
		watch.GObjCow2 = Cow("Cow2", 55);
		watch.Cow1 = watch.GObjCow1.transform;
		Scenes.Wire(watch, null);
		Scenes.Make("Horn").AddComponent<BusHornEventTriggers>();
		// IntCowMove is static, so it is reset here to keep honks from other tests from being
		// counted.
		BusHornEventTriggers.IntCowMove = 0;
		Host.Step(0.1f);
		return watch;
	}

	/// <summary>
	/// Places a Cow-tagged object at (10, z) moving at speed 5, with Target1 10 units along x at
	/// (20, z), Target2 at (20, z + 10), and a model child carrying an Animation.
	/// </summary>
	static GameObject Cow(string name, float z)
	{
		var cow = Scenes.Make(name, null, "Cow").At(10, z);
		var move = cow.AddComponent<CowMove>();
		move.animation = Scenes.Make(name + "Model", cow);
		move.animation.AddComponent<Animation>();
		move.Target1 = Scenes.Make(name + "Target1").At(20, z).transform;
		move.Target2 = Scenes.Make(name + "Target2").At(20, z + 10).transform;
		move.speed = 5;
		return cow;
	}

	/// <summary>
	/// A horn press held for one 0.1 s step.
	/// </summary>
	static void Honk()
	{
		var horn = One<BusHornEventTriggers>();
		horn.BtnHornPointerDown();
		Host.Step(0.1f);
		horn.BtnHornPointerUp();
	}

	[Fact]
	public void TwoHonksNearTheCowsSendThemWalkingOff()
	{
		var watch = Cows();
		var cow = watch.GObjCow1.GetComponent<CowMove>();
		// Without honks the cows stay at their start, and one honk is still not enough.
		Run(1);
		Assert.False(cow.enabled);
		Assert.True(cow.transform.position == new Vector3(10, 0, 50));
		Honk();
		Run(1);
		Assert.False(cow.enabled);
		Honk();
		Host.Step(0.1f);
		// The second honk sets both cows walking within one step.
		var early = watch.GObjCow2.GetComponent<CowMove>();
		Assert.True(cow.enabled && early.enabled);
		Run(0.7f);
		// Only a cow that touches DropPoint1 goes on to Target2. Cow2 touches it and reaches
		// Target2, while Cow1 has not touched it yet and waits at Target1 still playing walk.
		Enter(early.gameObject, Tagged("DropPoint1"));
		Run(4);
		Assert.True(cow.transform.position == cow.Target1.position);
		Assert.True(early.transform.position == early.Target2.position);
		Assert.True(cow.animation.GetComponent<Animation>().IsPlaying("walk"));
		Enter(cow.gameObject, Tagged("DropPoint1"));
		Run(3);
		Assert.True(cow.transform.position == cow.Target2.position);
		// Touching DropPoint2 removes the cow after a step.
		Enter(cow.gameObject, Tagged("DropPoint2"));
		Host.Step(0.1f);
		Assert.True(cow == null);
	}

	[Fact]
	public void HonksFromFarAwayAreForgotten()
	{
		var watch = Cows();
		// With the bus 30 units back, the two honks are not counted: IntCowMove stays 0, and the
		// cows stay still after the bus returns.
		watch.transform.position = new Vector3(0, 0, -30);
		Honk();
		Honk();
		Host.Step(0.1f);
		Assert.Equal(0, BusHornEventTriggers.IntCowMove);
		watch.transform.position = Vector3.zero;
		Run(1);
		Assert.False(watch.GObjCow1.GetComponent<CowMove>().enabled);
	}

	[Fact]
	public void TouchingACowFailsAndTheTipShowsNearThem()
	{
		var watch = Cows();
		var hud = One<GameController>();
		Assert.False(watch.tipTextPanel.activeSelf);
		// The NearCow trigger shows the tip. Got It hides both the panel and its collider, and
		// touching the cow itself then fails the mission after a step.
		Enter(watch.gameObject, Tagged("NearCow"));
		Assert.True(watch.tipTextPanel.activeSelf);
		watch.BtnGotIt();
		Assert.False(watch.tipTextPanel.activeSelf);
		Assert.False(watch.tipTextColliderGObj.activeSelf);
		Assert.False(hud.LevelFailDialogue.activeSelf);
		Enter(watch.gameObject, watch.GObjCow1);
		Host.Step(0.1f);
		Assert.True(hud.LevelFailDialogue.activeSelf);
	}

	[Fact]
	public void CrashCubeFailsTheMissionAndVibratesOnlyWhenVibrationIsOn()
	{
		Load(2);
		var bus = One<Level1>().gameObject;
		// Runs once for each saved Vibration string. The flag is reset and standard error captured
		// so that the logged Handheld.Vibrate line shows whether the device vibrated.
		foreach (var (setting, vibrates) in new[] { ("True", true), ("False", false) })
		{
			PlayerPrefs.SetString("Vibration", setting);
			PlayerCheck.MissionFailed = false;
			var log = new StringWriter();
			Console.SetError(log);
			// A PassengerTarget contact must not fail the mission; only the DestroyingCube does.
			Enter(bus, Tagged("PassengerTarget"));
			Assert.False(PlayerCheck.MissionFailed);
			Enter(bus, Tagged("DestroyingCube"));
			Console.SetError(TextWriter.Null);
			Assert.True(PlayerCheck.MissionFailed);
			Assert.Equal(vibrates, log.ToString().Contains("Handheld.Vibrate"));
		}
	}

	[Fact]
	public void PassengerCriesWhenTheBusHitsThem()
	{
		Load(2);
		var passenger = One<Level1>().BusStopPsngr1;
		var cry = passenger.AddComponent<AudioSource>();
		var sound = passenger.AddComponent<PassengerCrySound>();
		Host.Step(0.1f);
		// With no clip assigned, the first hit is silent. After a clip is assigned, a RacingBus
		// contact is still silent and only the player's bus makes the passenger cry.
		Enter(passenger, One<Level1>().gameObject);
		Assert.False(cry.isPlaying);
		sound.AudioPassengerCry = new AudioClip();
		Enter(passenger, Tagged("RacingBus"));
		Assert.False(cry.isPlaying);
		Enter(passenger, One<Level1>().gameObject);
		Assert.True(cry.isPlaying);
	}

	[Fact]
	public void WaterTilesHandEachRenderingCameraToTheWater()
	{
		Load(2);
		var water = Scenes.Make("Water");
		var reflection = water.AddComponent<PlanarReflection>();
		var surface = water.AddComponent<WaterBase>();
		var tile = Scenes.Make("Tile", water);
		tile.AddComponent<MeshRenderer>();
		tile.AddComponent<WaterTile>();
		var lone = Scenes.Make("LoneTile");
		lone.AddComponent<MeshRenderer>();
		var ownReflection = lone.AddComponent<PlanarReflection>();
		lone.AddComponent<WaterBase>();
		lone.AddComponent<WaterTile>();
		// Every existing camera is disabled so that FirstCamera is the only enabled camera at the
		// next step.
		foreach (var camera in UnityEngine.Object.FindObjectsOfType<Camera>())
			camera.enabled = false;
		var first = Scenes.Make("FirstCamera").AddComponent<Camera>();
		var second = Scenes.Make("SecondCamera").AddComponent<Camera>();
		second.enabled = false;
		Host.Step(0.1f);
		// A tile under the water object hands its transform to the parent's reflection, while a
		// lone tile serves its own reflection.
		Assert.Same(tile.transform, reflection.tile);
		Assert.Same(first, reflection.renderingCamera);
		Assert.Same(first, surface.renderingCamera);
		Assert.Same(lone.transform, ownReflection.tile);
		// Swapping which camera is enabled moves both the reflection and the surface to the second
		// camera, and Camera.current stays null.
		first.enabled = false;
		second.enabled = true;
		Host.Step(0.1f);
		Assert.Same(second, reflection.renderingCamera);
		Assert.Same(second, surface.renderingCamera);
		Assert.Null(Camera.current);
	}
}
