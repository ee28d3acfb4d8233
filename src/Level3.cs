/*
 * Runs one bus mission. The bus has to sit inside four tagged trigger markers at the same time
 * before anything happens at a stop: the doors open, the stop's passengers start to move, and the
 * bus is frozen in place. StopCounter separates two phases. In phase 1 passengers are picked up,
 * and a "LastPassenger" trigger moves the level to phase 2, the drop stop. Leaving a
 * "LastDropPassenger" trigger then sets MissionCompleted a few seconds later. Update reads the
 * four marker flags every frame to switch the dashboard, cameras and door animations. Timed steps
 * use Invoke with method names as strings, so renaming any of those methods breaks them without a
 * compile error.
 */
using UnityEngine;

public class Level3 : MonoBehaviour
{
    /// <summary>
    /// Static, so it is shared by every instance and outlives this object. Start resets it to
    /// false, and MissionCompleteDelay sets it to true 3.5 s after the last drop passenger leaves
    /// the trigger.
    /// </summary>
    public static bool MissionCompleted;
    public Animator anim;
    public Animator animRearRPart2;
    public Animator animRearLeftPart1, animRearLeftPart2;
    /// <summary>
    /// Door state that Update applies every frame: 1 sets the open and lower-body animator bools, 2
    /// sets the close and raise-body bools, and 0 (the value right after Start) writes nothing.
    /// </summary>
    int counter;
    public Camera BusStopCamera, MainCamera;
    /// <summary>
    /// One flag per marker tag. The two declared here and the two declared further down count as
    /// "at the stand" only when all four are true at once.
    /// </summary>
    bool BusStandColliderBool1, BusStandColliderBool2;
    public Animator AnimBusBodyGoDownUp;
    public AudioClip BusBodyGoDownUpAirSound;
    public AudioClip BusAirSound;
    public Rigidbody MyRigidBusForHandBrake;
    public GameObject BusStop3PsngrPick1;
    public GameObject BusStop3PsngrPick2;
    public GameObject BusStop3PsngrPick3;
    public GameObject StaticPassengersBusStop3;
    public GameObject BusStop4DropPsngr1, BusStop4DropPsngr2, BusStop4DropPsngr3;
    public GameObject BusStopPick;
    public GameObject BusStopDrop;
    public GameObject[] AllBusStopsFalse;
    /// <summary>
    /// 1 while picking up passengers and 2 after the "LastPassenger" trigger. It decides which
    /// passengers start moving and which green rects get hidden.
    /// </summary>
    public int StopCounter;
    bool BusStandColliderBool3, BusStandColliderBool4;
    public GameObject GOBCanvas;
    public GameObject GOBMapCam;
    public static bool BoolDashBoardGear;
    /// <summary>
    /// Entries 0 and 1 belong to stop 1 and entries 2 and 3 to stop 2, so the array needs at least
    /// four entries by the time the second stop is reached.
    /// </summary>
    public GameObject[] ArryGobGreenRects;
    public GameController GameCtrlr;
    public Camera CameraReverseGear;
    public Camera CameraDriver;
    /// <summary>
    /// BoolMultiCamera is true while the driver view is chosen through MultiCameras. DoorSoundBool
    /// lets the air sound play only once per opening, and CloseDoor sets it back to true.
    /// </summary>
    bool BoolMultiCamera, DoorSoundBool = true;

    /// <summary>
    /// UI pedal and steering buttons. SleepRigidBus clears their pressing state while the bus
    /// stands at a stop.
    /// </summary>
    public GameObject GasRcc, BrakeRcc, RightRcc, LeftRcc;

