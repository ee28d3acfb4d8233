// Pick-up / drop-off in Level1-Level6 and in BusDoorsAnimation's route with the passenger helpers,
// played by parking in the stops' markers and delivering the passengers' contacts.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// LevelTests builds each level scene with Scenes helpers, then plays it by parking the bus in stop
/// markers and firing the trigger contacts that passengers would make.
/// </summary>
public class LevelTests : Play
{
	static GameObject Field(object script, string name)
	{
		// Reads a public field by reflection, so one helper can reach the numbered passenger
		// fields of any level type; the value must be a GameObject or the cast throws.
		return (GameObject)script.GetType().GetField(name).GetValue(script);
	}

	static GameObject[] Group(object script, string name, int count)
	{
		// Reads the fields name1 to name{count}; for example "BusStopPsngr" with 5 reads
		// BusStopPsngr1 through BusStopPsngr5.
		return Enumerable.Range(1, count).Select(i => Field(script, name + i)).ToArray();
	}

	static bool Walking(GameObject passenger)
	{
		// A passenger counts as walking only when it is active in the hierarchy and its
		// CharacterMove is enabled.
		return passenger.activeInHierarchy && passenger.GetComponent<CharacterMove>().enabled;
	}

	/// <summary>Plays a level from the pick-up stop to the drop-off stop and returns it then.</summary>
	static T PickUpAndDropOff<T>(int scene, string pick, int picks, string seated, string drop, int drops, System.Action<T> extra = null) where T : MonoBehaviour
	{
		Host.RegisterScene(scene, null, () =>
		{
			var built = Scenes.BuildLevel<T>(pick, picks, drop, drops);
			// extra runs inside the scene builder, so anything it adds already exists when the
			// level starts.
			extra?.Invoke(built);
		});
		Load(scene);
		var level = One<T>();
		var bus = level.gameObject;
		var body = bus.GetComponent<Rigidbody>();
		var doors = (Animator)level.GetType().GetField("anim").GetValue(level);
		var boarding = Group(level, pick, picks);

		// Being parked in only three markers for a whole second neither opens the doors nor sets
		// anyone walking; all the stop's markers are needed.
		Scenes.Park(bus, "PickUpStop", 3);
		Run(1);
		Assert.False(doors.GetBool("LOpen"));
		Assert.DoesNotContain(boarding, Walking);
		for (int i = 1; i <= 3; i++)
			Exit(bus, GameObject.Find("PickUpStop" + i));
		Scenes.Park(bus, "PickUpStop");
		// After a full park the doors open between 0.46 and 0.57 seconds later, and the test
		// brackets that delay from both sides.
		Host.Step(0.45f);
		Host.Step(0.01f);
		Assert.False(doors.GetBool("LOpen"));
		Host.Step(0.1f);
		Host.Step(0.01f);
		Assert.True(doors.GetBool("LOpen"));
		// While the doors are open the bus is kinematic, so it cannot roll away during boarding.
		Assert.True(body.isKinematic);
		Assert.True(boarding.All(Walking));
		Scenes.Walk(boarding, GameObject.Find("DropPoint1Stop1"));
		Assert.True(boarding.All(p => p.transform.position == p.GetComponent<CharacterMove>().Target2.position));
		Assert.True(doors.GetBool("LOpen"));

		// The last boarding passenger touching the bus closes the doors and frees the bus within
		// 1.1 s. After 1.5 s more the drop-off stop and the seated passengers are shown and the
		// walkers are hidden.
		Enter(bus, boarding.Last());
		Run(1.1f);
		Assert.False(doors.GetBool("LOpen"));
		Assert.False(body.isKinematic);
		Run(1.5f);
		Assert.True(Field(level, "BusStopDrop").activeSelf);
		Assert.True(Field(level, seated).activeSelf);
		Assert.DoesNotContain(boarding, p => p.activeSelf);

		var leaving = Group(level, drop, drops);
		Assert.DoesNotContain(leaving, p => p.activeSelf);
		// The drop-off passengers stay hidden until the bus parks at the drop-off stop. The bus is
		// freed once the last of them leaves it.
		Scenes.Park(bus, "DropOffStop");
		Run(1.5f);
		Assert.True(doors.GetBool("LOpen"));
		Assert.True(leaving.All(Walking));
		Scenes.Walk(leaving, GameObject.Find("DropPoint1Stop2"));
		Exit(bus, leaving.Last());
		Run(1.1f);
		Assert.False(body.isKinematic);
		return level;
	}

