/*
 * Moves a character in stages chosen by counter: while it is 0 and a static flag on
 * BusDoorsAnimation is set, Move runs after 2.5 seconds and the character walks toward Target1,
 * and touching DropPoint1 later sends it toward Target2. If the flag is false while waiting,
 * counter becomes 2, which no branch handles, so the character stays where it is.
 */
using UnityEngine;

public class CharacterDrop : MonoBehaviour
{

	public Transform Target1;
	public Transform Target2;

	public float speed;

	int counter;

	Transform _me;

	// Use this for initialization
	void Start ()
	{
		counter = 0;
		if (!_me) {              
			_me = transform;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (counter == 1) {
			// MoveTowards never overshoots; with speed 2 and a 0.02 s frame the step is 0.04
			// units.
			float step = speed * Time.deltaTime;
			transform.position = Vector3.MoveTowards (transform.position, Target1.position, step);	
			_me.rotation = Quaternion.Slerp (_me.rotation, Quaternion.LookRotation (Target1.position - _me.position), Time.deltaTime * 9.0f);
			// Keeps only yaw so the character stays upright when the target is higher or lower.
			_me.eulerAngles = new Vector3 (0, _me.eulerAngles.y, 0);
		}

		if (counter == 3) {
			float step = speed * Time.deltaTime;
			transform.position = Vector3.MoveTowards (transform.position, Target2.position, step);	
			_me.rotation = Quaternion.Slerp (_me.rotation, Quaternion.LookRotation (Target2.position - _me.position), Time.deltaTime * 9.0f);
			_me.eulerAngles = new Vector3 (0, _me.eulerAngles.y, 0);

		}

		if (counter == 0) {
			if (BusDoorsAnimation.BoolPassengerDropClone) {
				// Stays at 0 until Move runs; Move is queued once so it cannot undo MoveInsideBus.
				if (!IsInvoking ("Move"))
					Invoke ("Move", 2.5f);
			} else {
				counter = 2;
			}
		}

	}


	void OnTriggerEnter (Collider other)
	{

		if (other.gameObject.tag == "DropPoint1") {
			// Delayed by one second, so counter stays 1 and the walk toward Target1 goes on
			// meanwhile.
			Invoke ("MoveInsideBus", 1f);
		}

		if (other.gameObject.tag == "DropPoint2") {
			Debug.Log ("Destroying");
			other.gameObject.SetActive (false);
			Destroy (other.gameObject);
		}
	}

	void Move ()
	{
		counter = 1;
	}

	void MoveInsideBus ()
	{
		counter = 3;
	}

}
