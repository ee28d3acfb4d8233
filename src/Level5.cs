/*
 * Runs one bus stop mission. Four tagged markers under the bus set flags through the trigger
 * callbacks, and the bus counts as parked only while all four are set. Parking opens the doors
 * after half a second, switches to the stop camera, hides the dashboard and makes the bus
 * kinematic. While the bus is not parked, Update keeps the doors closed, the dashboard on and the
 * reverse, driver or main camera active. StopCounter moves the mission from the pickup stage to
 * the drop stage when a LastPassenger trigger arrives. Leaving a LastDropPassenger trigger sets
 * MissionCompleted after a delay.
 */
using UnityEngine;
public class Level5 : MonoBehaviour
{
    /// <summary>
    /// Static, so all Level5 instances share one value. Start resets it to false, and
    /// MissionCompleteDelay sets it to true 3.5 s after the bus leaves a LastDropPassenger trigger.
    /// </summary>
    public static bool MissionCompleted = false;
    public Animator anim, animRearRPart2, animRearLeftPart1, animRearLeftPart2;
    /// <summary>
    /// Door state that Update applies every frame: 1 is the open pose set by OpenDoor, 2 is the
    /// closed pose and 0 leaves the animators untouched.
    /// </summary>
    int counter=0;
    public Camera BusStopCamera,MainCamera;
    /// <summary>
    /// Each flag is set when the bus enters the marker with the matching tag, and cleared on exit
    /// or by CloseDoor.
    /// </summary>
    bool BusStandColliderBool1 = false,BusStandColliderBool2 = false;
    public Animator AnimBusBodyGoDownUp;
    public AudioClip BusBodyGoDownUpAirSound, BusAirSound;
    public Rigidbody MyRigidBusForHandBrake;
    public GameObject BusStop5PsngrPick1, BusStop5PsngrPick2, BusStop5PsngrPick3,StaticPassengersBusStop5;
    public GameObject BusStop3DropPsngr1, BusStop3DropPsngr2, BusStop3DropPsngr3;
    public GameObject BusStopPick, BusStopDrop;
    public GameObject[] AllBusStopsFalse;
    /// <summary>
    /// 1 is the pickup stage and 2 is the drop stage. It chooses which passengers start walking and
    /// which green rects are hidden when the bus parks.
    /// </summary>
    public int StopCounter;
    /// <summary>
    /// Lets the air sound play once per stop: OpenDoor clears it and CloseDoor sets it again.
    /// </summary>
    bool DoorSoundBool = true;
    bool BusStandColliderBool3 = false, BusStandColliderBool4 = false;
    public GameObject GOBCanvas, GOBMapCam;//dash board objects
    public static bool BoolDashBoardGear = false;
    /// <summary>
    /// GreenRectsFalse uses indices 0 and 1 at stop 1 and indices 2 and 3 at stop 2, so the array
    /// needs at least four entries.
    /// </summary>
    public GameObject[] ArryGobGreenRects;
    public GameController GameCtrlr;
    public Camera CameraReverseGear,CameraDriver;
    /// <summary>
    /// Toggled by MultiCameras; when true, the driver camera replaces the main camera whenever the
    /// view is restored.
    /// </summary>
    bool BoolMultiCamera = false;