	static void Completes(float seconds)
	{
		var hud = One<GameController>();
		// The dialog must not be shown 0.5 s before the expected time and must be shown 0.1 s
		// after it; with 2.4 that means not by 1.9 s and shown by 2.5 s.
		Run(seconds - 0.5f);
		Assert.False(hud.LevelCompleteDialogue.activeSelf);
		Run(0.6f);
		Assert.True(hud.LevelCompleteDialogue.activeSelf);
	}

	[Fact]
	public void Level1PicksUpFiveAndDropsFive()
	{
		PickUpAndDropOff<Level1>(2, "BusStopPsngr", 5, "StaticPassengersBusStop1", "BusStop2Psngr", 5);
		Completes(2.4f);
	}

	[Fact]
	public void Level2PicksUpFourAndDropsFour()
	{
		PickUpAndDropOff<Level2>(9, "BusStop2Psngr", 4, "StaticPassengersBusStop2", "BusStop3DropPsngr", 4);
		Completes(2.4f);
	}

	[Fact]
	public void Level2InItsThreeStopScenesGoesOnToAThirdStop()
	{
		// Index 10 gets the extra third-stop objects through extra, so Level2 goes on past its
		// usual drop-off.
		var level = PickUpAndDropOff<Level2>(10, "BusStop2Psngr", 4, "StaticPassengersBusStop2", "BusStop3DropPsngr", 4, l =>
		{
			var door = Scenes.Marker("DropPoint1Stop3", "DropPoint1", 2, 250).transform;
			var pick = Scenes.Passengers("MalePick", 2, 8, 148, door, 0, "Passenger");
			var drop = Scenes.Passengers("MaleDrop", 2, 0, 248, door, 8, "Passenger");
			l.MalePick1Level9 = pick[0];
			l.MalePick2Level9 = pick[1];
			l.MaleDrop1Level9 = drop[0];
			l.MaleDrop2Level9 = drop[1];
			l.BusStopRectanglesLevel9 = Scenes.Make("BusStopRectanglesLevel9");
			Scenes.Stop("ThirdStop", 250);
		});
		Assert.True(level.BusStopRectanglesLevel9.activeSelf);
		Run(5);
		// The pick-up passenger has been destroyed, which Unity's == reports as null, yet the
		// level is not complete until the third stop is served.
		Assert.True(level.MalePick1Level9 == null);
		Assert.False(One<GameController>().LevelCompleteDialogue.activeSelf);
		Scenes.Park(level.gameObject, "ThirdStop");
		Host.Step(0.1f);
		Assert.False(level.BusStopRectanglesLevel9.activeSelf);
		Assert.True(Walking(level.MaleDrop1Level9) && Walking(level.MaleDrop2Level9));
		Completes(8);
	}

	[Fact]
	public void Level3PicksUpThreeAndDropsThree()
	{
		PickUpAndDropOff<Level3>(3, "BusStop3PsngrPick", 3, "StaticPassengersBusStop3", "BusStop4DropPsngr", 3);
		Completes(2.4f);
	}

	[Fact]
	public void Level4PicksUpFourAndDropsFour()
	{
		PickUpAndDropOff<Level4>(4, "BusStop4PsngrPick", 4, "StaticPassengersBusStop4", "BusStop6DropPsngr", 4);
		Completes(2.4f);
	}

	[Fact]
	public void Level5PicksUpThreeAndDropsThree()
	{
		PickUpAndDropOff<Level5>(6, "BusStop5PsngrPick", 3, "StaticPassengersBusStop5", "BusStop3DropPsngr", 3);
		Completes(2.4f);
	}