    void Start()
    {
       
        if (CameraReverseGear != null)
        {
            CameraReverseGear.enabled = false;
        }
        if (CameraDriver != null)
        {
            CameraDriver.enabled = false;
        }
        MissionCompleted = false;
        BoolDashBoardGear = true;
        MethodDashBoardON();

        BusStandColliderBool3 = false;
        BusStandColliderBool4 = false;
        // The object at "PakBus/BusDoor" must exist, or GetComponent is called on the null that
        // Find returns. Its collider stays off until all four markers are occupied.
        GameObject.Find("PakBus/BusDoor").GetComponent<BoxCollider>().enabled = false;
        if (BusStop4DropPsngr1 != null && BusStop4DropPsngr2 != null && BusStop4DropPsngr3 != null)
        {
            BusStop4DropPsngr1.GetComponent<CharacterMove>().enabled = false;
            BusStop4DropPsngr2.GetComponent<CharacterMove>().enabled = false;
            BusStop4DropPsngr3.GetComponent<CharacterMove>().enabled = false;
            BusStop4DropPsngr1.SetActive(false);
            BusStop4DropPsngr2.SetActive(false);
            BusStop4DropPsngr3.SetActive(false);
        }

        StopCounter = 1;
        if (BusStop3PsngrPick1 != null && BusStop3PsngrPick2 != null && BusStop3PsngrPick3 != null)
        {
            BusStop3PsngrPick1.GetComponent<CharacterMove>().enabled = false;
            BusStop3PsngrPick2.GetComponent<CharacterMove>().enabled = false;
            BusStop3PsngrPick3.GetComponent<CharacterMove>().enabled = false;
            BusStop3PsngrPick1.SetActive(true);
            BusStop3PsngrPick2.SetActive(true);
            BusStop3PsngrPick3.SetActive(true);
        }
        if (StaticPassengersBusStop3 != null)
        {
            StaticPassengersBusStop3.SetActive(false);
        }
        // Every listed stop is hidden first, so if BusStopPick is also in that array the next
        // lines still leave it active.
        AllBusStopsFalseMethod();
        if (BusStopPick != null && BusStopDrop != null)
        {
            BusStopPick.SetActive(true);
            BusStopDrop.SetActive(false);
        }


        counter = 0;
        // Unlike the optional references above, these two cameras are not null-checked and must be
        // assigned.
        BusStopCamera.enabled = false;
        MainCamera.enabled = true;
        BusStandColliderBool1 = false;
        BusStandColliderBool2 = false;


    }

    void Update()
    {


        // While any marker is unoccupied, this branch forces the doors shut (counter 2) every
        // frame. For example, with three of four markers occupied the doors stay closed and the
        // dashboard stays on. This also overrides the counter 1 that OpenDoor sets once the bus
        // has left a marker.
        if (!BusStandColliderBool1 || !BusStandColliderBool2 || !BusStandColliderBool3 || !BusStandColliderBool4)
        {
            // The reverse view takes priority over the driver view, and out of reverse the view
            // chosen in MultiCameras is restored; with CameraReverseGear unassigned neither branch
            // touches the cameras, so the current view is kept.
            if (GameCtrlr.BoolReverseCamera)
            {
                if (CameraReverseGear != null)
                {
                    MainCamera.enabled = false;
                    CameraReverseGear.enabled = true;
                    if (CameraDriver != null)
                    {
                        CameraDriver.enabled = false;
                    }
                }
            }
            else if (CameraReverseGear != null)
            {
                MainCamera.enabled = !BoolMultiCamera;
                CameraReverseGear.enabled = false;
                if (CameraDriver != null)
                {
                    CameraDriver.enabled = BoolMultiCamera;
                }
            }
            GetComponent<AudioSource>().Stop();
            counter = 2;
            BoolDashBoardGear = true;
            MethodDashBoardON();
            WakeUpRigidBus();
        }
        else if (BusStandColliderBool1 && BusStandColliderBool2 && BusStandColliderBool3 && BusStandColliderBool4)
        {
            BoolDashBoardGear = false;
            MethodDashBoardOff();
            // This runs every frame while the bus is at the stand, keeping it kinematic and the
            // pedal buttons released.
            SleepRigidBus();
        }

        // The bools are written again every frame, so each door animator keeps receiving whichever
        // state counter selects.
        if (counter == 1)
        {
            anim.SetBool("LOpen", true);
            anim.SetBool("LClose", false);

            animRearRPart2.SetBool("ROpenBool", true);
            animRearRPart2.SetBool("RCloseBool", false);

            animRearLeftPart1.SetBool("RLeftDoorOpenBool", true);
            animRearLeftPart1.SetBool("RLeftDoorCloseBool", false);

            animRearLeftPart2.SetBool("RearLeftDoorPart2OpenBool", true);
            animRearLeftPart2.SetBool("RearLeftDoorPart2CloseBool", false);

            AnimBusBodyGoDownUp.SetBool("BusGoDownBool", true);
            AnimBusBodyGoDownUp.SetBool("BusGoUpBool", false);
        }
        if (counter == 2)
        {
            anim.SetBool("LOpen", false);
            anim.SetBool("LClose", true);
            animRearRPart2.SetBool("ROpenBool", false);
            animRearRPart2.SetBool("RCloseBool", true);

            animRearLeftPart1.SetBool("RLeftDoorOpenBool", false);
            animRearLeftPart1.SetBool("RLeftDoorCloseBool", true);

            animRearLeftPart2.SetBool("RearLeftDoorPart2OpenBool", false);
            animRearLeftPart2.SetBool("RearLeftDoorPart2CloseBool", true);

            AnimBusBodyGoDownUp.SetBool("BusGoDownBool", false);
            AnimBusBodyGoDownUp.SetBool("BusGoUpBool", true);
        }
    }

