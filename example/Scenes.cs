// The scenes the example plays, built as the engine would load them from the game's scene files:
// scene 0, the main menu, and scene 2, career level 1. The tests build theirs with the same parts.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	public static void Register()
	{
		Host.RegisterScene(0, "MainMenu", () => BuildMenu());
		Host.RegisterScene(2, "Level1", () => BuildLevel1());
	}

	public static GameObject Make(string name, GameObject parent = null, string tag = "Untagged")
	{
		var go = new GameObject(name) { tag = tag };
		if (parent != null)
			go.transform.parent = parent.transform;
		return go;
	}

	public static GameObject At(this GameObject go, float x, float z)
	{
		go.transform.position = new Vector3(x, 0, z);
		return go;
	}

	/// <summary>Fills every reference a script's scene file would set and this scene has not:
	/// an object (with an Image, as most are UI), camera, animator or text named after the field,
	/// and sprites, clips and materials. Hidden fields are left empty, as the inspector leaves them.</summary>
	public static T Wire<T>(T script, GameObject parent) where T : Component
	{
		foreach (var field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			object current = field.GetValue(script);
			if (field.IsDefined(typeof(HideInInspector)) || current is UnityEngine.Object set && set || current is Array array && array.Length > 0)
				continue;
			Type type = field.FieldType;
			object value = null;
			if (type == typeof(GameObject))
				value = Make(field.Name, parent).AddComponent<Image>().gameObject;
			else if (type == typeof(Camera) || type == typeof(Animator) || type == typeof(Text))
				value = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(Make(field.Name, parent), null);
			else if (type == typeof(Sprite) || type == typeof(AudioClip) || type == typeof(Material))
				value = Activator.CreateInstance(type);
			else if (type == typeof(Material[]))
				value = new[] { new Material { name = field.Name } };
			else if (type == typeof(GUISkin))
				value = new GUISkin { customStyles = new[] { new GUIStyle(), new GUIStyle(), new GUIStyle() } };
			if (value is UnityEngine.Object obj && obj.name == null)
				obj.name = field.Name;
			if (value != null)
				field.SetValue(script, value);
		}
		return script;
	}

	public static GameObject[] Objects(string name, int count, GameObject parent)
	{
		var objects = new GameObject[count];
		for (int i = 0; i < count; i++)
			objects[i] = Make(name + i, parent);
		return objects;
	}

	public static MainMenuScript BuildMenu()
	{
		var canvas = Make("Canvas");
		var bus = Make("PakBusMenu").At(0, 10);
		bus.AddComponent<MeshRenderer>();
		bus.AddComponent<RotateBus>();
		var door = Make("BusDoorRight", bus);
		door.AddComponent<MeshRenderer>();

		var language = Make("ControllerLanguage").AddComponent<ControllerLanguage>();
		language.gobjPakBusMainBodyColorChange = bus;
		language.gobjBusDoorRight = door;
		var menu = Make("MainMenuScript").AddComponent<MainMenuScript>();
		menu.objControllerLanugageClass = language;
		menu.AllPanelsDescriptions = Objects("ModeDescription", 6, canvas);
		Wire(menu, canvas);
		language.gobjPnlBusColorSelection = menu.gobjPanelBusColorSelection;
		language.gobjPnlExitDialogue = menu.ExitPanel;
		language.gobjOptionsMenuBg = menu.OptionPanel;
		Wire(language, canvas);
		menu.ReverseChallengerPanel.SetActive(false);
		menu.PanelTowBusLevelsSelection.SetActive(false);

		var walker = Make("MenuWalker").At(-5, 0);
		walker.AddComponent<Animator>();
		var walk = walker.AddComponent<MenuCharacterMove>();
		walk.Target1 = Make("MenuWalkerTarget").At(5, 0).transform;
		walk.speed = 1;
		var stroller = Make("MenuStroller").At(0, -5);
		stroller.AddComponent<Animator>();
		var stroll = stroller.AddComponent<Animatora>();
		stroll.Target1 = Make("MenuStrollerTarget").At(0, 5).transform;
		stroll.speed = 1;

		var spawner = Make("MenuPassIns").AddComponent<MenuPassIns>();
		var prefabs = new GameObject[5];
		var points = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			prefabs[i] = Make("MenuPassenger" + (i + 1), null, "LastPassenger");
			prefabs[i].AddComponent<BoxCollider>();
			prefabs[i].SetActive(false);
			points[i] = Make("PassInsPoint" + (i + 1)).At(i * 2, 20);
		}
		spawner.Passenger1 = prefabs[0];
		spawner.Passenger2 = prefabs[1];
		spawner.Passenger3 = prefabs[2];
		spawner.Passenger4 = prefabs[3];
		spawner.Passenger5 = prefabs[4];
		spawner.PassInsPoint1 = points[0];
		spawner.PassInsPoint2 = points[1];
		spawner.PassInsPoint3 = points[2];
		spawner.PassInsPoint4 = points[3];
		spawner.PassInsPoint5 = points[4];
		Make("MenuPassTrigger").At(0, 30).AddComponent<MenuPassTrigger>();
		return menu;
	}

	public static GameObject PlayerBus()
	{
		var bus = Make("PakBus", null, "PlayerBus");
		bus.AddComponent<Rigidbody>();
		bus.AddComponent<AudioSource>();
		bus.AddComponent<BoxCollider>();
		bus.AddComponent<RCCCarControllerV2>();
		bus.AddComponent<PlayerCheck>();
		Make("BusDoor", bus).AddComponent<BoxCollider>();
		return bus;
	}

	/// <summary>GameController with the HUD objects its Start looks up by name, closed dialogs,
	/// and IndicationLights.</summary>
	public static GameController Hud(GameObject bus, GameObject canvas, float seconds)
	{
		foreach (var name in new[] { "ButtonLeftIndication", "ButtonRightIndication", "HeadLights", "ButtonHandBrake", "ReverseLights" })
			Make(name, canvas).AddComponent<Image>();
		var go = Make("GameController");
		go.AddComponent<AudioSource>();
		var hud = go.AddComponent<GameController>();
		hud.myRigidBus = hud.MyRigidBusForHandBrake = bus.GetComponent<Rigidbody>();
		hud.timer = seconds;
		Wire(hud, canvas);
		foreach (var dialog in new[] { hud.PauseDialogue, hud.LevelCompleteDialogue, hud.LevelFailDialogue, hud.RewindDialogue, hud.RewardAdDialogue, hud.PnlMsgSneakyTrafficMode, hud.PnlMsgRevChllngrAndCrazyTowingMode })
			dialog.SetActive(false);
		var lights = Make("IndicationLights");
		lights.AddComponent<AudioSource>();
		Wire(lights.AddComponent<IndicationLights>(), canvas);
		return hud;
	}

	/// <summary>The four trigger markers of a stop, tagged as the level scripts expect.</summary>
	public static GameObject[] Stop(string name, float z)
	{
		var markers = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			markers[i] = Make(name + (i + 1), null, i == 0 ? "DoorOpeningCollider" : "DoorOpeningCollider" + (i + 1)).At(i < 2 ? -2 : 2, z + (i % 2 == 0 ? -4 : 4));
			markers[i].AddComponent<BoxCollider>();
		}
		return markers;
	}

	public static GameObject Marker(string name, string tag, float x, float z)
	{
		var marker = Make(name, null, tag).At(x, z);
		marker.AddComponent<BoxCollider>();
		return marker;
	}

	/// <summary>Passengers with CharacterMove walking to a door point (Target1), then to a second
	/// point (Target2); the last one carries the given tag.</summary>
	public static GameObject[] Passengers(string name, int count, float x, float z, Transform door, float targetX, string lastTag)
	{
		var passengers = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			var p = Make(name + (i + 1), null, i == count - 1 ? lastTag : "Passenger").At(x, z + i);
			p.AddComponent<Animator>();
			p.AddComponent<BoxCollider>();
			var move = p.AddComponent<CharacterMove>();
			move.Target1 = door;
			move.Target2 = Make(name + (i + 1) + "Target").At(targetX, z + i).transform;
			move.speed = 4;
			passengers[i] = p;
		}
		return passengers;
	}

	public static void Rcc(params GameObject[] buttons)
	{
		foreach (var button in buttons)
			button.AddComponent<RCCUIController>();
	}

	/// <summary>Career level 1: the bus, the HUD, a pick-up stop at z 50 whose five passengers
	/// board, and a drop-off stop at z 150 where five get off.</summary>
	public static Level1 BuildLevel1()
	{
		var canvas = Make("Canvas");
		var bus = PlayerBus();
		var level = bus.AddComponent<Level1>();
		level.GameCtrlr = Hud(bus, canvas, 180);
		level.MyRigidBusForHandBrake = bus.GetComponent<Rigidbody>();
		Stop("PickUpStop", 50);
		Stop("DropOffStop", 150);
		var pick = Passengers("BusStopPsngr", 5, 8, 48, Marker("DropPoint1Stop1", "DropPoint1", 2, 50).transform, 0, "LastPassenger");
		level.BusStopPsngr1 = pick[0];
		level.BusStopPsngr2 = pick[1];
		level.BusStopPsngr3 = pick[2];
		level.BusStopPsngr4 = pick[3];
		level.BusStopPsngr5 = pick[4];
		var drop = Passengers("BusStop2Psngr", 5, 0, 148, Marker("DropPoint1Stop2", "DropPoint1", 2, 150).transform, 8, "LastDropPassenger");
		level.BusStop2Psngr1 = drop[0];
		level.BusStop2Psngr2 = drop[1];
		level.BusStop2Psngr3 = drop[2];
		level.BusStop2Psngr4 = drop[3];
		level.BusStop2Psngr5 = drop[4];
		level.ArryGobGreenRects = Objects("GreenRect", 4, null);
		Wire(level, canvas);
		Rcc(level.GasRcc, level.BrakeRcc, level.RightRcc, level.LeftRcc);
		return level;
	}
}