	[Fact]
	public void Level6PicksUpThreeAndDropsThree()
	{
		PickUpAndDropOff<Level6>(5, "BusStop6PsngrPick", 3, "StaticPassengersBusStop6", "BusStop8DropPsngr", 3);
		Completes(2.4f);
	}

	/// <summary>
	/// Each name is a public passenger field on BusDoorsAnimation, and Route fills each one with a
	/// single passenger.
	/// </summary>
	static readonly string[] RouteGroups =
	{
		"Passenger1", "Passenger2", "Passenger3", "Passenger4", "Passenger5", "PickPassenger31", "PickPassenger32", "PickPassenger33",
		"DropPassenger51", "DropPassenger52", "DropPassenger53", "DropPassenger54", "DropPassenger55",
		"PickPassenger71", "PickPassenger72", "PickPassenger73", "PickPassenger74", "PickPassenger75", "DropPassenger71", "DropPassenger72", "DropPassenger73",
		"DropPassenger81", "DropPassenger82", "DropPassenger83", "DropPassenger8A1", "DropPassenger8A2", "DropPassenger8A3", "DropPassenger8A4", "DropPassenger8A5",
		"PickPassenger8B1", "PickPassenger8B2", "PickPassenger8B3", "PickPassenger6A1", "PickPassenger6A2", "PickPassenger6A3", "PickPassenger6A4",
		"PickPassenger4A1", "PickPassenger4A2", "PickPassenger4A3", "DropPassenger2A1", "DropPassenger2A2", "DropPassenger2A3",
	};

	/// <summary>Free mode or sneaky traffic: the bus with BusDoorsAnimation and the HUD, eight stops
	/// (each a group holding its four markers) and the park area at the route's end.</summary>
	static BusDoorsAnimation Route(int scene)
	{
		Host.RegisterScene(scene, null, () =>
		{
			var canvas = Scenes.Make("Canvas");
			var bus = Scenes.PlayerBus();
			var route = bus.AddComponent<BusDoorsAnimation>();
			route.GameCtrlr = Scenes.Hud(bus, canvas, 300);
			route.MyRigidBusForHandBrake = bus.GetComponent<Rigidbody>();
			route.GObjPakBus = bus;
			route.AcceleratorButton = Scenes.Make("Accelerator", canvas).AddComponent<Button>().transform;
			route.ArrayBusStops = Scenes.Objects("BusStop", 8, null);
			// Each stop group holds its four markers, with stop k placed at offset 100*k and the
			// park area at 900, so markers of different stops never overlap.
			for (int k = 0; k < 8; k++)
				foreach (var marker in Scenes.Stop("RouteStop" + k + "-", 100 * k))
					marker.transform.parent = route.ArrayBusStops[k].transform;
			route.GmObjBusPark = Scenes.Make("BusPark");
			foreach (var marker in Scenes.Stop("BusPark-", 900))
				marker.transform.parent = route.GmObjBusPark.transform;
			route.ArrayDrpngPsngrsIndividual = Scenes.Objects("DroppingPassenger", 2, null);
			route.ArryGobGreenRects = Scenes.Objects("GreenRect", 16, null);
			var door = Scenes.Marker("RouteDoor", "DropPoint1", 2, 0).transform;
			foreach (var name in RouteGroups)
				Scenes.Set(route, name, Scenes.Passengers(name, 1, 8, 0, door, 0, "Passenger")[0]);
			Scenes.Wire(route, canvas);
			Scenes.Rcc(route.GasRcc, route.BrakeRcc, route.RightRcc, route.LeftRcc);
		});
		Load(scene);
		return One<BusDoorsAnimation>();
	}

