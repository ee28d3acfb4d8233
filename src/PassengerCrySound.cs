using UnityEngine;

public class PassengerCrySound : MonoBehaviour {

		public AudioClip AudioPassengerCry;

		bool BoolPassengerCanCry;
	
		// Use this for initialization
		void Start () {
				
		}
		
		// Update is called once per frame
		void Update ()
		{
		
		}

		void OnTriggerEnter (Collider other)
		{
			
			if (other.gameObject.tag == "PlayerBus" && (AudioPassengerCry != null)) {
				
				// A volume scale of 10 boosts the clip past normal, and an AudioSource must be on
				// this object.
				GetComponent<AudioSource>().PlayOneShot (AudioPassengerCry, 10.0f);
				print ("Sound crying this time");
				
				
			}
		}
}
