/*
 * Runs a two-stop bus mission in which four trigger markers around a stop must all hold the bus
 * before its door opens and passengers move. OnTriggerEnter and OnTriggerExit set one flag per
 * marker. Update reads those flags every frame to choose cameras, show or hide the dashboard,
 * freeze the bus, and drive the door and body animators through counter. Timed steps run through
 * Invoke and share StopCounter, which moves from the pickup stop (1) to the drop stop (2) when a
 * LastPassenger trigger is entered. Leaving the LastDropPassenger trigger sets the static
 * MissionCompleted 3.5 seconds later.
 */
using UnityEngine;
using UnityEngine.UI;


public class Level1 : MonoBehaviour {

	/// <summary>
	/// Static, so it holds one value across all instances; reset in Start and set only by
	/// MissionCompleteDelay.
	/// </summary>
	public static bool MissionCompleted;
	public Animator anim;
	public Animator animRearRPart2;
	public Animator animRearLeftPart1;
	public Animator animRearLeftPart2;
	/// <summary>
	/// Door state that Update applies every frame: 0 leaves the animators untouched, 1 opens the
	/// doors and lowers the body, 2 closes them and raises it.
	/// </summary>
	int counter;
	public Camera BusStopCamera;
	public Camera MainCamera;
	/// <summary>
	/// One flag per marker tag, DoorOpeningCollider through DoorOpeningCollider4, together with the
	/// two flags declared later; the stop counts as reached only while all four are true.
	/// </summary>
	bool BusStandColliderBool1;
	bool BusStandColliderBool2;
	public Animator AnimBusBodyGoDownUp;
	public AudioClip BusBodyGoDownUpAirSound;
	public AudioClip BusAirSound;
	public Rigidbody MyRigidBusForHandBrake;
	public GameObject BusStopPsngr1;
	public GameObject BusStopPsngr2;
	public GameObject BusStopPsngr3;
	public GameObject BusStopPsngr4;
	public GameObject BusStopPsngr5;
	public GameObject StaticPassengersBusStop1;
	public GameObject BusStop2Psngr1;
	public GameObject BusStop2Psngr2;
	public GameObject BusStop2Psngr3;
	public GameObject BusStop2Psngr4;
	public GameObject BusStop2Psngr5;
	public GameObject BusStopPick;
	public GameObject BusStopDrop;
	public GameObject[] AllBusStopsFalse;
	/// <summary>
	/// 1 at the pickup stop and 2 after LastPassenger; selects which passenger group and which
	/// green rects a stop uses.
	/// </summary>
	public int StopCounter;
	bool BusStandColliderBool3;
	bool BusStandColliderBool4;
	public GameObject GOBCanvas;
	public GameObject GOBMapCam;
	/// <summary>
	/// False while the door is open (set in OpenDoor), true after Start and CloseDoor.
	/// </summary>
	public static bool BoolDashBoardGear;
	/// <summary>
	/// Indices 0 and 1 belong to stop 1, indices 2 and 3 to stop 2; see GreenRectsFalse.
	/// </summary>
	public GameObject[] ArryGobGreenRects;
	public GameController GameCtrlr;
	public Camera CameraReverseGear;
	public Camera CameraDriver;
	/// <summary>
	/// True while the driver view is chosen; it is toggled only in MultiCameras and read by Update
	/// and OnTriggerEnter.
	/// </summary>
	bool BoolMultiCamera;
	/// <summary>
	/// Lets the air sound play once per door opening; CloseDoor re-arms it.
	/// </summary>
	bool DoorSoundBool=true;
	public GameObject GasRcc;
	public GameObject BrakeRcc;
	public GameObject RightRcc;
	public GameObject LeftRcc;

