/*
 * Runs the stop sequence for the bus this component is on. All four tagged markers must be inside
 * the bus's triggers before the doors open, the bus is frozen, the dashboard is hidden and a stop
 * camera takes over. StopCounter moves the sequence from the pickup stop (1) to the drop stop (2),
 * and in scene indices 10–12 on to a further stop (3), switching on the passengers' CharacterMove
 * components at the matching stop. Trigger callbacks set the four marker flags and the private
 * counter, and Update reads them every frame to choose the camera, the dashboard and rigidbody
 * state, and the door animator parameters. Timed steps are chained with Invoke by method name, so
 * renaming any invoked method silently breaks the chain.
 */
using UnityEngine;

public class Level2 : MonoBehaviour
{
	/// <summary>
	/// Static, so it is shared by every instance and keeps its value across a scene load until
	/// Start sets it back to false; MissionCompleteDelay is the only place that sets it true.
	/// </summary>
	public static bool MissionCompleted;
	public Animator anim;
	public Animator animRearRPart2;
	public Animator animRearLeftPart1;
	public Animator animRearLeftPart2;

	/// <summary>
	/// Door animation selector read in Update: 1 writes the open parameters, 2 writes the close
	/// ones, and any other value leaves the animators alone.
	/// </summary>
	int counter;
	public Camera BusStopCamera;
	public Camera MainCamera;
	/// <summary>
	/// One flag per marker tag (DoorOpeningCollider, 2, 3, 4); the bus counts as parked on a stop
	/// only while all four are true, and the flags can be set in any order.
	/// </summary>
	bool BusStandColliderBool1;
	bool BusStandColliderBool2;

	public Animator AnimBusBodyGoDownUp;
	public AudioClip BusBodyGoDownUpAirSound;
	public AudioClip BusAirSound;
	public Rigidbody MyRigidBusForHandBrake;

	public GameObject BusStop2Psngr1;
	public GameObject BusStop2Psngr2;
	public GameObject BusStop2Psngr3;
	public GameObject BusStop2Psngr4;

	public GameObject StaticPassengersBusStop2;

	public  GameObject BusStop3DropPsngr1;
	public  GameObject BusStop3DropPsngr2;
	public  GameObject BusStop3DropPsngr3;
	public  GameObject BusStop3DropPsngr4;

	public GameObject BusStopPick;
	public GameObject BusStopDrop;
	public GameObject[] AllBusStopsFalse;

	/// <summary>
	/// Stage of the route: 1 is the pickup stop, 2 the drop stop, 3 the extra stop used only in
	/// scene indices 10–12.
	/// </summary>
	public int StopCounter;
	/// <summary>
	/// Lets OpenDoor play the air sound once per stop; CloseDoor re-arms it.
	/// </summary>
	bool DoorSoundBool = true;

	bool BusStandColliderBool3;
	bool BusStandColliderBool4;

	public GameObject GOBCanvas;
	public GameObject GOBMapCam;
	/// <summary>
	/// Static and public: true while driving and false while the doors are open; the code here only
	/// writes it.
	/// </summary>
	public static bool BoolDashBoardGear;
	/// <summary>
	/// Indices 0–1 belong to stop 1 and 2–3 to stop 2, so the array needs at least four elements.
	/// </summary>
	public GameObject[] ArryGobGreenRects;
	public GameController GameCtrlr;

	public Camera CameraReverseGear;
	public Camera CameraDriver;
	/// <summary>
	/// True while the driver camera chosen through MultiCameras is active; it decides which camera
	/// comes back after reversing or leaving a marker.
	/// </summary>
	bool BoolMultiCamera;
	public GameObject GasRcc;
	public GameObject BrakeRcc;
	public GameObject RightRcc;
	public GameObject LeftRcc;

	//------Level9---------------

	[HideInInspector]
	public GameObject MalePick1Level9;
	[HideInInspector]
	public GameObject MalePick2Level9;
	[HideInInspector]
	public GameObject BusStopRectanglesLevel9;
	[HideInInspector]
	public GameObject MaleDrop1Level9;
	[HideInInspector]
	public GameObject MaleDrop2Level9;
	//------Level9---------------



