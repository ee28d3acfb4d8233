/*
 * Walks the object toward Target1 at speed units per second while counter is 1, which Start sets,
 * turning it smoothly to face the target.
 */
using UnityEngine;

public class MenuCharacterMove : MonoBehaviour {



	public Transform Target1;

	public float speed;
	public int counter;
	private Transform _me;



	private Animator anim;

	void Start () {
		
		anim = GetComponent<Animator> ();

		counter = 1;

		if (!_me) {
		
			_me = transform;
		
		}
	}
	
	void Update () {

		if (counter == 1) {

			float step = speed * Time.deltaTime;


			transform.position = Vector3.MoveTowards (transform.position, Target1.position, step);

			// At Target1 there is no direction to look along, so the heading is kept.
			if (transform.position != Target1.position) {
				_me.rotation = Quaternion.Slerp (_me.rotation, Quaternion.LookRotation (Target1.position - _me.position), Time.deltaTime * 9f);
			}
			// Zeroing pitch and roll keeps it upright even when Target1 sits higher or lower than
			// the object.
			_me.eulerAngles = new Vector3 (0, _me.eulerAngles.y, 0);
		}
	}
}
