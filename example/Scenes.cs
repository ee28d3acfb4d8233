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
		foreach (var field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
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

	/// <summary>A pick-up / drop-off level: the bus with the level script, the HUD, a pick-up stop at
	/// z 50 whose passengers board, and a drop-off stop at z 150 where passengers get off.</summary>
	public static T BuildLevel<T>(string pick, int picks, string drop, int drops) where T : MonoBehaviour
	{
		var canvas = Make("Canvas");
		var bus = PlayerBus();
		var level = bus.AddComponent<T>();
		Set(level, "GameCtrlr", Hud(bus, canvas, 300));
		Set(level, "MyRigidBusForHandBrake", bus.GetComponent<Rigidbody>());
		Stop("PickUpStop", 50);
		Stop("DropOffStop", 150);
		var boarding = Passengers(pick, picks, 8, 48, Marker("DropPoint1Stop1", "DropPoint1", 2, 50).transform, 0, "LastPassenger");
		var leaving = Passengers(drop, drops, 0, 148, Marker("DropPoint1Stop2", "DropPoint1", 2, 150).transform, 8, "LastDropPassenger");
		for (int i = 0; i < picks; i++)
			Set(level, pick + (i + 1), boarding[i]);
		for (int i = 0; i < drops; i++)
			Set(level, drop + (i + 1), leaving[i]);
		Set(level, "ArryGobGreenRects", Objects("GreenRect", 4, null));
		Wire(level, canvas);
		foreach (var button in new[] { "GasRcc", "BrakeRcc", "RightRcc", "LeftRcc" })
			((GameObject)level.GetType().GetField(button).GetValue(level)).AddComponent<RCCUIController>();
		return level;
	}

	public static void Set(object script, string field, object value)
	{
		script.GetType().GetField(field).SetValue(script, value);
	}

	public static Level1 BuildLevel1()
	{
		return BuildLevel<Level1>("BusStopPsngr", 5, "BusStop2Psngr", 5);
	}

	/// <summary>Steps frames of 0.1 s for the given seconds.</summary>
	public static void Run(float seconds)
	{
		for (float t = 0; t < seconds - 0.001f; t += 0.1f)
			Host.Step(0.1f);
	}

	/// <summary>Drives the bus into a stop: it enters the stop's four markers (or the first few).</summary>
	public static void Park(GameObject bus, string stop, int markers = 4)
	{
		for (int i = 1; i <= markers; i++)
			bus.SendMessage("OnTriggerEnter", GameObject.Find(stop + i).GetComponent<Collider>());
	}

	/// <summary>Steps frames until the passengers have walked to their first target, touched the
	/// drop point there (each time they come back onto it) and walked on to their second target.</summary>
	public static void Walk(GameObject[] passengers, GameObject dropPoint)
	{
		var inside = new bool[passengers.Length];
		for (int frame = 0; frame < 300; frame++)
		{
			Host.Step(0.1f);
			bool arrived = true;
			for (int i = 0; i < passengers.Length; i++)
			{
				var move = passengers[i].GetComponent<CharacterMove>();
				bool touching = passengers[i].transform.position == move.Target1.position;
				if (touching && !inside[i])
					passengers[i].SendMessage("OnTriggerEnter", dropPoint.GetComponent<Collider>());
				inside[i] = touching;
				arrived &= passengers[i].transform.position == move.Target2.position;
			}
			if (arrived)
				return;
		}
	}
}