	void Start () {
		if(CameraReverseGear!=null){
			CameraReverseGear.enabled=false;
		}		
		if(CameraDriver!=null){
			CameraDriver.enabled=false;
		}

		MissionCompleted = false;
		BoolDashBoardGear=true;
		MethodDashBoardON();
		BusStandColliderBool3 = false;
		BusStandColliderBool4 = false;
		// The door collider stays off until the bus stands on all four markers.
		GameObject.Find("PakBus/BusDoor").GetComponent<BoxCollider> ().enabled = false;

		StopCounter = 1;
		// Stop-2 passengers are hidden until the bus reaches stop 2, while stop-1 passengers
		// further down stay visible but cannot walk.
		if (BusStop2Psngr1 != null && BusStop2Psngr2 != null && BusStop2Psngr3 != null && BusStop2Psngr4 != null && BusStop2Psngr5 != null) {
			BusStop2Psngr1.GetComponent<CharacterMove> ().enabled = false;
			BusStop2Psngr2.GetComponent<CharacterMove> ().enabled = false;
			BusStop2Psngr3.GetComponent<CharacterMove> ().enabled = false;
			BusStop2Psngr4.GetComponent<CharacterMove> ().enabled = false;
			BusStop2Psngr5.GetComponent<CharacterMove> ().enabled = false;

			BusStop2Psngr1.SetActive (false);
			BusStop2Psngr2.SetActive (false);
			BusStop2Psngr3.SetActive (false);
			BusStop2Psngr4.SetActive (false);
			BusStop2Psngr5.SetActive (false);
		}
		AllBusStopsFalseMethod ();
		if (BusStopPick != null && BusStopDrop != null) {
			BusStopPick.SetActive (true);
			BusStopDrop.SetActive (false);
		}
		if (StaticPassengersBusStop1 != null) {
			StaticPassengersBusStop1.SetActive (false);
		}
		if (BusStopPsngr1 != null && BusStopPsngr2 != null && BusStopPsngr3 != null && BusStopPsngr4 != null && BusStopPsngr5 != null) {
			BusStopPsngr1.GetComponent<CharacterMove> ().enabled = false;
			BusStopPsngr2.GetComponent<CharacterMove> ().enabled = false;
			BusStopPsngr3.GetComponent<CharacterMove> ().enabled = false;
			BusStopPsngr4.GetComponent<CharacterMove> ().enabled = false;
			BusStopPsngr5.GetComponent<CharacterMove> ().enabled = false;
		}
		// With 0, Update sets no animator parameters until a marker is entered.
		counter = 0;
		BusStopCamera.enabled = false;
		MainCamera.enabled = true;
		BusStandColliderBool1 = false;
		BusStandColliderBool2 = false;
	}

