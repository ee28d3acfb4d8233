/*
 * Works as a finish trigger. When PlayerBus enters and PakBus has LevelToChainPassenger, it sets
 * that class's MissionCompleted and destroys itself. Any other collider entering fails the
 * GameController's mission.
 */
using UnityEngine;

public class RaceWon : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}



	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "PlayerBus") {

			if (GameObject.Find ("PakBus") != null && GameObject.Find ("PakBus").GetComponent<LevelToChainPassenger> () != null) {
				LevelToChainPassenger.MissionCompleted = true;
				Destroy (gameObject);
			}
		} else if (GameObject.Find ("GameController") != null) {

			GameObject.Find("GameController").GetComponent<GameController>().PropMissionFailed = true;

		}


	}

}
