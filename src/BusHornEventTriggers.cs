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
			// One horn clip per press; holding the button does not start it again every frame.
			AudioSource.PlayClipAtPoint (HornSound, transform.position, 1);
			BoolHornActive = false;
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
