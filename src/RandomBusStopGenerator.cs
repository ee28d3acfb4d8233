using UnityEngine;

public class RandomBusStopGenerator : MonoBehaviour {


	public static int RandomNumber;
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}

	public static int RandomNumberMethod ()
	{
		// The integer Range excludes the maximum, so results run from 0 to 6.
		return RandomNumber = Random.Range (0, 7);
	
	}
}