	[Fact]
	public void FreeModeRouteRunsStopByStopToTheParkArea()
	{
		var route = Route(1);
		var bus = route.gameObject;
		var hud = route.GameCtrlr;
		// marker is the only stop that should be active, walkers are the fields expected to walk
		// there, end is the tag of the contact that finishes the stop, and onExit says whether
		// that contact is an exit rather than an entry. The route visits stops in the order 0, 2,
		// 4, 6, 7, 5, 3, 1.
		var steps = new (int marker, string[] walkers, string end, bool onExit)[]
		{
			(0, new[] { "Passenger1", "Passenger5" }, "LastPassengerPickStop1", false),
			(2, new[] { "PickPassenger31", "PickPassenger33" }, "LastPassengerStop3", false),
			(4, new[] { "DropPassenger51", "DropPassenger55" }, "LastDropPassengerStop5", true),
			(6, new[] { "PickPassenger71", "PickPassenger75", "DropPassenger71", "DropPassenger73" }, "LastPassengerStop7", false),
			(7, new[] { "DropPassenger81", "DropPassenger83", "DropPassenger8A1", "DropPassenger8A5", "PickPassenger8B1", "PickPassenger8B3" }, "LastPickPassengerStop8", false),
			(5, new[] { "PickPassenger6A1", "PickPassenger6A4" }, "LastPickPassengerStop6", false),
			(3, new[] { "PickPassenger4A1", "PickPassenger4A3" }, "LastPickPassengerStop4", false),
			(1, new[] { "DropPassenger2A1", "DropPassenger2A3" }, "LastDropPassengerStop2", true),
		};
		// A partial park at stop 0 followed by leaving it must not start the stop; the loop below
		// checks that only stop 0 is active.
		Scenes.Park(bus, "RouteStop0-", 2);
		foreach (var i in new[] { 1, 2 })
			Exit(bus, GameObject.Find("RouteStop0-" + i));
		foreach (var (marker, walkers, end, onExit) in steps)
		{
			for (int k = 0; k < 8; k++)
				Assert.Equal(k == marker, route.ArrayBusStops[k].activeSelf);
			Scenes.Park(bus, "RouteStop" + marker + "-");
			Run(1.1f);
			Assert.True(route.anim.GetBool("LOpen"));
			Assert.True(bus.GetComponent<Rigidbody>().isKinematic);
			// While the doors are open the accelerator button is not interactable, and it becomes
			// interactable again once they close.
			Assert.False(route.AcceleratorButton.GetComponent<Button>().interactable);
			Assert.True(walkers.All(w => Walking(Field(route, w))), "stop " + marker);
			if (onExit)
				Exit(bus, Tagged(end));
			else
				Enter(bus, Tagged(end));
			Run(1.1f);
			Assert.False(route.anim.GetBool("LOpen"));
			Assert.False(bus.GetComponent<Rigidbody>().isKinematic);
			Assert.True(route.AcceleratorButton.GetComponent<Button>().interactable);
		}
		// Stop 1 stays active for up to three seconds after it is served. Then every stop is
		// hidden and the park area appears, and parking there completes the route within one step.
		Assert.True(route.ArrayBusStops[1].activeSelf);
		Run(3);
		Assert.DoesNotContain(route.ArrayBusStops, s => s.activeSelf);
		Assert.True(route.GmObjBusPark.activeSelf);
		Assert.False(hud.LevelCompleteDialogue.activeSelf);
		Scenes.Park(bus, "BusPark-");
		Host.Step(0.1f);
		Assert.True(hud.LevelCompleteDialogue.activeSelf);
	}

	[Fact]
	public void LeavingReverseGivesBackTheDriverViewWithOrWithoutADriverCamera()
	{
		var levels = new (int scene, Func<MonoBehaviour> build)[]
		{
			(2, () => Scenes.BuildLevel<Level1>("BusStopPsngr", 5, "BusStop2Psngr", 5)),
			(9, () => Scenes.BuildLevel<Level2>("BusStop2Psngr", 4, "BusStop3DropPsngr", 4)),
			(3, () => Scenes.BuildLevel<Level3>("BusStop3PsngrPick", 3, "BusStop4DropPsngr", 3)),
			(4, () => Scenes.BuildLevel<Level4>("BusStop4PsngrPick", 4, "BusStop6DropPsngr", 4)),
			(6, () => Scenes.BuildLevel<Level5>("BusStop5PsngrPick", 3, "BusStop3DropPsngr", 3)),
			(5, () => Scenes.BuildLevel<Level6>("BusStop6PsngrPick", 3, "BusStop8DropPsngr", 3)),
			(17, () => GameplayTests.TowBus(Scenes.Make("Canvas"))),
		};
		foreach (var (scene, build) in levels)
		{
			// dynamic lets one helper use MainCamera, CameraReverseGear, CameraDriver,
			// MultiCameras and GameCtrlr on level types that share no declared base.
			dynamic level = null;
			Host.RegisterScene(scene, null, () => level = build());
			Load(scene);
			DriverViewComesBack(level);
		}
		DriverViewComesBack(Route(1));
	}

