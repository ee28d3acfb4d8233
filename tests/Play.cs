// Test helpers: a fresh start for each test, frames stepped as the engine would, scripts found in
// the loaded scene.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
	protected Play()
	{
		Console.SetError(TextWriter.Null);
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Scenes.Register();
	}

	protected static void Load(int index)
	{
		Application.LoadLevel(index);
		Host.Step(0.02f);
	}

	protected static void Run(float seconds)
	{
		Scenes.Run(seconds);
	}

	protected static T One<T>() where T : UnityEngine.Object
	{
		return UnityEngine.Object.FindObjectsOfType<T>().Single();
	}

	/// <summary>Delivers a trigger contact of the other object's collider to the receiver.</summary>
	protected static void Enter(GameObject receiver, GameObject other)
	{
		receiver.SendMessage("OnTriggerEnter", other.GetComponent<Collider>() ?? other.AddComponent<BoxCollider>());
	}

	protected static void Exit(GameObject receiver, GameObject other)
	{
		receiver.SendMessage("OnTriggerExit", other.GetComponent<Collider>() ?? other.AddComponent<BoxCollider>());
	}

	/// <summary>An object with a collider and a tag, as the other side of a contact.</summary>
	protected static GameObject Tagged(string tag)
	{
		return Scenes.Marker(tag, tag, 0, 0);
	}
}