	void Start()
	{



		// Scene build indices 10, 11 and 12 are the only ones that use the Level9 objects; the
		// same check is repeated in every method that touches them.
		if (Application.loadedLevel == 10 || Application.loadedLevel == 11 || Application.loadedLevel == 12) {
			if (MalePick1Level9 != null && MalePick2Level9 != null) {
				MalePick1Level9.GetComponent<CharacterMove>().enabled = false;
				MalePick2Level9.GetComponent<CharacterMove>().enabled = false;
			}

			if (BusStopRectanglesLevel9 != null) {
				BusStopRectanglesLevel9.SetActive (false);
			}

			if (MaleDrop1Level9 != null && MaleDrop2Level9 != null) {
				MaleDrop1Level9.GetComponent<CharacterMove>().enabled = false;
				MaleDrop2Level9.GetComponent<CharacterMove>().enabled = false;
				MaleDrop1Level9.SetActive (false);
				MaleDrop2Level9.SetActive (false);
			}
		}

		if (CameraReverseGear != null) {
			CameraReverseGear.enabled = false;
		}

		if (CameraDriver != null) {
			CameraDriver.enabled = false;
		}


		BoolDashBoardGear = true;
		MethodDashBoardON ();



		MissionCompleted = false;

		BusStandColliderBool3 = false;
		BusStandColliderBool4 = false;

		// The door collider stays off until the bus is parked. The path lookup fails with a
		// NullReferenceException if no object sits at PakBus/BusDoor.
		GameObject.Find ("PakBus/BusDoor").GetComponent<BoxCollider> ().enabled = false;

		//---------------drop pass active or deactive
		if (BusStop3DropPsngr1 != null && BusStop3DropPsngr2 != null && BusStop3DropPsngr3 != null && BusStop3DropPsngr4 != null) {
			
			BusStop3DropPsngr1.GetComponent<CharacterMove> ().enabled = false;
			BusStop3DropPsngr2.GetComponent<CharacterMove> ().enabled = false;
			BusStop3DropPsngr3.GetComponent<CharacterMove> ().enabled = false;
			BusStop3DropPsngr4.GetComponent<CharacterMove> ().enabled = false;

			BusStop3DropPsngr1.SetActive (false);
			BusStop3DropPsngr2.SetActive (false);
			BusStop3DropPsngr3.SetActive (false);
			BusStop3DropPsngr4.SetActive (false);

		}
		//---------------drop pass active or deactive ends here

		StopCounter = 1;


		//----------pick passengers at bus stop 1-------------


		if (BusStop2Psngr1 != null && BusStop2Psngr2 != null && BusStop2Psngr3 != null && BusStop2Psngr4 != null) {
			
			// The pickup passengers are visible but stand still until the bus parks at stop 1.
			BusStop2Psngr1.GetComponent<CharacterMove> ().enabled = false;
			BusStop2Psngr2.GetComponent<CharacterMove> ().enabled = false;
			BusStop2Psngr3.GetComponent<CharacterMove> ().enabled = false;
			BusStop2Psngr4.GetComponent<CharacterMove> ().enabled = false;

			BusStop2Psngr1.SetActive (true);
			BusStop2Psngr2.SetActive (true);
			BusStop2Psngr3.SetActive (true);
			BusStop2Psngr4.SetActive (true);

		}
		//----------pick passengers at bus stop 1-------------

		//-----------static passenagers bus stop 2-------------
		if (StaticPassengersBusStop2 != null) {
			StaticPassengersBusStop2.SetActive (false);
		}

		// Hiding every stop and then enabling only BusStopPick leaves just the pickup stop on show
		// at the start.
		AllBusStopsFalseMethod ();
	
		if (BusStopPick != null && BusStopDrop != null) {
			BusStopPick.SetActive (true);
			BusStopDrop.SetActive (false);
		}
		//----------all busstops false pick or drop---------------

		counter = 0;
		// These two cameras are used without null checks here and in the trigger callbacks, so
		// both must be assigned.
		BusStopCamera.enabled = false;
		MainCamera.enabled = true;
		BusStandColliderBool1 = false;
		BusStandColliderBool2 = false;
	}

