// The start. Does the engine's part for one play-through — loads the scenes, steps frames, delivers
// the button presses and trigger contacts a player would cause — and prints what the player sees.
// Usage: dotnet run --project example [blue|red|coffee|green]
using System;
using System.IO;
using System.Linq;
using UnityEngine;

static class Program
{
	static void Main(string[] args)
	{
		Console.SetError(TextWriter.Null);
		Scenes.Register();
		Application.LoadLevel(0);
		Scenes.Run(0.5f);
		var menu = Find<MainMenuScript>();
		Say("Main menu", Shown(menu.MainMenuPanel, "main panel"));
		menu.BtnPlay();
		Say("Play", Shown(menu.ModeSelectionPanel, "mode selection"));
		menu.BtnCareerSelection();
		menu.BtnCareerSelectionDescriptional();
		Say("Career mode", Shown(menu.LevelSelectionPanel, "level selection"));
		menu.BtnLevel1();
		Say("Level 1", Shown(menu.gobjPanelBusColorSelection, "bus colour panel"));
		var language = Find<ControllerLanguage>();
		string colour = args.Length > 0 ? args[0].ToLowerInvariant() : "blue";
		if (colour == "red")
			language.BtnRedColor();
		else if (colour == "coffee")
			language.BtnCoffeeColor();
		else if (colour == "green")
			language.BtnGreenColor();
		else
			language.BtnBlueColor();
		string saved = string.Join(", ", new[] { "Blue", "Red", "Coffee", "Green" }.Where(c => PlayerPrefs.GetInt("BusColor" + c) == 1));
		Say("Bus colour", "saved " + saved + ", bus painted " + language.gobjPakBusMainBodyColorChange.GetComponent<MeshRenderer>().material);
		menu.BtnStartLevelAfterColorSelection();
		Scenes.Run(1);
		var level = Find<Level1>();
		var hud = Find<GameController>();
		Say("Start", "scene " + Application.loadedLevel + " loaded, countdown " + hud.TimeShow.text);

		var bus = level.gameObject;
		bus.transform.position = new Vector3(0, 0, 50);
		Scenes.Park(bus, "PickUpStop");
		Scenes.Run(1);
		Say("Pick-up stop", Doors(level) + ", countdown " + hud.TimeShow.text);
		var boarding = new[] { level.BusStopPsngr1, level.BusStopPsngr2, level.BusStopPsngr3, level.BusStopPsngr4, level.BusStopPsngr5 };
		Scenes.Walk(boarding, GameObject.Find("DropPoint1Stop1"));
		bus.SendMessage("OnTriggerEnter", level.BusStopPsngr5.GetComponent<Collider>());
		Scenes.Run(3);
		Say("Passengers", boarding.Length + " boarded, " + Shown(level.StaticPassengersBusStop1, "seated passengers") + ", " + Doors(level) + ", bus " + (bus.GetComponent<Rigidbody>().isKinematic ? "held" : "free to drive"));

		bus.transform.position = new Vector3(0, 0, 150);
		Scenes.Park(bus, "DropOffStop");
		Scenes.Run(1.5f);
		Say("Drop-off stop", Doors(level) + ", " + Shown(level.BusStopDrop, "drop marker"));
		var leaving = new[] { level.BusStop2Psngr1, level.BusStop2Psngr2, level.BusStop2Psngr3, level.BusStop2Psngr4, level.BusStop2Psngr5 };
		Scenes.Walk(leaving, GameObject.Find("DropPoint1Stop2"));
		bus.SendMessage("OnTriggerExit", level.BusStop2Psngr5.GetComponent<Collider>());
		Say("Passengers", leaving.Length + " got off");
		Scenes.Run(4);
		Say("Level complete", Shown(hud.LevelCompleteDialogue, "level complete dialog") + ", saved UnlockedLevel3 = " + PlayerPrefs.GetInt("UnlockedLevel3") + ", UnlockedLevelCareer3 = " + PlayerPrefs.GetInt("UnlockedLevelCareer3"));

		hud.Next();
		Scenes.Run(0.5f);
		menu = Find<MainMenuScript>();
		Say("Next", "scene " + Application.loadedLevel + ", " + Shown(menu.ModeSelectionPanel, "mode selection") + ", career level 2 " + (menu.Lock2.activeSelf ? "locked" : "unlocked"));
	}

	static void Say(string step, string seen)
	{
		Console.WriteLine(step.PadRight(16) + seen);
	}

	static string Shown(GameObject panel, string what)
	{
		return what + (panel.activeSelf ? " shown" : " hidden");
	}

	static string Doors(Level1 level)
	{
		return level.anim.GetBool("LOpen") ? "doors open" : "doors closed";
	}

	static T Find<T>() where T : UnityEngine.Object
	{
		return UnityEngine.Object.FindObjectsOfType<T>().First();
	}
}