    void OnTriggerEnter(Collider other)//Open Door
    {
        // Each call handles a single collider, so the four flags become true over several separate
        // enter events.
        if (other.gameObject.tag == "DoorOpeningCollider")
        {
            BusStandColliderBool1 = true;
        }
        if (other.gameObject.tag == "DoorOpeningCollider2")
        {
            BusStandColliderBool2 = true;
        }

        if (other.gameObject.tag == "DoorOpeningCollider3")
        {
            BusStandColliderBool3 = true;
        }
        if (other.gameObject.tag == "DoorOpeningCollider4")
        {
            BusStandColliderBool4 = true;
        }
        // Back on a marker within a second of leaving them all: the pending CloseDoor would clear
        // the flags just set.
        if (other.gameObject.tag == "DoorOpeningCollider" || other.gameObject.tag == "DoorOpeningCollider2" || other.gameObject.tag == "DoorOpeningCollider3" || other.gameObject.tag == "DoorOpeningCollider4")
        {
            CancelInvoke("CloseDoor");
        }
        // This block runs on the enter that completes the set. It also runs when any other
        // trigger, such as "LastPassenger", is entered while all four flags are already true; then
        // only the door collider, the delayed OpenDoor and the camera switch run, because the
        // passenger steps check the tag.
        if (BusStandColliderBool1 && BusStandColliderBool2 && BusStandColliderBool3 && BusStandColliderBool4)
        {
            GameObject.Find("PakBus/BusDoor").GetComponent<BoxCollider>().enabled = true;

            if (other.gameObject.tag == "DoorOpeningCollider" || other.gameObject.tag == "DoorOpeningCollider2" || other.gameObject.tag == "DoorOpeningCollider3" || other.gameObject.tag == "DoorOpeningCollider4")
            {
                if (StopCounter == 1)
                {
                    if (BusStop3PsngrPick1 != null && BusStop3PsngrPick2 != null && BusStop3PsngrPick3 != null)
                    {
                        BusStop3PsngrPick1.GetComponent<CharacterMove>().enabled = true;
                        BusStop3PsngrPick2.GetComponent<CharacterMove>().enabled = true;
                        BusStop3PsngrPick3.GetComponent<CharacterMove>().enabled = true;
                    }
                }
            }
            if (other.gameObject.tag == "DoorOpeningCollider" || other.gameObject.tag == "DoorOpeningCollider2" || other.gameObject.tag == "DoorOpeningCollider3" || other.gameObject.tag == "DoorOpeningCollider4")
            {
                // At the drop stop the three drop passengers appear and start moving, while the
                // waiting crowd at stop 3 is hidden.
                if (StopCounter == 2)
                {
                    if (BusStop4DropPsngr1 != null && BusStop4DropPsngr2 != null && BusStop4DropPsngr3 != null)
                    {
                        BusStop4DropPsngr1.SetActive(true);
                        BusStop4DropPsngr2.SetActive(true);
                        BusStop4DropPsngr3.SetActive(true);
                        BusStop4DropPsngr1.GetComponent<CharacterMove>().enabled = true;
                        BusStop4DropPsngr2.GetComponent<CharacterMove>().enabled = true;
                        BusStop4DropPsngr3.GetComponent<CharacterMove>().enabled = true;
                    }
                    Static5PsngrsBusStopMethod1();
                }
            }

            if (other.gameObject.tag == "DoorOpeningCollider" || other.gameObject.tag == "DoorOpeningCollider2" || other.gameObject.tag == "DoorOpeningCollider3" || other.gameObject.tag == "DoorOpeningCollider4")
            {
                GreenRectsFalse();
            }


            // OpenDoor runs 0.5 s later and sets counter to 1. Update keeps that value only while
            // all four flags stay true.
            Invoke("OpenDoor", 0.5f);

            MainCamera.enabled = false;
            BusStopCamera.enabled = true;
        }
        else
        {


            // Entering a marker while the others are still missing forces doors shut and the main
            // view back, unless the driver view is on.
            counter = 2;

            MainCamera.enabled = !BoolMultiCamera;
            BusStopCamera.enabled = false; ;


        }
        // Ends the pickup phase on a schedule: at 0 s the drop walkers hide, StopCounter becomes 2
        // and every stop hides; at 1 s the doors close; at 2 s the drop stop marker shows; at 2.5
        // s the pickup walkers hide and the static crowd shows; at 3 s the door collider turns
        // off.
        if (other.gameObject.tag == "LastPassenger")
        {
            Invoke("DoorBoxColliderFalse", 3f);
            DroppingPassengerFalse();
            StopCounter = 2;
            Invoke("CloseDoor", 1f);
            Invoke("Moving5PickPsngrsBStop1", 2.5f);
            Invoke("Static4PassengersActive", 2.5f);
            AllBusStopsFalseMethod();
            Invoke("BusStopsFalseActive", 2f);
        }

    }

