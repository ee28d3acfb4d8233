using UnityEngine;

public class RotateBus : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Turns 10 degrees per second about Y, whatever the frame rate.
		gameObject.transform.Rotate(0, Time.deltaTime*10, 0);
	}
}