	static void DriverViewComesBack(dynamic level)
	{
		Camera main = level.MainCamera, reverse = level.CameraReverseGear, driver = level.CameraDriver;
		// Leaving reverse after MultiCameras must go back to the driver camera and not the main
		// one.
		level.MultiCameras();
		level.GameCtrlr.BoolReverseCamera = true;
		Host.Step(0.1f);
		Assert.True(reverse.enabled && !driver.enabled && !main.enabled);
		level.GameCtrlr.BoolReverseCamera = false;
		Host.Step(0.1f);
		Assert.True(driver.enabled && !reverse.enabled && !main.enabled, level.GetType().Name);
		// MultiCameras is called again before the driver camera is removed; without a driver
		// camera, leaving reverse falls back to the main camera.
		level.MultiCameras();
		level.CameraDriver = null;
		level.GameCtrlr.BoolReverseCamera = true;
		Host.Step(0.1f);
		Assert.True(reverse.enabled && !main.enabled);
		level.GameCtrlr.BoolReverseCamera = false;
		Host.Step(0.1f);
		Assert.True(main.enabled && !reverse.enabled);
	}

	[Fact]
	public void DropPassengersWalkOnlyWhileTheDoorsAreOpen()
	{
		var route = Route(12);
		var target1 = Scenes.Make("Target1").At(5, 0).transform;
		var target2 = Scenes.Make("Target2").At(5, 5).transform;
		GameObject Dropper(string name)
		{
			var p = Scenes.Make(name).At(0, 0);
			p.AddComponent<Animator>();
			var drop = p.AddComponent<PassengerDrop>();
			drop.Target1 = target1;
			drop.Target2 = target2;
			drop.speed = 10;
			return p;
		}
		// Early is created before the bus parks, while BoolPassengerClone is still false, and it
		// never moves. Late is created after the flag is set, so it walks to Target1.
		var early = Dropper("Early");
		Host.Step(0.1f);
		Scenes.Park(route.gameObject, "RouteStop0-");
		Assert.True(BusDoorsAnimation.BoolPassengerClone);
		var late = Dropper("Late");
		Run(3.5f);
		Assert.True(late.transform.position == target1.position);
		Assert.True(early.transform.position == Vector3.zero);
		// DropPoint1 sends Late on to Target2, where its Animator ends with IdleBool set.
		Enter(late, Tagged("DropPoint1"));
		Enter(early, Tagged("DropPoint1"));
		Run(1);
		Assert.True(late.transform.position == target2.position);
		Assert.True(late.GetComponent<Animator>().GetBool("IdleBool"));

		var spawner = Scenes.Make("Spawner").AddComponent<PassengerPrefabsInstantiator>();
		spawner.myPassengerPrefab = Scenes.Make("Prefab");
		// While the flag is set each call adds one clone, so two calls give two clones.
		spawner.BusStop1Passengers();
		spawner.BusStop1Passengers();
		Assert.Equal(2, UnityEngine.Object.FindObjectsOfType<Transform>().Count(t => t.gameObject.name == "Prefab(Clone)"));
		// Leaving marker 4 alone keeps the flag set, and it is false once markers 1 to 3 are left
		// too. After that, spawning adds no clone.
		Exit(route.gameObject, GameObject.Find("RouteStop0-4"));
		Assert.True(BusDoorsAnimation.BoolPassengerClone);
		foreach (var i in new[] { 1, 2, 3 })
			Exit(route.gameObject, GameObject.Find("RouteStop0-" + i));
		Assert.False(BusDoorsAnimation.BoolPassengerClone);
		spawner.BusStop1Passengers();
		Assert.Equal(2, UnityEngine.Object.FindObjectsOfType<Transform>().Count(t => t.gameObject.name == "Prefab(Clone)"));
	}