    void OnTriggerExit(Collider other)
    {

        // Ends the mission on a schedule: the doors close at 1 s, the door collider turns off at 3
        // s, and MissionCompleted is set at 3.5 s.
        if (other.gameObject.tag == "LastDropPassenger")
        {
            Invoke("DoorBoxColliderFalse", 3f);
            Invoke("CloseDoor", 1f);
            AllBusStopsFalseMethod();
            Invoke("MissionCompleteDelay", 3.5f);
        }
        if (other.gameObject.tag == "DoorOpeningCollider")
        {
            BusStandColliderBool1 = false;
        }
        if (other.gameObject.tag == "DoorOpeningCollider2")
        {
            BusStandColliderBool2 = false;
        }
        if (other.gameObject.tag == "DoorOpeningCollider3")
        {
            BusStandColliderBool3 = false;
        }
        if (other.gameObject.tag == "DoorOpeningCollider4")
        {
            BusStandColliderBool4 = false;
        }
        // CloseDoor is scheduled only after every marker has been left. Leaving just one already
        // makes Update force counter 2 on the next frame.
        if (!BusStandColliderBool1 && !BusStandColliderBool2 && !BusStandColliderBool3 && !BusStandColliderBool4)
        {
            Invoke("CloseDoor", 1f);
        }

    }


    /// <summary>
    /// Any StopCounter other than 1 or 2 hides nothing.
    /// </summary>
    void GreenRectsFalse()
    {
        if (StopCounter == 1)
        {
            ArryGobGreenRects[0].SetActive(false);
            ArryGobGreenRects[1].SetActive(false);
        }
        else if (StopCounter == 2)
        {
            ArryGobGreenRects[2].SetActive(false);
            ArryGobGreenRects[3].SetActive(false);
        }
    }
    void MissionCompleteDelay()
    {
        MissionCompleted = true;
    }
    /// <summary>
    /// Sets counter to 1, which the next Update turns into the open animations as long as the bus
    /// is still at the stand.
    /// </summary>
    void OpenDoor()
    {

        BoolDashBoardGear = false;


        if (DoorSoundBool)
        {
            GetComponent<AudioSource>().PlayOneShot(BusAirSound, 1.0F);
            DoorSoundBool = false;
        }


        counter = 1;

    }
    /// <summary>
    /// Clearing all four flags means that even a bus still parked on the markers must leave and
    /// re-enter them before the doors can open again. The main camera comes back 3 s later.
    /// </summary>
    void CloseDoor()
    {

        BoolDashBoardGear = true;

        DoorSoundBool = true;
        GetComponent<AudioSource>().Stop();
        counter = 2;
        Invoke("CamerasActiveDeactive", 3f);

        BusStandColliderBool1 = false;
        BusStandColliderBool2 = false;
        BusStandColliderBool3 = false;
        BusStandColliderBool4 = false;
        // This works on this object's own Rigidbody, whereas SleepRigidBus goes through
        // MyRigidBusForHandBrake.
        gameObject.GetComponent<Rigidbody>().isKinematic = false;
    }
    /// <summary>
    /// On later frames, with CameraReverseGear assigned, Update sets MainCamera from
    /// BoolMultiCamera again.
    /// </summary>
    void CamerasActiveDeactive()
    {

        MainCamera.enabled = true;
        BusStopCamera.enabled = false;
    }
    /// <summary>
    /// Making the body kinematic stops physics from moving the bus. Releasing the buttons stops a
    /// held pedal from acting once the bus is free again.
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
    /// Called at the drop stop so the stop 3 crowd is not shown while the drop passengers walk.
    /// </summary>
    void Static5PsngrsBusStopMethod1()
    {
        if (StaticPassengersBusStop3 != null)
        {
            StaticPassengersBusStop3.SetActive(false);
        }
    }

