using UnityEngine;

public class Animatora : MonoBehaviour {
	public Transform Target1;
		public float speed ;
	int counter;



	private Transform _me;
	private Animator anim;


	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
		counter = 1;

		if (!_me) _me = transform;
			
	
	}

	// Update is called once per frame
	void Update () {

		if (counter == 1) {
						float step = speed * Time.deltaTime;
		
						transform.position = Vector3.MoveTowards (transform.position, Target1.position, step);

		
						// Turn gradually toward the target (the heading is kept on arrival), then keep
						// only yaw so the walker stays upright.
						if (transform.position != Target1.position)
							_me.rotation = Quaternion.Slerp (_me.rotation, Quaternion.LookRotation (Target1.position - _me.position), Time.deltaTime * 9);
		
						_me.eulerAngles = new Vector3 (0, _me.eulerAngles.y, 0);

		
				
				} 

		// Exact equality holds because MoveTowards lands on the target within one step; counter 2
		// stops movement.
		if (transform.position == Target1.position) {
						counter = 2;
						
				}


		}
			
}