	void Update(){
		// The else-if below is the exact complement of this test, so exactly one branch runs each
		// frame.
		if(!BusStandColliderBool1 || !BusStandColliderBool2 || !BusStandColliderBool3 || !BusStandColliderBool4){
			// The reverse camera wins over the chase camera. Out of reverse, the view chosen in
			// MultiCameras (chase or driver) is restored.
			if(GameCtrlr.BoolReverseCamera){
				if(CameraReverseGear!=null){
					MainCamera.enabled=false;
					CameraReverseGear.enabled=true;
					if(CameraDriver!=null){
						CameraDriver.enabled=false;
					}
				}
			}else{
				if(CameraReverseGear!=null){
					MainCamera.enabled=!BoolMultiCamera;
					CameraReverseGear.enabled=false;
					if(CameraDriver!=null){
						CameraDriver.enabled=BoolMultiCamera;
					}
				}
			}
			// Stopping the audio every frame here means the air sound from OpenDoor is heard only
			// while all four flags hold.
			GetComponent<AudioSource>().Stop();
			// Losing any one marker snaps the door animation to closed at once, before the delayed
			// CloseDoor runs.
			counter = 2;
			MethodDashBoardON();
			WakeUpRigidBus ();
		}else if(BusStandColliderBool1 && BusStandColliderBool2 && BusStandColliderBool3 && BusStandColliderBool4){
				MethodDashBoardOff();
				// Called every frame while parked, so the bus stays kinematic and the touch
				// controls stay released until a flag drops.
				SleepRigidBus ();
		}
		if (counter == 1) {
			anim.SetBool("LOpen", true);
			anim.SetBool("LClose", false);
			animRearRPart2.SetBool ("ROpenBool", true);
			animRearRPart2.SetBool ("RCloseBool", false);
			animRearLeftPart1.SetBool ("RLeftDoorOpenBool", true);
			animRearLeftPart1.SetBool ("RLeftDoorCloseBool", false);
			animRearLeftPart2.SetBool ("RearLeftDoorPart2OpenBool", true);
			animRearLeftPart2.SetBool ("RearLeftDoorPart2CloseBool", false);
			AnimBusBodyGoDownUp.SetBool ("BusGoDownBool", true);
			AnimBusBodyGoDownUp.SetBool ("BusGoUpBool", false);
		}
		if (counter == 2) {
			anim.SetBool("LOpen", false);
			anim.SetBool("LClose", true);
			animRearRPart2.SetBool ("ROpenBool", false);
			animRearRPart2.SetBool ("RCloseBool", true);
			animRearLeftPart1.SetBool ("RLeftDoorOpenBool", false);
			animRearLeftPart1.SetBool ("RLeftDoorCloseBool", true);
			animRearLeftPart2.SetBool ("RearLeftDoorPart2OpenBool", false);
			animRearLeftPart2.SetBool ("RearLeftDoorPart2CloseBool", true);
			AnimBusBodyGoDownUp.SetBool ("BusGoDownBool", false);
			AnimBusBodyGoDownUp.SetBool ("BusGoUpBool", true);
		}
	}

