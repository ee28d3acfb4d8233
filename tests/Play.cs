// Test helpers: a fresh start for each test, frames stepped as the engine would, scripts found in
// the loaded scene.
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
	protected Play()
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Scenes.Register();
	}

	protected static void Load(int index)
	{
		Application.LoadLevel(index);
		Host.Step(0.02f);
	}

	/// <summary>Steps frames of 0.1 s for the given seconds.</summary>
	protected static void Run(float seconds)
	{
		for (float t = 0; t < seconds - 0.001f; t += 0.1f)
			Host.Step(0.1f);
	}

	protected static T One<T>() where T : Object
	{
		return Object.FindObjectsOfType<T>().Single();
	}
}
