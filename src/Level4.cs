/*
 * Runs a two-stop bus mission. The bus counts as parked only while it sits inside all four tagged
 * door markers at once; OnTriggerEnter sets one flag per marker and OnTriggerExit clears it. While
 * parked, Update hides the dashboard, makes the bus body kinematic and releases the on-screen
 * drive buttons, and OpenDoor switches the door and body animators to open through the shared
 * counter. Otherwise Update keeps them closed and picks the driving camera. StopCounter selects
 * the phase (pick-up, then drop-off), and timed Invoke calls chain door closing, passenger swaps,
 * marker swaps and the final MissionCompleted flag.
 */
using UnityEngine;
public class Level4 : MonoBehaviour {

	/// <summary>
	/// Static, so it is shared by every instance; Start resets it to false and MissionCompleteDelay
	/// sets it 3.5 s after the last drop-off passenger leaves the trigger.
	/// </summary>
	public static bool MissionCompleted;
	public Animator anim ;
	public Animator animRearRPart2;
	public Animator animRearLeftPart1;
	public Animator animRearLeftPart2;
	/// <summary>
	/// Door animation state that Update reads every frame: 1 drives the open and bus-down
	/// parameters, 2 drives closed and bus-up, and 0 from Start drives neither.
	/// </summary>
	int counter;
	public Camera BusStopCamera;
	public Camera MainCamera;

	bool BusStandColliderBool1;
	bool BusStandColliderBool2;
	public Animator AnimBusBodyGoDownUp;
	public AudioClip BusBodyGoDownUpAirSound;
	public AudioClip BusAirSound;
	public Rigidbody MyRigidBusForHandBrake;
	public GameObject BusStop4PsngrPick1;
	public GameObject BusStop4PsngrPick2;
	public GameObject BusStop4PsngrPick3;
	public GameObject BusStop4PsngrPick4;
	public GameObject StaticPassengersBusStop4;
	public GameObject BusStop6DropPsngr1;
	public GameObject BusStop6DropPsngr2;
	public GameObject BusStop6DropPsngr3;
	public GameObject BusStop6DropPsngr4;
	public GameObject BusStopPick;
	public GameObject BusStopDrop;
	public GameObject[] AllBusStopsFalse;
	/// <summary>
	/// Stop phase: 1 while picking up at the first stop, 2 after the LastPassenger trigger; it
	/// selects which passengers walk and which green rects are hidden.
	/// </summary>
	public int StopCounter;
	bool BusStandColliderBool3;
	bool BusStandColliderBool4;
	public GameObject GOBCanvas;
	public GameObject GOBMapCam;
	/// <summary>
	/// Lets the air sound in OpenDoor play once per stop; CloseDoor re-arms it.
	/// </summary>
	bool DoorSoundBool = true;
	public static bool BoolDashBoardGear;
	public GameObject[] ArryGobGreenRects;
	public GameController GameCtrlr;
	public Camera CameraReverseGear;
	public Camera CameraDriver;
	/// <summary>
	/// Set while the driver view is chosen through MultiCameras; out of reverse, Update and
	/// OnTriggerEnter then leave MainCamera off in favour of CameraDriver.
	/// </summary>
	bool BoolMultiCamera;
	public GameObject GasRcc;
	public GameObject BrakeRcc;
	public GameObject RightRcc;
	public GameObject LeftRcc;