	/// <summary>
	/// Example: entering markers 1 to 3 each takes the else branch (counter 2). Entering marker 4
	/// enables the door collider, starts the stop's passengers, hides its green rects, opens the
	/// door 0.5 s later and switches to the bus-stop camera.
	/// </summary>
	void OnTriggerEnter (Collider other) {
		if (other.gameObject.tag == "DoorOpeningCollider") {
			BusStandColliderBool1 = true;
		}
		if (other.gameObject.tag == "DoorOpeningCollider2") {
			BusStandColliderBool2 = true;
		}
		if (other.gameObject.tag == "DoorOpeningCollider3") {
			BusStandColliderBool3 = true;
		}
		if (other.gameObject.tag == "DoorOpeningCollider4") {
			BusStandColliderBool4 = true;
		}
		// Back on a marker within a second of leaving them all: the pending CloseDoor would clear
		// the flags just set.
		if (other.gameObject.tag == "DoorOpeningCollider" || other.gameObject.tag == "DoorOpeningCollider2" || other.gameObject.tag == "DoorOpeningCollider3" || other.gameObject.tag == "DoorOpeningCollider4") {
			CancelInvoke ("CloseDoor");
		}
		// The door opens only when the last of the four triggers is entered. Any earlier entry
		// falls to the else branch and keeps the doors closed and the main camera on, unless the
		// driver view is on.
		if (BusStandColliderBool1 && BusStandColliderBool2 && BusStandColliderBool3 && BusStandColliderBool4) {
		// The door collider is looked up by hierarchy path, so a bus object with a different name
		// or child path breaks this call.
		GameObject.Find("PakBus/BusDoor").GetComponent<BoxCollider> ().enabled = true;
		if (other.gameObject.tag == "DoorOpeningCollider" || other.gameObject.tag == "DoorOpeningCollider2" || other.gameObject.tag == "DoorOpeningCollider3" || other.gameObject.tag == "DoorOpeningCollider4") {
			// All five references must be set; if any is missing, none of the stop-1 passengers
			// start walking.
			if (StopCounter == 1 && BusStopPsngr1 != null && BusStopPsngr2 != null && BusStopPsngr3 != null && BusStopPsngr4 != null && BusStopPsngr5 != null) {
				BusStopPsngr1.GetComponent<CharacterMove> ().enabled = true;
				BusStopPsngr2.GetComponent<CharacterMove> ().enabled = true;
				BusStopPsngr3.GetComponent<CharacterMove> ().enabled = true;
				BusStopPsngr4.GetComponent<CharacterMove> ().enabled = true;
				BusStopPsngr5.GetComponent<CharacterMove> ().enabled = true;
			}
		}
		if (other.gameObject.tag == "DoorOpeningCollider" || other.gameObject.tag == "DoorOpeningCollider2" || other.gameObject.tag == "DoorOpeningCollider3" || other.gameObject.tag == "DoorOpeningCollider4") {
			if (StopCounter == 2) {
					if (BusStop2Psngr1 != null && BusStop2Psngr2 != null && BusStop2Psngr3 != null && BusStop2Psngr4 != null && BusStop2Psngr5 != null) {
						if (StaticPassengersBusStop1 != null) {
							StaticPassengersBusStop1.SetActive (false);
						}

						BusStop2Psngr1.SetActive (true);
						BusStop2Psngr2.SetActive (true);
						BusStop2Psngr3.SetActive (true);
						BusStop2Psngr4.SetActive (true);
						BusStop2Psngr5.SetActive (true);
					}
				// Movement starts one second after the stop-2 passengers appear, and runs even
				// when their references are missing.
				Invoke ("BusStop2PassengersActive", 1f);
			}
		}
		if (other.gameObject.tag == "DoorOpeningCollider" || other.gameObject.tag == "DoorOpeningCollider2" || other.gameObject.tag == "DoorOpeningCollider3" || other.gameObject.tag == "DoorOpeningCollider4") {
			GreenRectsFalse ();
		}
			// OpenDoor runs half a second later and sets counter to 1, which starts the open
			// animation.
			Invoke ("OpenDoor",0.5f);
			MainCamera.enabled = false;
			BusStopCamera.enabled = true;
		} else {
			counter = 2;
			// The bus-stop view is dropped and the main camera shows only if the driver view is
			// off.
			MainCamera.enabled = !BoolMultiCamera;
			BusStopCamera.enabled = false;
		}

		// Timeline after this trigger: CloseDoor at 1 s, pick marker swapped for the drop marker
		// at 2 s, stop-1 walkers removed and the static group shown at 2.5 s, door collider off at
		// 3 s.
		if (other.gameObject.tag == "LastPassenger") {
			Invoke ("DoorBoxColliderFalse",3f);
			DroppingPassengerFalse ();
			StopCounter = 2;
			Invoke ("CloseDoor", 1f);
			Invoke ("Moving5PickPsngrsBStop1",2.5f);
			Invoke ("Static5PsngrsBusStopMethod1",2.5f);
			AllBusStopsFalseMethod ();
			Invoke ("BusStopsFalseActive", 2f);
		}
	}


	void OnTriggerExit (Collider other) {
		// Leaving this trigger closes the door after 1 s, disables the door collider after 3 s and
		// ends the mission after 3.5 s.
		if (other.gameObject.tag == "LastDropPassenger") {
			Invoke ("DoorBoxColliderFalse",3f);
			Invoke ("CloseDoor", 1f);
			AllBusStopsFalseMethod ();
			Invoke ("MissionCompleteDelay", 3.5f);
		}
		if (other.gameObject.tag == "DoorOpeningCollider") {
			BusStandColliderBool1 = false;
		}
		if (other.gameObject.tag == "DoorOpeningCollider2") {
			BusStandColliderBool2 = false;
		}
		if (other.gameObject.tag == "DoorOpeningCollider3") {
			BusStandColliderBool3 = false;
		}
		if (other.gameObject.tag == "DoorOpeningCollider4") {
			BusStandColliderBool4 = false;
		}
		// CloseDoor is scheduled only once every flag is clear; entering a marker within that
		// second cancels it.
		if (!BusStandColliderBool1 && !BusStandColliderBool2 && !BusStandColliderBool3 && !BusStandColliderBool4) {
			Invoke ("CloseDoor", 1f);
		}
	}