	// Update is called once per frame
	void Update()
	{ 
		// Any flag false puts the bus in driving state, and this branch runs every frame. All four
		// true puts it in parked state: dashboard hidden and the rigidbody made kinematic each
		// frame.
		if (!BusStandColliderBool1 || !BusStandColliderBool2
			||!BusStandColliderBool3 || !BusStandColliderBool4) {


			// GameCtrlr must be assigned; the reverse flag it exposes takes priority over the
			// driver view.
			if (GameCtrlr.BoolReverseCamera)
			{
				if (CameraReverseGear != null) {
					MainCamera.enabled = false;
					CameraReverseGear.enabled = true;
					if (CameraDriver != null) {
						CameraDriver.enabled = false;
					}
				}
			}

			// Out of reverse, the view chosen in MultiCameras (chase or driver) is restored.
			else if(CameraReverseGear != null)
			{
				MainCamera.enabled = !BoolMultiCamera;
				CameraReverseGear.enabled = false;
				if (CameraDriver != null) {
					CameraDriver.enabled = BoolMultiCamera;
				}
			}

			// Runs every frame while driving, so a door air sound that is still playing is cut as
			// soon as any marker is left.
			GetComponent<AudioSource>().Stop();
			// Forcing the close state each driving frame is why the doors shut as soon as the bus
			// leaves a marker.
			counter = 2;
            BoolDashBoardGear = true;
            MethodDashBoardON();
			WakeUpRigidBus ();

		} else if (BusStandColliderBool1 && BusStandColliderBool2
			&& BusStandColliderBool3 && BusStandColliderBool4) { 
			BoolDashBoardGear = false;
			MethodDashBoardOff ();
			SleepRigidBus();
		}

		// Each door animator gets an open and a close bool set as a pair, so only one of the two
		// is ever true after this block.
		if (counter == 1) {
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
		if (counter == 2) {
			anim.SetBool ("LOpen", false);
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

	void OnTriggerEnter(Collider other)
	{
		// Each tag raises only its own flag; entering a non-marker trigger changes none of them
		// but still reaches the checks below.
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


		// This block runs on every trigger entry while parked, including non-marker triggers.
		// Because of that, the passenger and rectangle steps are guarded by the marker-tag checks
		// inside.
		if (BusStandColliderBool1 && BusStandColliderBool2 && BusStandColliderBool3 && BusStandColliderBool4) { // if bus on the bus stop then bus door open

			GameObject.Find ("PakBus/BusDoor").GetComponent<BoxCollider> ().enabled = true;

			//pass pickStatic behave
			if (other.gameObject.tag == "DoorOpeningCollider" || other.gameObject.tag == "DoorOpeningCollider2"
			    || other.gameObject.tag == "DoorOpeningCollider3" || other.gameObject.tag == "DoorOpeningCollider4") {
				// At stop 1 the waiting pickup passengers start walking.
				if (StopCounter == 1) {
				

					//----------pick passengers at bus stop 1-------------
					if (BusStop2Psngr1 != null && BusStop2Psngr2 != null && BusStop2Psngr3 != null && BusStop2Psngr4 != null) {
						
						BusStop2Psngr1.GetComponent<CharacterMove> ().enabled = true;
						BusStop2Psngr2.GetComponent<CharacterMove> ().enabled = true;
						BusStop2Psngr3.GetComponent<CharacterMove> ().enabled = true;
						BusStop2Psngr4.GetComponent<CharacterMove> ().enabled = true;

					}
					//----------pick passengers at bus stop 1-------------

				}
			}

			if (other.gameObject.tag == "DoorOpeningCollider" || other.gameObject.tag == "DoorOpeningCollider2"
			    || other.gameObject.tag == "DoorOpeningCollider3" || other.gameObject.tag == "DoorOpeningCollider4") {
				// At stop 2 the drop passengers appear and start walking, and the static group is
				// hidden.
				if (StopCounter == 2) {

					if (Application.loadedLevel == 10 || Application.loadedLevel == 11 || Application.loadedLevel == 12) {
						if (MalePick1Level9 != null && MalePick2Level9 != null) {
							MalePick1Level9.GetComponent<CharacterMove>().enabled = true;
							MalePick2Level9.GetComponent<CharacterMove>().enabled = true;
							// The two pickup men are destroyed 10 seconds later through
							// TwoPickMalesFalse.
							Invoke ("TwoPickMalesFalse", 10f);
						}
					}

					//----------drop passengers at bus stop 2---------
					if (BusStop3DropPsngr1 != null && BusStop3DropPsngr2 != null && BusStop3DropPsngr3 != null && BusStop3DropPsngr4 != null) {
						BusStop3DropPsngr1.SetActive (true);
						BusStop3DropPsngr2.SetActive (true);
						BusStop3DropPsngr3.SetActive (true);
						BusStop3DropPsngr4.SetActive (true);

						BusStop3DropPsngr1.GetComponent<CharacterMove> ().enabled = true;
						BusStop3DropPsngr2.GetComponent<CharacterMove> ().enabled = true;
						BusStop3DropPsngr3.GetComponent<CharacterMove> ().enabled = true;
						BusStop3DropPsngr4.GetComponent<CharacterMove> ().enabled = true;
					}
					//----------drop passengers at bus stop 2---------

					Static5PsngrsBusStopMethod1 ();
				}
			}

			if (other.gameObject.tag == "DoorOpeningCollider" || other.gameObject.tag == "DoorOpeningCollider2"
			    || other.gameObject.tag == "DoorOpeningCollider3" || other.gameObject.tag == "DoorOpeningCollider4") {
				GreenRectsFalse ();
			}




			// The doors open half a second after the last marker is reached. While parked, Update
			// leaves counter alone, so the value 1 set by OpenDoor holds until CloseDoor.
			Invoke ("OpenDoor", 0.5f);

			MainCamera.enabled = false;
			BusStopCamera.enabled = true;

		} else {
			// When fewer than four triggers are inside, the main camera (unless the driver view is
			// on) is forced back and counter is set to 2, which drives the close animations in Update.
			counter = 2;
			MainCamera.enabled = !BoolMultiCamera;
			BusStopCamera.enabled = false;
		}

		// The last pickup passenger ends stop 1. StopCounter becomes 2 at once. CloseDoor runs at
		// 1 s, the drop marker is shown at 2 s, the walking pickup passengers are hidden and the
		// static group shown at 2.5 s, and the door collider is turned off at 3 s.
		if (other.gameObject.tag == "LastPassenger") {

			Invoke ("DoorBoxColliderFalse", 3f);

			DroppingPassengerFalse ();

			StopCounter = 2;

			Invoke ("CloseDoor", 1f);

			Invoke ("Moving5PickPsngrsBStop1", 2.5f);
			Invoke ("Static4PassengersActive", 2.5f);

			// All stops are hidden now, and BusStopsFalseActive shows only the drop stop two
			// seconds later.
			AllBusStopsFalseMethod ();
			Invoke ("BusStopsFalseActive", 2f);
		}
	}

	void OnTriggerExit(Collider other)
	{
		// This fires when the last drop passenger leaves the bus trigger, not when it enters.
		if (other.gameObject.tag == "LastDropPassenger") {

			Invoke ("DoorBoxColliderFalse", 3f);
			Invoke ("CloseDoor", 1f);
			AllBusStopsFalseMethod ();

			// Other scenes finish 3.5 s after the last drop. Scenes 10–12 instead show the extra
			// stop and move to stage 3, and that happens only if BusStopRectanglesLevel9 is
			// assigned.
			if (Application.loadedLevel != 10 && Application.loadedLevel != 11 && Application.loadedLevel != 12) {
				Invoke ("MissionCompleteDelay", 3.5f);
			}

			if (Application.loadedLevel == 10 || Application.loadedLevel == 11 || Application.loadedLevel == 12) {
				if (BusStopRectanglesLevel9 != null) {
					BusStopRectanglesLevel9.SetActive (true);
					StopCounter = 3;
				}
			}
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
		// When no marker is left inside, the doors close a second later; re-entering any marker
		// cancels that call in OnTriggerEnter.
		if (BusStandColliderBool1 == false && BusStandColliderBool2 == false 
			&& BusStandColliderBool3 == false && BusStandColliderBool4 == false) {
			Invoke ("CloseDoor", 1f);
		}
	}

	void GreenRectsFalse ()
	{
		// Only the rectangles for the current stop are hidden; a StopCounter of 3 touches none of
		// the array.
		if (StopCounter == 1) {
			ArryGobGreenRects [0].SetActive (false);
			ArryGobGreenRects [1].SetActive (false);
		} else if (StopCounter == 2) {
			ArryGobGreenRects [2].SetActive (false);
			ArryGobGreenRects [3].SetActive (false);
		}

		if (Application.loadedLevel == 10 || Application.loadedLevel == 11 || Application.loadedLevel == 12) {
			// Stage 3 hides the extra stop and sends the two drop men walking. MissionCompleted
			// follows 8 seconds after that.
			if (StopCounter == 3) {
				if (BusStopRectanglesLevel9 != null) {
					BusStopRectanglesLevel9.SetActive (false);
				}

				if (MaleDrop1Level9 != null && MaleDrop2Level9 != null) {
					MaleDrop1Level9.SetActive (true);
					MaleDrop2Level9.SetActive (true);
					MaleDrop1Level9.GetComponent<CharacterMove>().enabled = true;
					MaleDrop2Level9.GetComponent<CharacterMove>().enabled = true;

					Invoke ("MissionCompleteDelay", 8f);
				}
			}
		}
	}

	void MissionCompleteDelay()
	{
		MissionCompleted = true;
	}

	void OpenDoor()
	{
		// Runs half a second after parking, so the dashboard flag and the open animation are
		// delayed together.
		BoolDashBoardGear = false;
		if (DoorSoundBool) {
			GetComponent<AudioSource> ().PlayOneShot (BusAirSound, 1f);
			DoorSoundBool = false;
		}


		counter = 1;
	}

	/// <summary>
	/// Clearing all four flags puts Update back in driving state on the next frame, even if the bus
	/// is still over the markers. Making this object's Rigidbody non-kinematic undoes the freeze
	/// while parked.
	/// </summary>
	void CloseDoor()
	{
		BoolDashBoardGear = true;
		DoorSoundBool = true;
		GetComponent<AudioSource> ().Stop();
		counter = 2;
		// The main camera returns three seconds after the doors close, whatever the driver-view
		// setting.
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
	/// Called every frame while parked. Kinematic holds the bus in place, and clearing pressing on
	/// the four touch controls stops a held button from acting once the bus is released.
	/// </summary>
	void SleepRigidBus()
	{
		MyRigidBusForHandBrake.GetComponent<Rigidbody>().isKinematic = true;
		BrakeRcc.GetComponent<RCCUIController>().pressing = false;
		GasRcc.GetComponent<RCCUIController>().pressing = false;
		RightRcc.GetComponent<RCCUIController>().pressing = false;
		LeftRcc.GetComponent<RCCUIController>().pressing = false;
	}

	void WakeUpRigidBus()
	{
	}

	/// <summary>
	/// Hides the static group when the drop passengers appear at stop 2.
	/// </summary>
	void Static5PsngrsBusStopMethod1()
	{
		if (StaticPassengersBusStop2 != null) {
			StaticPassengersBusStop2.SetActive (false);
		}
	}

	/// <summary>
	/// Shows the static group 2.5 s after the last pickup passenger boards.
	/// </summary>
	void Static4PassengersActive()
	{
		if (StaticPassengersBusStop2 != null) {
			StaticPassengersBusStop2.SetActive (true);
		}
	}

	/// <summary>
	/// Hides the pickup passengers once boarding is done, switching off their movement first.
	/// </summary>
	void Moving5PickPsngrsBStop1()
	{
		if (BusStop2Psngr1 != null && BusStop2Psngr2 != null && BusStop2Psngr3 != null && BusStop2Psngr4 != null) {

			BusStop2Psngr1.GetComponent<CharacterMove>().enabled = false;
			BusStop2Psngr2.GetComponent<CharacterMove>().enabled = false;
			BusStop2Psngr3.GetComponent<CharacterMove>().enabled = false;
			BusStop2Psngr4.GetComponent<CharacterMove>().enabled = false;

			BusStop2Psngr1.SetActive(false);
			BusStop2Psngr2.SetActive(false);
			BusStop2Psngr3.SetActive(false);
			BusStop2Psngr4.SetActive(false);

		}
	}

	void BusStopsFalseActive()
	{
		if (BusStopPick != null && BusStopDrop != null) {
			BusStopPick.SetActive (false);
			BusStopDrop.SetActive (true);
		}
	}

	void AllBusStopsFalseMethod()
	{
		// Null entries are skipped, but an unassigned array throws here.
		foreach (GameObject obj in AllBusStopsFalse) {
			if (obj != null) {
				obj.SetActive (false);
			}
		}
	}

	void DoorBoxColliderFalse()
	{
		GameObject.Find ("PakBus/BusDoor").GetComponent<BoxCollider> ().enabled = false;
	}

	void DroppingPassengerFalse()
	{
		if (BusStop3DropPsngr1 != null && BusStop3DropPsngr2 != null && BusStop3DropPsngr3 != null && BusStop3DropPsngr4 != null) {
			BusStop3DropPsngr1.GetComponent<CharacterMove> ().enabled = false;
			BusStop3DropPsngr2.GetComponent<CharacterMove> ().enabled = false;
			BusStop3DropPsngr3.GetComponent<CharacterMove> ().enabled = false;
			BusStop3DropPsngr4.GetComponent<CharacterMove> ().enabled = false;

			BusStop3DropPsngr1.SetActive (false);
			BusStop3DropPsngr2.SetActive (false);
			BusStop3DropPsngr3.SetActive (false);
			BusStop3DropPsngr4.SetActive (false);
		}
	}

	void MethodDashBoardON()
	{
		if (GOBCanvas != null) {
			GOBCanvas.SetActive (true);
		}
		if (GOBMapCam != null) {
			GOBMapCam.SetActive (true);
		}
	}

	void MethodDashBoardOff()
	{
		if (GOBCanvas != null) {
			GOBCanvas.SetActive (false);
		}
		if (GOBMapCam != null) {
			GOBMapCam.SetActive (false);
		}
	}

	public void MultiCameras()
	{
		// Camera switching is ignored while parked, so the stop camera cannot be replaced.
		if (!BusStandColliderBool1 || !BusStandColliderBool2
		    || !BusStandColliderBool3 || !BusStandColliderBool4) {
			BoolMultiCamera = !BoolMultiCamera;

			if (BoolMultiCamera) {
				// Choosing the driver view clears the reverse-camera flag, so Update does not
				// switch straight to the reverse camera on the next frame.
				GameCtrlr.BoolReverseCamera = false;

				MainCamera.enabled = false;
				CameraDriver.enabled = true;
			} else {
				MainCamera.enabled = true;
				CameraDriver.enabled = false;
			}
		}
	}





	void TwoPickMalesFalse()
	{
		// Runs ten seconds after the stop 2 arrival; the null check guards against the objects
		// being missing at that time.
		if (Application.loadedLevel == 10 || Application.loadedLevel == 11 || Application.loadedLevel == 12) {
			if (MalePick1Level9 != null && MalePick2Level9 != null) {
				Destroy (MalePick1Level9);
				Destroy (MalePick2Level9);
			}
		}
	}
}