    public GameObject GasRcc, BrakeRcc, RightRcc, LeftRcc;
    // Use this for initialization
    void Start()
    {
        if(CameraReverseGear!=null)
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
        // The door collider stays off until the bus is parked. This needs an object at
        // PakBus/BusDoor that has a BoxCollider.
        GameObject.Find("PakBus/BusDoor").GetComponent<BoxCollider>().enabled=false;
        if (BusStop3DropPsngr1 != null && BusStop3DropPsngr2 != null && BusStop3DropPsngr3 != null)
        {
            BusStop3DropPsngr1.GetComponent<CharacterMove>().enabled = false;
            BusStop3DropPsngr2.GetComponent<CharacterMove>().enabled = false;
            BusStop3DropPsngr3.GetComponent<CharacterMove>().enabled = false;
            BusStop3DropPsngr1.SetActive(false);
            BusStop3DropPsngr2.SetActive(false);
            BusStop3DropPsngr3.SetActive(false);
        }
        StopCounter = 1;
        // Pickup passengers are visible from the start but stay still until the bus parks at stop
        // 1.
        if (BusStop5PsngrPick1 != null && BusStop5PsngrPick2 != null && BusStop5PsngrPick3 != null)
        {
            BusStop5PsngrPick1.GetComponent<CharacterMove>().enabled = false;
            BusStop5PsngrPick2.GetComponent<CharacterMove>().enabled = false;
            BusStop5PsngrPick3.GetComponent<CharacterMove>().enabled = false;
            BusStop5PsngrPick1.SetActive(true);
            BusStop5PsngrPick2.SetActive(true);
            BusStop5PsngrPick3.SetActive(true);
        }
        if(StaticPassengersBusStop5!=null)
        {
            StaticPassengersBusStop5.SetActive(false);
        }
        AllBusStopsFalseMethod();
        if (BusStopPick != null && BusStopDrop != null)
        {
            BusStopPick.SetActive(true);
            BusStopDrop.SetActive(false);
        }
        counter = 0;
        // Unlike the reverse and driver cameras, these two cameras are not null-checked, so they
        // must be assigned.
        BusStopCamera.enabled = false;
        MainCamera.enabled = true;
        BusStandColliderBool1 = false;
        BusStandColliderBool2 = false;
    }
    // Update is called once per frame
    void Update()
    {
        // Runs every frame while at least one flag is clear. Forcing counter to 2 here means the
        // open pose from OpenDoor lasts only while all four flags stay set. Stopping the
        // AudioSource also cuts the air sound as soon as the bus is no longer parked.
        if (!BusStandColliderBool1 || !BusStandColliderBool2 || !BusStandColliderBool3 || !BusStandColliderBool4)
        {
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
            else
            {
                // Out of reverse, BoolMultiCamera picks the view to restore: the driver view while
                // it is active, else the main camera.
                if(CameraReverseGear!=null)
                {
                    MainCamera.enabled = !BoolMultiCamera;
                    CameraReverseGear.enabled = false;
                    if (CameraDriver != null)
                    {
                        CameraDriver.enabled = BoolMultiCamera;
                    }
                }
            }
            GetComponent<AudioSource>().Stop();
            counter = 2;
            BoolDashBoardGear = true;
            MethodDashBoardON();
            WakeUpRigidBus();
        }
        else
        {
            if (BusStandColliderBool1 && BusStandColliderBool2 && BusStandColliderBool3 && BusStandColliderBool4)
            {
                // Repeats every frame while parked, so the bus stays kinematic and the pedals stay
                // released for as long as the doors are open.
                BoolDashBoardGear = false;
                MethodDashBoardOff();
                SleepRigidBus();
            }
        }
        // For each animator, one state sets one bool of its pair true and the other false, so the
        // two bools never both stay true.
        if (counter ==  1)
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
        if (counter ==  2)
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
    /// <summary>
    /// Each marker tag sets only its own flag, and tags can arrive in any order.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "DoorOpeningCollider")
        {
            BusStandColliderBool1 = true;
        }
        if (other.gameObject.tag == "DoorOpeningCollider2")
        {
            BusStandColliderBool2 = true;
        }
        if(other.gameObject.tag == "DoorOpeningCollider3")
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
        // This check runs after the flag update, so the marker that completes the set opens the
        // doors in the same call. For example, with markers 1 to 3 already set, entering marker 4
        // sets the last flag and takes this branch.
        if (BusStandColliderBool1 && BusStandColliderBool2 && BusStandColliderBool3 && BusStandColliderBool4)
        {
            GameObject.Find("PakBus/BusDoor").GetComponent<BoxCollider>().enabled = true;
            if (other.gameObject.tag == "DoorOpeningCollider" || other.gameObject.tag == "DoorOpeningCollider2" || other.gameObject.tag == "DoorOpeningCollider3" || other.gameObject.tag == "DoorOpeningCollider4")
            {
                // At stop 1, enabling CharacterMove starts the pickup passengers walking.
                if (StopCounter == 1 && BusStop5PsngrPick1 != null && BusStop5PsngrPick2 != null && BusStop5PsngrPick3 != null)
                {
                    BusStop5PsngrPick1.GetComponent<CharacterMove>().enabled = true;
                    BusStop5PsngrPick2.GetComponent<CharacterMove>().enabled = true;
                    BusStop5PsngrPick3.GetComponent<CharacterMove>().enabled = true;
                }
            }
            if (other.gameObject.tag == "DoorOpeningCollider" || other.gameObject.tag == "DoorOpeningCollider2" || other.gameObject.tag == "DoorOpeningCollider3" || other.gameObject.tag == "DoorOpeningCollider4")
            {
                // At stop 2, the drop passengers are shown and started, and the static stop
                // passengers are hidden.
                if (StopCounter == 2)
                {
                    if (BusStop3DropPsngr1 != null && BusStop3DropPsngr2 != null && BusStop3DropPsngr3 != null)
                    {
                        BusStop3DropPsngr1.GetComponent<CharacterMove>().enabled = true;
                        BusStop3DropPsngr2.GetComponent<CharacterMove>().enabled = true;
                        BusStop3DropPsngr3.GetComponent<CharacterMove>().enabled = true;
                        BusStop3DropPsngr1.SetActive(true);
                        BusStop3DropPsngr2.SetActive(true);
                        BusStop3DropPsngr3.SetActive(true);
                    }
                    Static5PsngrsBusStopMethod1();
                }
            }
            if (other.gameObject.tag == "DoorOpeningCollider" || other.gameObject.tag == "DoorOpeningCollider2" || other.gameObject.tag == "DoorOpeningCollider3" || other.gameObject.tag == "DoorOpeningCollider4")
            {
                GreenRectsFalse();
            }    
            // The half second delay gives the dashboard and camera switch a moment before the door
            // pose and sound.
            Invoke("OpenDoor",0.5f);
            MainCamera.enabled = false;
            BusStopCamera.enabled = true;
        }
        else
        {
            // Touching any trigger while the four flags are not all set forces the closed pose and
            // the main camera, unless the driver view is on. This also happens for the passenger tags.
            counter = 2;
            MainCamera.enabled = !BoolMultiCamera;
            BusStopCamera.enabled = false;
        }
        // The pickup stage ends on a timed sequence. StopCounter changes at once, so the next
        // parking takes the drop branch. The door closes at 1 s, the pickup marker group is
        // swapped for the drop group at 2 s, moving pickup passengers are replaced by static ones
        // at 2.5 s and the door collider turns off at 3 s.
        if(other.gameObject.tag=="LastPassenger")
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
        // Ends the mission: the door closes at 1 s, the door collider turns off at 3 s and
        // MissionCompleted is set at 3.5 s.
        if(other.gameObject.tag == "LastDropPassenger")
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
        // The close is scheduled only once no marker is touching. If the bus reaches a marker
        // again within that second, OnTriggerEnter cancels the close.
        if(!BusStandColliderBool1 && !BusStandColliderBool2 && !BusStandColliderBool3 && !BusStandColliderBool4)
        {
            Invoke("CloseDoor", 1f);
        }
    }
    /// <summary>
    /// Hides the two rects that belong to the current stop; any other StopCounter value hides
    /// nothing.
    /// </summary>
    void GreenRectsFalse()
    {
        if(StopCounter == 1)
        {
            ArryGobGreenRects[0].SetActive(false);
            ArryGobGreenRects[1].SetActive(false);
        }
        else if(StopCounter == 2)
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
    /// Clears BoolDashBoardGear so the static gear flag shows that the doors are open.
    /// </summary>
    void OpenDoor()
    {
        BoolDashBoardGear = false;
        if(DoorSoundBool)
        {
            GetComponent<AudioSource>().PlayOneShot(BusAirSound, 1f);
            DoorSoundBool = false;
        }
        counter = 1;       
    }
    /// <summary>
    /// Clears all four flags, so the bus must enter every marker again before it counts as parked.
    /// The Rigidbody on this object is made non-kinematic here, not in SleepRigidBus's counterpart.
    /// </summary>
    void CloseDoor()
    {
        BoolDashBoardGear = true;
        DoorSoundBool = true;
        GetComponent<AudioSource>().Stop();
        counter = 2;
        // The stop camera stays on for 3 s after the doors close before the main camera returns.
        Invoke("CamerasActiveDeactive",3f);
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
    /// Making the bus kinematic stops the physics from moving it. Clearing pressing on each
    /// RCCUIController releases any pedal or steering button that was held while parking.
    /// </summary>
    void SleepRigidBus()
    {
        MyRigidBusForHandBrake.GetComponent<Rigidbody>().isKinematic=true;
        BrakeRcc.GetComponent<RCCUIController>().pressing = false;
        GasRcc.GetComponent<RCCUIController>().pressing = false;
        RightRcc.GetComponent<RCCUIController>().pressing = false;
        LeftRcc.GetComponent<RCCUIController>().pressing = false;
    }
    void WakeUpRigidBus()
    {

    }
    void Static5PsngrsBusStopMethod1()
    {
        if(StaticPassengersBusStop5!=null)
        {
            StaticPassengersBusStop5.SetActive(false);
        }
    }
    void Static4PassengersActive()
    {
        if (StaticPassengersBusStop5 != null)
        {
            StaticPassengersBusStop5.SetActive(true);
        }
    }
    void Moving5PickPsngrsBStop1()
    {
        if (BusStop5PsngrPick1 != null && BusStop5PsngrPick2 != null && BusStop5PsngrPick3 != null)
        {
            BusStop5PsngrPick1.GetComponent<CharacterMove>().enabled = false;
            BusStop5PsngrPick2.GetComponent<CharacterMove>().enabled = false;
            BusStop5PsngrPick3.GetComponent<CharacterMove>().enabled = false;
            BusStop5PsngrPick1.SetActive(false);
            BusStop5PsngrPick2.SetActive(false);
            BusStop5PsngrPick3.SetActive(false);
        }
    }
    /// <summary>
    /// Switches from the pickup stop group to the drop stop group.
    /// </summary>
    void BusStopsFalseActive()
    {
        if(BusStopPick != null && BusStopDrop != null)
        {
            BusStopPick.SetActive(false);
            BusStopDrop.SetActive(true);
        }
    }
    /// <summary>
    /// Skips null entries; an empty array changes nothing.
    /// </summary>
    void AllBusStopsFalseMethod()
    {
        foreach(GameObject Psngr in AllBusStopsFalse)
        {
            if(Psngr!=null)
            {
                Psngr.SetActive(false);
            }
        }
    }
    void DoorBoxColliderFalse()
    {
        GameObject.Find("PakBus/BusDoor").GetComponent<BoxCollider>().enabled = false;
    }
    void DroppingPassengerFalse()
    {
        if (BusStop3DropPsngr1 != null && BusStop3DropPsngr2 != null && BusStop3DropPsngr3 != null)
        {
            BusStop3DropPsngr1.GetComponent<CharacterMove>().enabled = false;
            BusStop3DropPsngr2.GetComponent<CharacterMove>().enabled = false;
            BusStop3DropPsngr3.GetComponent<CharacterMove>().enabled = false;
            BusStop3DropPsngr1.SetActive(false);
            BusStop3DropPsngr2.SetActive(false);
            BusStop3DropPsngr3.SetActive(false);
        }
    }
    /// <summary>
    /// Each object is null-checked separately, so either one may be left unassigned.
    /// </summary>
    void MethodDashBoardON()
    {
        if(GOBCanvas!=null)
        {
            GOBCanvas.SetActive(true);
        }
        if (GOBMapCam != null)
        {
            GOBMapCam.SetActive(true);
        }
    }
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
    /// Does nothing while the bus is parked. Turning the driver view on clears
    /// GameController.BoolReverseCamera, so on the next frame Update takes the non-reverse branch
    /// and keeps the driver camera. CameraDriver is not null-checked here.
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