	/// <summary>
	/// Any StopCounter other than 1 or 2 hides nothing; stop 2 needs at least four array entries.
	/// </summary>
	void GreenRectsFalse(){
		if (StopCounter==1){
			ArryGobGreenRects [0].SetActive (false);
			ArryGobGreenRects [1].SetActive (false);
		} else if (StopCounter == 2) {
			ArryGobGreenRects [2].SetActive (false);
			ArryGobGreenRects [3].SetActive (false);
		}
	}

	void MissionCompleteDelay(){
		MissionCompleted = true;
	}

	void OpenDoor (){
					BoolDashBoardGear=false;
					// Re-entering all markers before CloseDoor resets the flag does not replay the
					// sound.
					if(DoorSoundBool){
						GetComponent<AudioSource>().PlayOneShot(BusAirSound, 1.0f);
						DoorSoundBool=false;					
					}
					counter = 1;
	}
	/// <summary>
	/// Clearing the four flags means that, while the bus still sits on the markers, no enter event
	/// fires again, so the door reopens only after the bus leaves and re-enters them.
	/// </summary>
	void CloseDoor (){
		BoolDashBoardGear=true;
		DoorSoundBool=true;
		GetComponent<AudioSource>().Stop();
		counter = 2;
		// When CameraReverseGear is assigned, Update re-applies the camera choice each frame, so
		// its setting for MainCamera wins.
		Invoke("CamerasActiveDeactive",3.0f);
		BusStandColliderBool1 = false;
		BusStandColliderBool2 = false;
		BusStandColliderBool3 = false;
		BusStandColliderBool4 = false;
		// Clears kinematic on this object's own Rigidbody, while SleepRigidBus sets it on
		// MyRigidBusForHandBrake.
		gameObject.GetComponent<Rigidbody>().isKinematic = false;
	}
	void CamerasActiveDeactive(){
		MainCamera.enabled = true;
		BusStopCamera.enabled = false;
	}
	void SleepRigidBus (){
		// Releasing the four RCC buttons stops gas, brake or steering held down at the stop from
		// still acting once the bus is freed.
		MyRigidBusForHandBrake.GetComponent<Rigidbody> ().isKinematic = true;
		BrakeRcc.GetComponent<RCCUIController>().pressing=false;
		GasRcc.GetComponent<RCCUIController>().pressing=false;
		RightRcc.GetComponent<RCCUIController>().pressing=false;
		LeftRcc.GetComponent<RCCUIController>().pressing=false;
	}
	void WakeUpRigidBus (){
	}
	void Static5PsngrsBusStopMethod1(){
		// Shown 2.5 s after LastPassenger and hidden again when the bus reaches stop 2.
		if (StaticPassengersBusStop1 != null) {
			StaticPassengersBusStop1.SetActive (true);
		}
	}
	void Moving5PickPsngrsBStop1(){
		// Disables the walkers before deactivating them, so they are inert if reactivated
		// elsewhere.
		if (BusStopPsngr1 != null && BusStopPsngr2 != null && BusStopPsngr3 != null && BusStopPsngr4 != null && BusStopPsngr5 != null) {
			BusStopPsngr1.GetComponent<CharacterMove> ().enabled = false;
			BusStopPsngr2.GetComponent<CharacterMove> ().enabled = false;
			BusStopPsngr3.GetComponent<CharacterMove> ().enabled = false;
			BusStopPsngr4.GetComponent<CharacterMove> ().enabled = false;
			BusStopPsngr5.GetComponent<CharacterMove> ().enabled = false;

			BusStopPsngr1.SetActive (false);
			BusStopPsngr2.SetActive (false);
			BusStopPsngr3.SetActive (false);
			BusStopPsngr4.SetActive (false);
			BusStopPsngr5.SetActive (false);
		}
	}
	void BusStopsFalseActive(){
		// Swaps the active marker from pickup to drop.
		if (BusStopPick != null && BusStopDrop != null) {
			BusStopPick.SetActive (false);
			BusStopDrop.SetActive (true);
		}
	}
	void AllBusStopsFalseMethod(){
		// Null entries are skipped; an empty array hides nothing.
		foreach (GameObject obj in AllBusStopsFalse) {
			if (obj != null) {
				obj.SetActive (false);
			}
		}
	}
	void BusStop2PassengersActive(){
		// Runs one second after these passengers are activated at stop 2.
		if (BusStop2Psngr1 != null && BusStop2Psngr2 != null && BusStop2Psngr3 != null && BusStop2Psngr4 != null && BusStop2Psngr5 != null) {
			BusStop2Psngr1.GetComponent<CharacterMove> ().enabled = true;
			BusStop2Psngr2.GetComponent<CharacterMove> ().enabled = true;
			BusStop2Psngr3.GetComponent<CharacterMove> ().enabled = true;
			BusStop2Psngr4.GetComponent<CharacterMove> ().enabled = true;
			BusStop2Psngr5.GetComponent<CharacterMove> ().enabled = true;
		}
	}