    /// <summary>
    /// Scheduled 2.5 s after "LastPassenger", so the picked-up group is replaced by the static
    /// crowd at the same moment Moving5PickPsngrsBStop1 hides the walkers.
    /// </summary>
    void Static4PassengersActive()
    {
        if (StaticPassengersBusStop3 != null)
        {
            StaticPassengersBusStop3.SetActive(true);
        }
    }
    /// <summary>
    /// Movement is turned off before the objects are deactivated, so they do not resume walking if
    /// they are shown again later.
    /// </summary>
    void Moving5PickPsngrsBStop1()
    {
        if (BusStop3PsngrPick1 != null && BusStop3PsngrPick2 != null && BusStop3PsngrPick3 != null)
        {
            BusStop3PsngrPick1.GetComponent<CharacterMove>().enabled = false;
            BusStop3PsngrPick2.GetComponent<CharacterMove>().enabled = false;
            BusStop3PsngrPick3.GetComponent<CharacterMove>().enabled = false;
            BusStop3PsngrPick1.SetActive(false);
            BusStop3PsngrPick2.SetActive(false);
            BusStop3PsngrPick3.SetActive(false);
        }

    }
    /// <summary>
    /// Moves the active marker from the pickup stop to the drop stop. Nothing changes unless both
    /// references are assigned.
    /// </summary>
    void BusStopsFalseActive()
    {
        if (BusStopPick != null && BusStopDrop != null)
        {
            BusStopPick.SetActive(false);
            BusStopDrop.SetActive(true);
        }
    }
    /// <summary>
    /// Null entries are skipped, so gaps in the array do not stop the rest from being hidden.
    /// </summary>
    void AllBusStopsFalseMethod()
    {
        foreach (GameObject go in AllBusStopsFalse)
        {
            if (go != null)
            {
                go.SetActive(false);
            }
        }
    }
    void DoorBoxColliderFalse()
    {
        GameObject.Find("PakBus/BusDoor").GetComponent<BoxCollider>().enabled = false;
    }

    /// <summary>
    /// Puts the drop passengers back into the hidden, non-moving state that Start gives them, ready
    /// to be shown at stop 2.
    /// </summary>
    void DroppingPassengerFalse()
    {
        if (BusStop4DropPsngr1 != null && BusStop4DropPsngr2 != null && BusStop4DropPsngr3 != null)
        {
            BusStop4DropPsngr1.GetComponent<CharacterMove>().enabled = false;
            BusStop4DropPsngr2.GetComponent<CharacterMove>().enabled = false;
            BusStop4DropPsngr3.GetComponent<CharacterMove>().enabled = false;
            BusStop4DropPsngr1.SetActive(false);
            BusStop4DropPsngr2.SetActive(false);
            BusStop4DropPsngr3.SetActive(false);
        }
    }

    /// <summary>
    /// Called every frame from Update while the bus is away from the stand. Missing objects are
    /// skipped.
    /// </summary>
    void MethodDashBoardON()
    {
        if (GOBCanvas != null)
        {
            GOBCanvas.SetActive(true);

        }
        if (GOBMapCam != null)
        {
            GOBMapCam.SetActive(true);

        }

    }

    /// <summary>
    /// The counterpart used at the stand. It hides the same two objects that MethodDashBoardON
    /// shows.
    /// </summary>
    void MethodDashBoardOff()
    {
        if (GOBCanvas != null)
        {
            GOBCanvas.SetActive(false);

        }
        if (GOBMapCam != null)
        {
            GOBMapCam.SetActive(false);

        }


    }
    /// <summary>
    /// Ignored while the bus is at the stand. Turning the driver view on clears
    /// GameCtrlr.BoolReverseCamera so that Update does not switch straight to the reverse view.
    /// CameraDriver is not null-checked here and must be assigned.
    /// </summary>
    public void MultiCameras()
    {
        if (!BusStandColliderBool1 || !BusStandColliderBool2 || !BusStandColliderBool3 || !BusStandColliderBool4)
        {
            BoolMultiCamera = !BoolMultiCamera;


            if (BoolMultiCamera)
            {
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
