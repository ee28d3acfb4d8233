/*
 * Walks an animated character to Target1 after a 2.5 second delay, then, once it enters a
 * DropPoint1 trigger, straight on to Target2. The counter field selects the stage each frame, the
 * Animator bools are set to walking in every handled stage, and a footstep clip plays once on the
 * first frame of stage 1.
 */
using UnityEngine;

public class CharacterMove : MonoBehaviour
{
	public Transform Target1;
	public Transform Target2;

	public float speed;

	public int counter;

	Transform _me;

	Animator anim;

	public AudioClip MoveSound;
	bool FootSoundBool = true;

	// Use this for initialization
	void Start ()
	{
		// Update uses this Animator every frame, so one must sit on the same object.
		anim = GetComponent <Animator> ();
		counter = 0;
		if (!_me) {              
			_me = transform;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (counter == 1) {

			anim.SetBool ("WalkBool", true);
			anim.SetBool ("IdleBool", false);
			// FootSoundBool is never set back to true, so the clip plays only once per instance.
			if (FootSoundBool) {
				if (MoveSound != null) {
					GetComponent<AudioSource> ().PlayOneShot (MoveSound, 1.0f);
				}
				FootSoundBool = false;
			}
			float step = speed * Time.deltaTime;

			transform.position = Vector3.MoveTowards (transform.position, Target1.position, step);	
			// A slerp factor of deltaTime times 9 turns about 15 percent of the remaining angle
			// per frame at 60 fps.
			_me.rotation = Quaternion.Slerp (_me.rotation, Quaternion.LookRotation (Target1.position - _me.position), Time.deltaTime * 9.0f);
			_me.eulerAngles = new Vector3 (0, _me.eulerAngles.y, 0);
		}

		if (counter == 3) {

			anim.SetBool ("WalkBool", true);
			anim.SetBool ("IdleBool", false);
			float step = speed * Time.deltaTime;

			transform.position = Vector3.MoveTowards (transform.position, Target2.position, step);
			_me.rotation = Quaternion.Slerp (_me.rotation, Quaternion.LookRotation (Target2.position - _me.position), Time.deltaTime * 9.0f);
			_me.eulerAngles = new Vector3 (0, _me.eulerAngles.y, 0);

		}

		if (counter == 0) {             

			anim.SetBool ("WalkBool", true);
			anim.SetBool ("IdleBool", false);

			// Queued once; a second Move would undo a later switch to Target2.
			if (!IsInvoking ("Move"))
				Invoke ("Move", 2.5f);

		}

	}


	void OnTriggerEnter (Collider other)
	{

		if (other.gameObject.tag == "DropPoint1") {
			counter = 3;
		}
	}


	void Move ()
	{
		anim.SetBool ("WalkBool", true);
		anim.SetBool ("IdleBool", false);
		counter = 1;
	}

	void MoveInsideBus ()
	{
		counter = 3;
	}

}