	void DoorBoxColliderFalse(){
		GameObject.Find("PakBus/BusDoor").GetComponent<BoxCollider> ().enabled = false;
	}

	/// <summary>
	/// Removes the stop-2 group from the scene, mirroring Moving5PickPsngrsBStop1 for stop 1.
	/// </summary>
	void DroppingPassengerFalse (){
		if (BusStop2Psngr1 != null && BusStop2Psngr2 != null && BusStop2Psngr3 != null && BusStop2Psngr4 != null && BusStop2Psngr5 != null) {
			BusStop2Psngr1.GetComponent<CharacterMove> ().enabled = false;
			BusStop2Psngr2.GetComponent<CharacterMove> ().enabled = false;
			BusStop2Psngr3.GetComponent<CharacterMove> ().enabled = false;
			BusStop2Psngr4.GetComponent<CharacterMove> ().enabled = false;
			BusStop2Psngr5.GetComponent<CharacterMove> ().enabled = false;

			BusStop2Psngr1.SetActive (false);
			BusStop2Psngr2.SetActive (false);
			BusStop2Psngr3.SetActive (false);
			BusStop2Psngr4.SetActive (false);
			BusStop2Psngr5.SetActive (false);
		}
	}

/// <summary>
/// Update calls this every frame while the bus is not parked on all markers; MethodDashBoardOff is
/// called while it is.
/// </summary>
void MethodDashBoardON(){
		if(GOBCanvas!=null){
			GOBCanvas.SetActive(true);
			}
			if(GOBMapCam!=null){
			GOBMapCam.SetActive(true);
		}
}
void MethodDashBoardOff(){
	if(GOBCanvas!=null){
			GOBCanvas.SetActive(false);
			}
			if(GOBMapCam!=null){
			GOBMapCam.SetActive(false);
		}
}
public void MultiCameras (){
	// The toggle is ignored while the bus is parked on all four markers. Choosing the driver view
	// also clears the reverse-camera request, so the reverse view does not override it on the next
	// frame.
	if(!BusStandColliderBool1 || !BusStandColliderBool2 || !BusStandColliderBool3 || !BusStandColliderBool4){
			BoolMultiCamera=!BoolMultiCamera;
	if(BoolMultiCamera){
		GameCtrlr.BoolReverseCamera=false;
		MainCamera.enabled=false;
		CameraDriver.enabled=true;
	}else{
		MainCamera.enabled=true;
		CameraDriver.enabled=false;
	}
}
}
}
