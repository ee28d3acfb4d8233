using UnityEngine;
using UnityEngine.UI;

public class BusHornEventTriggers : MonoBehaviour
{

	public static int IntCowMove = 0;

	public AudioClip HornSound;

	bool BoolHornActive;

	// Use this for initialization
	void Start ()
	{
		BoolHornActive = false;
	}

	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update ()
	{
		if (BoolHornActive) {
			// While the button is held this spawns a new one-shot horn clip every frame, so the
			// clip restarts layered each frame.
			AudioSource.PlayClipAtPoint (HornSound, transform.position, 1);
		} else {

		}
	}

	public void BtnHornPointerDown ()
	{
		// Counts presses, not hold time; other scripts read this static shared count.
		IntCowMove++;
		BoolHornActive = true;
	}

	public void BtnHornPointerUp ()
	{
		BoolHornActive = false;
	}

}
