/*
 * Fails the mission when a PlayerBus enters this trigger, and removes the incoming bus when tagged
 * markers enter. The first PlayerBus hit plays a crash clip. After 1.5 seconds a flag is set,
 * which Update then copies into the GameController's PropMissionFailed every frame.
 */
using UnityEngine;

public class AIBusSensorDestroy : MonoBehaviour {
	bool BoolLevelFailed;
	public GameController PropertyLevelFailed;

	public GameObject GObjDestroyIncomingBus;

	bool BoolAudioBusCrashCry;
	public AudioClip AudioBusCrashCry;

	public bool BoolBusShouldDestroy;
	
	void Start () {
		BoolLevelFailed = false;
		BoolAudioBusCrashCry = true;
	}
	
	// Update is called once per frame
	void Update () {
	
		if (BoolLevelFailed && PropertyLevelFailed != null) {
			PropertyLevelFailed.PropMissionFailed = true;		
				}


		}
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "PlayerBus") {

						if (BoolAudioBusCrashCry) {
								if (AudioBusCrashCry != null) {
										GetComponent<AudioSource> ().PlayOneShot (AudioBusCrashCry, 1);
								}
								BoolAudioBusCrashCry = false;
						}

						MethodFailedMission ();


				}

		if (other.gameObject.tag == "DestroyIncomingBus" && GObjDestroyIncomingBus != null) {
			if(!BoolBusShouldDestroy){
			Destroy(GObjDestroyIncomingBus);
			}

			// In build index 13, the entering marker object is also destroyed.
			if(Application.loadedLevel == 13){
				if(!BoolBusShouldDestroy){
				Destroy(other.gameObject);
				}
			}
				}


		if (other.gameObject.tag == "DestroyingCube" && GObjDestroyIncomingBus != null) {
			if(!BoolBusShouldDestroy){
				Destroy(GObjDestroyIncomingBus);
			}

			// In build index 13, reaching this cube fails the mission when BoolBusShouldDestroy is
			// set.
			if(Application.loadedLevel == 13){
				if(BoolBusShouldDestroy){

					MethodFailedMission();

				}
			}

			
		}
		

		}

	void MethodFailedMission()
	{
		Invoke ("MethodFailedMissionInvoking", 1.5f);
	}

	void MethodFailedMissionInvoking()
	{
		BoolLevelFailed = true;
	}
	}
