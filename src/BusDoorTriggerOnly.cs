using UnityEngine;

public class BusDoorTriggerOnly : MonoBehaviour {
	public CharacterMove objCharactermove;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other)
	{
		
		// Reaching DropPoint1 sets the CharacterMove counter to 3; objCharactermove must be
		// assigned.
		if (other.gameObject.tag == "DropPoint1") {		
			objCharactermove.counter = 3;

		}

		}
}
