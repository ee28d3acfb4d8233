/*
 * Shares mission state through two static flags that Start clears. Entering a DestroyingCube
 * trigger sets MissionFailed and vibrates the device if the saved Vibration preference is "True".
 */
using UnityEngine;

public class PlayerCheck : MonoBehaviour {

	public static bool MissionFailed;
	public static bool MissionCompleted;


	// Use this for initialization
	void Start () {


		MissionFailed = false;
		MissionCompleted = false;

		

	}
	
	// Update is called once per frame
	void Update () {
	
	}



	void OnTriggerEnter (Collider other)
	{
	
		if (other.gameObject.tag == "DestroyingCube") {

			if(PlayerPrefs.GetString("Vibration") == "True"){

				Handheld.Vibrate();

			} 

			MissionFailed = true;

		
		}
	
	
	}


	void HideMissionCompleteDialogue ()
	{
		MissionCompleted = false;
	
	}
}
