// Stand-in for the third-party rewind asset. Positions are not recorded or played back; the rewind
// state is kept, and freezing holds every rigidbody of the loaded scene still.
using System.Collections.Generic;
using UnityEngine;

public static class RewindManager
{
	public static bool RewindStarted;
	public static bool Freezed;
	static readonly Dictionary<Rigidbody, bool> frozen = new Dictionary<Rigidbody, bool>();

	public static void StartRewind()
	{
		RewindStarted = true;
	}

	public static void StopRewind()
	{
		RewindStarted = false;
	}

	/// <summary>Makes every rigidbody kinematic, remembering how each one was.</summary>
	public static void FreezeAll()
	{
		frozen.Clear();
		foreach (Rigidbody body in Object.FindObjectsOfType<Rigidbody>())
		{
			frozen[body] = body.isKinematic;
			body.isKinematic = true;
		}
		Freezed = true;
	}

	public static void UnfreezeAll()
	{
		foreach (var pair in frozen)
			if (pair.Key != null)
				pair.Key.isKinematic = pair.Value;
		frozen.Clear();
		Freezed = false;
	}
}