	[Fact]
	public void CharacterDropWaitsAtTheDoorAndRemovesTheLastMarker()
	{
		var route = Route(12);
		Scenes.Park(route.gameObject, "RouteStop0-");
		var walker = Scenes.Make("Walker").At(0, 0);
		var drop = walker.AddComponent<CharacterDrop>();
		drop.Target1 = Scenes.Make("Target1").At(5, 0).transform;
		drop.Target2 = Scenes.Make("Target2").At(5, 5).transform;
		drop.speed = 10;
		Run(3.5f);
		Assert.True(walker.transform.position == drop.Target1.position);
		// At DropPoint1 the walker waits: it is still at Target1 after 0.9 s and at Target2 after
		// 1.9 s.
		Enter(walker, Tagged("DropPoint1"));
		Run(0.9f);
		Assert.True(walker.transform.position == drop.Target1.position);
		Run(1);
		Assert.True(walker.transform.position == drop.Target2.position);
		var last = Tagged("DropPoint2");
		// The DropPoint2 marker is deactivated during the contact itself and destroyed by the next
		// step.
		Enter(walker, last);
		Assert.False(last.activeSelf);
		Host.Step(0.1f);
		Assert.True(last == null);
	}

	[Fact]
	public void DroppingPassengerFlickersTheDoorUntilItIsRemoved()
	{
		Load(2);
		var door = GameObject.Find("PakBus/BusDoor").GetComponent<BoxCollider>();
		var watcher = Scenes.Make("Watcher").AddComponent<DestroyDroppingPassenger>();
		watcher.DroppingPassenger = Scenes.Make("DroppingPassenger");
		Host.Step(0.1f);
		bool before = door.enabled;
		// While DroppingPassenger exists the door collider flips roughly every 0.15 s; a
		// DropPoint2 contact destroys it, and the collider then stays as it is.
		Host.Step(0.15f);
		Assert.NotEqual(before, door.enabled);
		Host.Step(0.15f);
		Assert.Equal(before, door.enabled);
		Enter(watcher.gameObject, Tagged("DropPoint2"));
		Host.Step(0.1f);
		Assert.True(watcher.DroppingPassenger == null);
		before = door.enabled;
		Run(1);
		Assert.Equal(before, door.enabled);
	}

	[Fact]
	public void BusDoorTriggerSendsItsPassengerInside()
	{
		Load(2);
		var move = One<Level1>().BusStopPsngr1.GetComponent<CharacterMove>();
		var trigger = Scenes.Make("DoorTrigger").AddComponent<BusDoorTriggerOnly>();
		trigger.objCharactermove = move;
		move.enabled = true;
		Run(3);
		// A contact tagged Passenger leaves the counter alone; only DropPoint1 sets it to 3, and
		// it is still 3 a second later.
		Enter(trigger.gameObject, Tagged("Passenger"));
		Assert.NotEqual(3, move.counter);
		Enter(trigger.gameObject, Tagged("DropPoint1"));
		Assert.Equal(3, move.counter);
		Run(1);
		Assert.Equal(3, move.counter);
	}

	[Fact]
	public void RandomStopNumbersRunFromZeroToSix()
	{
		// Over 1000 calls the distinct values must be exactly 0 to 6, so both ends are reached and
		// no value falls outside them.
		var seen = Enumerable.Range(0, 1000).Select(i => RandomBusStopGenerator.RandomNumberMethod()).Distinct().OrderBy(n => n);
		Assert.Equal(Enumerable.Range(0, 7), seen);
	}
}