	// Use this for initialization
	void Start () {
		if (CameraReverseGear != null) {
			CameraReverseGear.enabled = false;
		}
		if (CameraDriver != null) {
			CameraDriver.enabled = false;
		}
		MissionCompleted = false;
		BoolDashBoardGear = true;
		MethodDashBoardON ();
		BusStandColliderBool3 = false;
		BusStandColliderBool4 = false;
		// The door's BoxCollider stays off until the bus is parked in all four markers; this
		// lookup by hierarchy path throws if "PakBus/BusDoor" is not found.
		GameObject.Find ("PakBus/BusDoor").GetComponent<BoxCollider> ().enabled = false;
		if (BusStop6DropPsngr1 != null && BusStop6DropPsngr2 != null && BusStop6DropPsngr3 != null && BusStop6DropPsngr4 != null ) {
			BusStop6DropPsngr1.GetComponent<CharacterMove> ().enabled = false;
			BusStop6DropPsngr2.GetComponent<CharacterMove> ().enabled = false;
			BusStop6DropPsngr3.GetComponent<CharacterMove> ().enabled = false;
			BusStop6DropPsngr4.GetComponent<CharacterMove> ().enabled = false;
			BusStop6DropPsngr1.SetActive (false);
			BusStop6DropPsngr2.SetActive (false);
			BusStop6DropPsngr3.SetActive (false);
			BusStop6DropPsngr4.SetActive (false);
		}
		StopCounter = 1;
		if (BusStop4PsngrPick1 != null && BusStop4PsngrPick2 != null && BusStop4PsngrPick3 != null && BusStop4PsngrPick4 != null ) {
			BusStop4PsngrPick1.GetComponent<CharacterMove> ().enabled = false;
			BusStop4PsngrPick2.GetComponent<CharacterMove> ().enabled = false;
			BusStop4PsngrPick3.GetComponent<CharacterMove> ().enabled = false;
			BusStop4PsngrPick4.GetComponent<CharacterMove> ().enabled = false;
			BusStop4PsngrPick1.SetActive (true);
			BusStop4PsngrPick2.SetActive (true);
			BusStop4PsngrPick3.SetActive (true);
			BusStop4PsngrPick4.SetActive (true);
		}
		if (StaticPassengersBusStop4 != null) {
			StaticPassengersBusStop4.SetActive (false);
		}

		// Clears every stop object first, so the pick-up marker switched on just after it is the
		// only one shown.
		AllBusStopsFalseMethod ();
		if (BusStopPick != null && BusStopDrop != null)
		{
			BusStopPick.SetActive (true);
			BusStopDrop.SetActive (false);
		}
		counter = 0;
		BusStopCamera.enabled = false;
		MainCamera.enabled = true;
		BusStandColliderBool1 = false;
		BusStandColliderBool2 = false;

	}
	/// <summary>
	/// The camera choice only applies while driving. The reverse camera takes priority; out of
	/// reverse the driver view is restored while it is on, else the follow camera.
	/// </summary>
	void Update () {
		// Parked means all four flags true at once, and any missing one counts as driving.
		// Example: flags 1, 2 and 3 true with 4 false takes this branch and keeps the doors
		// closed.
		if (!BusStandColliderBool1 || !BusStandColliderBool2 || !BusStandColliderBool3 || !BusStandColliderBool4) {
			if (GameCtrlr.BoolReverseCamera) {
				if (CameraReverseGear != null) {
					MainCamera.enabled = false;
					CameraReverseGear.enabled = true;
					if (CameraDriver != null) {
						CameraDriver.enabled = false;
					}
				}


			} else if (CameraReverseGear != null) {
				MainCamera.enabled = !BoolMultiCamera;
				CameraReverseGear.enabled = false;
				if (CameraDriver != null) {
					CameraDriver.enabled = BoolMultiCamera;
				}

			}

			// These run on every driving frame, so counter stays 2 and any door sound is cut as
			// soon as a marker is left.
			GetComponent<AudioSource> ().Stop ();
			counter = 2;
			BoolDashBoardGear = true;
			MethodDashBoardON ();
			WakeUpRigidBus ();
		} else if (BusStandColliderBool1 && BusStandColliderBool2 && BusStandColliderBool3 && BusStandColliderBool4) {
			BoolDashBoardGear = false;
			MethodDashBoardOff ();
			SleepRigidBus ();
		}
		// counter only becomes 1 through OpenDoor while parked; the next driving frame sets it
		// back to 2.
		if (counter == 1)
		{
			anim.SetBool ("LOpen", true);
			anim.SetBool ("LClose", false);
			animRearRPart2.SetBool ("ROpenBool", true);
			animRearRPart2.SetBool ("RCloseBool", false);
			animRearLeftPart1.SetBool ("RLeftDoorOpenBool", true);
			animRearLeftPart1.SetBool ("RLeftDoorCloseBool", false);
			animRearLeftPart2.SetBool ("RearLeftDoorPart2OpenBool", true);
			animRearLeftPart2.SetBool ("RearLeftDoorPart2CloseBool", false);
			AnimBusBodyGoDownUp.SetBool ("BusGoDownBool", true);
			AnimBusBodyGoDownUp.SetBool ("BusGoUpBool", false);
		}
		if (counter == 2)
		{
			anim.SetBool ("LOpen",false);
			anim.SetBool ("LClose", true);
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
	/// Each of the four markers sets its own flag, so they can be entered in any order; the stop
	/// logic runs only on the entry that completes the set while none has been left in between.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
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

		// Parked: the door collider is enabled and the passengers for the current phase start.
		// Phase 1 starts the pick-up walkers; phase 2 shows and starts the drop-off walkers and
		// hides the static group.
		if (BusStandColliderBool1 && BusStandColliderBool2 && BusStandColliderBool3 && BusStandColliderBool4) {
			GameObject.Find ("PakBus/BusDoor").GetComponent<BoxCollider> ().enabled = true;
			if (other.gameObject.tag == "DoorOpeningCollider" || other.gameObject.tag == "DoorOpeningCollider2"
				|| other.gameObject.tag == "DoorOpeningCollider3" || other.gameObject.tag == "DoorOpeningCollider4") {
				if (StopCounter == 1) {
					if (BusStop4PsngrPick1 != null && BusStop4PsngrPick2 != null && BusStop4PsngrPick3 != null && BusStop4PsngrPick4 != null ) {
						BusStop4PsngrPick1.GetComponent<CharacterMove> ().enabled = true;
						BusStop4PsngrPick2.GetComponent<CharacterMove> ().enabled = true;
						BusStop4PsngrPick3.GetComponent<CharacterMove> ().enabled = true;
						BusStop4PsngrPick4.GetComponent<CharacterMove> ().enabled = true;
					}
				} 
			}
			if (other.gameObject.tag == "DoorOpeningCollider" || other.gameObject.tag == "DoorOpeningCollider2"
			    || other.gameObject.tag == "DoorOpeningCollider3" || other.gameObject.tag == "DoorOpeningCollider4") {
				if (StopCounter == 2) {
					if (BusStop6DropPsngr1 != null && BusStop6DropPsngr2 != null && BusStop6DropPsngr3 != null && BusStop6DropPsngr4 != null ) {
						BusStop6DropPsngr1.SetActive (true);
						BusStop6DropPsngr2.SetActive (true);
						BusStop6DropPsngr3.SetActive (true);
						BusStop6DropPsngr4.SetActive (true);
						BusStop6DropPsngr1.GetComponent<CharacterMove> ().enabled = true;
						BusStop6DropPsngr2.GetComponent<CharacterMove> ().enabled = true;
						BusStop6DropPsngr3.GetComponent<CharacterMove> ().enabled = true;
						BusStop6DropPsngr4.GetComponent<CharacterMove> ().enabled = true;
					}
					Static5PsngrsBusStopMethod1 ();
				}
			}
			if (other.gameObject.tag == "DoorOpeningCollider" || other.gameObject.tag == "DoorOpeningCollider2"
			    || other.gameObject.tag == "DoorOpeningCollider3" || other.gameObject.tag == "DoorOpeningCollider4") {
				GreenRectsFalse ();
			}
			// OpenDoor fires half a second after the stop camera takes over and then sets counter
			// to 1.
			Invoke ("OpenDoor", 0.5f);
			MainCamera.enabled = false;
			BusStopCamera.enabled = true;
		} else {
			counter = 2;
			MainCamera.enabled = !BoolMultiCamera;
			BusStopCamera.enabled = false;
		}
		// Ends the pick-up: drop-off walkers are reset, the phase moves to 2, the door closes at 1
		// s, the drop-off marker appears at 2 s after all markers are cleared now, and the walking
		// pick-up group is hidden and the static group shown at 2.5 s.
		if (other.gameObject.tag == "LastPassenger") {
			Invoke ("DoorBoxColliderFalse", 3f);
			DroppingPassengerFalse ();
			StopCounter = 2;
			Invoke ("CloseDoor", 1f);
			Invoke ("Moving5PickPsngrsBStop1", 2.5f);
			Invoke ("Static4PassengersActive", 2.5f);
			AllBusStopsFalseMethod ();
			Invoke ("BusStopsFalseActive", 2f);
		}
	}

	/// <summary>
	/// Clears the flag of the marker left; once all four are clear a close is scheduled 1 s later,
	/// which OnTriggerEnter cancels if a marker is re-entered first.
	/// </summary>
	void OnTriggerExit(Collider other)
	{
		// The last drop-off passenger leaving the trigger finishes the level: the door closes at 1
		// s, its collider goes off at 3 s and MissionCompleted is set at 3.5 s.
		if (other.gameObject.tag == "LastDropPassenger") {
			Invoke ("DoorBoxColliderFalse", 3f);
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
		if (!BusStandColliderBool1 && !BusStandColliderBool2 && !BusStandColliderBool3 && !BusStandColliderBool4) {
			Invoke ("CloseDoor", 1f);
		}
	}
	/// <summary>
	/// Hides the two green guide rects of the current stop, indexes 0 and 1 in phase 1 and 2 and 3
	/// in phase 2, so the array needs at least four entries.
	/// </summary>
	void GreenRectsFalse()
	{
		if (StopCounter == 1) {
			ArryGobGreenRects [0].SetActive (false);
			ArryGobGreenRects [1].SetActive (false);
		} else if (StopCounter == 2) {
			ArryGobGreenRects [2].SetActive (false);
			ArryGobGreenRects [3].SetActive (false);
		}
	}
	void MissionCompleteDelay()
	{
		MissionCompleted = true;
	}
	void OpenDoor()
	{
		if (DoorSoundBool)
		{
			GetComponent<AudioSource> ().PlayOneShot (BusAirSound, 1f);
			DoorSoundBool = false;
		}
		counter = 1;
	}
	/// <summary>
	/// Resets the stop: closed animations, sound re-armed, all four flags cleared so Update treats
	/// the bus as driving, and this object's own Rigidbody made non-kinematic. The main camera
	/// returns 3 s later through CamerasActiveDeactive.
	/// </summary>
	void CloseDoor()
	{
		DoorSoundBool = true;
		GetComponent<AudioSource> ().Stop ();
		counter = 2;
		Invoke ("CamerasActiveDeactive", 3f);

		BusStandColliderBool1 = false;
		BusStandColliderBool2 = false;
		BusStandColliderBool3 = false;
		BusStandColliderBool4 = false;
		gameObject.GetComponent<Rigidbody>().isKinematic = false;
	}
	void CamerasActiveDeactive()
	{
		MainCamera.enabled = true;
		BusStopCamera.enabled = false;
	}
	/// <summary>
	/// Called on every parked frame; clearing pressing on the four on-screen controls stops a held
	/// button from still acting when driving resumes.
	/// </summary>
	void SleepRigidBus()
	{
		MyRigidBusForHandBrake.GetComponent<Rigidbody> ().isKinematic = true;
		BrakeRcc.GetComponent<RCCUIController> ().pressing = false;
		GasRcc.GetComponent<RCCUIController> ().pressing = false;
		RightRcc.GetComponent<RCCUIController> ().pressing = false;
		LeftRcc.GetComponent<RCCUIController> ().pressing = false;
	}
	void WakeUpRigidBus()
	{
	}
	/// <summary>
	/// Hides the static passenger group while the drop-off walkers are shown at the second stop.
	/// </summary>
	void Static5PsngrsBusStopMethod1()
	{
		if (StaticPassengersBusStop4 != null) {
			StaticPassengersBusStop4.SetActive (false);
		}
	}
	/// <summary>
	/// Brings the static group back 2.5 s after the last pick-up, at the same moment the walking
	/// pick-up group is hidden.
	/// </summary>
	void Static4PassengersActive()
	{
		if (StaticPassengersBusStop4 != null) {
			StaticPassengersBusStop4.SetActive (true);
		}
	}
	void Moving5PickPsngrsBStop1()
	{
		if (BusStop4PsngrPick1 != null && BusStop4PsngrPick2 != null && BusStop4PsngrPick3 != null && BusStop4PsngrPick4 != null ) {
			BusStop4PsngrPick1.GetComponent<CharacterMove> ().enabled = false;
			BusStop4PsngrPick2.GetComponent<CharacterMove> ().enabled = false;
			BusStop4PsngrPick3.GetComponent<CharacterMove> ().enabled = false;
			BusStop4PsngrPick4.GetComponent<CharacterMove> ().enabled = false;
			BusStop4PsngrPick1.SetActive (false);
			BusStop4PsngrPick2.SetActive (false);
			BusStop4PsngrPick3.SetActive (false);
			BusStop4PsngrPick4.SetActive (false);
		}
	}
	void BusStopsFalseActive()
	{
		if (BusStopPick != null && BusStopDrop != null)
		{
			BusStopPick.SetActive (false);
			BusStopDrop.SetActive (true);
		}
	}
	/// <summary>
	/// Null entries in the array are skipped.
	/// </summary>
	void AllBusStopsFalseMethod()
	{
		foreach(GameObject mygameObject in AllBusStopsFalse)
		{
			if (mygameObject  != null) {
				mygameObject.SetActive (false);
			}
		}
	}
	/// <summary>
	/// Runs 3 s after a final-passenger trigger, after CloseDoor has fired, so the door collider is
	/// off again while the bus drives.
	/// </summary>
	void DoorBoxColliderFalse()
	{
		GameObject.Find ("PakBus/BusDoor").GetComponent<BoxCollider> ().enabled = false;
	}
	/// <summary>
	/// Called when the pick-up ends, so the drop-off walkers start hidden and idle until the bus
	/// parks at the second stop.
	/// </summary>
	void DroppingPassengerFalse()
	{
		if (BusStop6DropPsngr1 != null && BusStop6DropPsngr2 != null && BusStop6DropPsngr3 != null && BusStop6DropPsngr4 != null ) {
			BusStop6DropPsngr1.GetComponent<CharacterMove> ().enabled = false;
			BusStop6DropPsngr2.GetComponent<CharacterMove> ().enabled = false;
			BusStop6DropPsngr3.GetComponent<CharacterMove> ().enabled = false;
			BusStop6DropPsngr4.GetComponent<CharacterMove> ().enabled = false;
			BusStop6DropPsngr1.SetActive (false);
			BusStop6DropPsngr2.SetActive (false);
			BusStop6DropPsngr3.SetActive (false);
			BusStop6DropPsngr4.SetActive (false);
		}
	}
	/// <summary>
	/// Shows the gameplay canvas and map camera; either may be unassigned.
	/// </summary>
	void MethodDashBoardON()
	{
		if (GOBCanvas != null) 
		{
			GOBCanvas.SetActive (true);
		}
		if (GOBMapCam != null) 
		{
			GOBMapCam.SetActive (true);
		}
	}
	void MethodDashBoardOff()
	{
		if (GOBCanvas != null) 
		{
			GOBCanvas.SetActive (false);
		}
		if (GOBMapCam != null) 
		{
			GOBMapCam.SetActive (false);
		}
	}
	/// <summary>
	/// Public toggle between the follow and driver cameras, ignored while parked. Turning the
	/// driver view on also clears the controller's reverse-camera request so the next Update does
	/// not switch to the reverse camera. CameraDriver is used here without a null check.
	/// </summary>
	public void MultiCameras()
	{
		if (!BusStandColliderBool1 || !BusStandColliderBool2 || !BusStandColliderBool3 || !BusStandColliderBool4) {
			BoolMultiCamera = !BoolMultiCamera;
			if (BoolMultiCamera) {
				GameCtrlr.BoolReverseCamera = false;
				MainCamera.enabled = false;
				CameraDriver.enabled = true;
			
			}
			else
			{
				MainCamera.enabled = true;
				CameraDriver.enabled = false;
			
			}
		}

	}
}
