/*
 * Runs a passenger as a state machine held in counter: 0 waits for a decision, 1 walks to Target1,
 * 3 walks to Target2, and 2 stands idle. In state 0, the static
 * BusDoorsAnimation.BoolPassengerClone flag picks the path. When the flag is set, Move runs 2.5
 * seconds later and starts the walk. When it is clear, the passenger goes idle at once. Entering a
 * DropPoint1 trigger switches it to Target2.
 */
using UnityEngine;

public class PassengerDrop : MonoBehaviour {



	public Transform Target1;
	public Transform Target2;


	public float speed;
	int counter;
	private Transform _me;


	private Animator anim;

	void Start () {
		
		anim = GetComponent<Animator> ();

		counter = 0;

		if (!_me) {
			
			_me = transform;
			
		}
	}
	
	void Update () {

		if (counter == 1) {

			anim.SetBool ("WalkBool", true);
			anim.SetBool ("IdleBool", false);

			float step = speed * Time.deltaTime;

			transform.position = Vector3.MoveTowards (transform.position, Target1.position, step);

			_me.rotation = Quaternion.Slerp (_me.rotation, Quaternion.LookRotation (Target1.position - _me.position), Time.deltaTime * 9f);
			_me.eulerAngles = new Vector3 (0, _me.eulerAngles.y, 0);
		}

		if (counter == 3) {

			anim.SetBool ("IdleBool", false);
			anim.SetBool ("WalkBool", true);

			float step = speed * Time.deltaTime;


			transform.position = Vector3.MoveTowards (transform.position, Target2.position, step);

			_me.rotation = Quaternion.Slerp (_me.rotation, Quaternion.LookRotation (Target2.position - _me.position), Time.deltaTime * 9f);
			_me.eulerAngles = new Vector3 (0, _me.eulerAngles.y, 0);


		}

		// Move is queued once, so it cannot pull the passenger back after DropPoint1.
		if (counter == 0) {

			if (BusDoorsAnimation.BoolPassengerClone) {
				
				anim.SetBool ("WalkBool", true);
				anim.SetBool ("IdleBool", false);
				if (!IsInvoking ("Move"))
					Invoke ("Move", 2.5f);
			} else {
			
				// No branch handles state 2, so the passenger stays put until a trigger or
				// MoveInsideBus changes counter.
				counter = 2;
				anim.SetBool ("IdleBool", true);
				anim.SetBool ("WalkBool", false);


			
			}
		}


		// This test runs in every state. Vector3 equality is approximate, and MoveTowards lands
		// exactly on the target once it is within one step.
		if (transform.position == Target2.position)
		{

			anim.SetBool ("IdleBool", true);
			anim.SetBool ("WalkBool", false);

			counter = 2;

		}
			
	
	
	}


	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "DropPoint1") {



			anim.SetBool ("IdleBool", false);
			anim.SetBool ("WalkBool", true);

			counter = 3;

		}


	}

	void Move ()
	{
		anim.SetBool ("WalkBool", true);
		anim.SetBool ("IdleBool", false);
		counter = 1;

	}

	/// <summary>
	/// Jumps straight to the walk toward Target2, skipping Target1.
	/// </summary>
	void MoveInsideBus()
	{


		counter = 3;
	
	}

}
