using UnityEngine;

public class MenuPassTrigger : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerEnter(Collider other)
	{
		// Only objects tagged LastPassenger are removed; other colliders pass through untouched.
		if (other.gameObject.tag == "LastPassenger") {
			Destroy (other.gameObject);
		}

		}

}
