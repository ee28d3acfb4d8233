/*
 * Runs a two-stop bus level: four tagged trigger markers at a stop must all hold the bus at once
 * before it counts as parked. On entering the last marker, OnTriggerEnter starts the current
 * stop's passengers, swaps to the bus stop camera and schedules OpenDoor. Leaving every marker
 * schedules CloseDoor. Update reads the four flags every frame: when parked it hides the dashboard
 * and freezes the bus, otherwise it picks the driving camera and keeps the close animations
 * running. The counter field links the door timers to the animator bools in Update, and
 * StopCounter moves from pick-up (1) to drop-off (2) when the LastPassenger trigger is hit.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelToChainPassenger : MonoBehaviour
{
    [HideInInspector]
    public static bool MissionCompleted;
    [HideInInspector]
    public Animator anim, animRearRPart2, animRearLeftPart1, animRearLeftPart2;
    /// <summary>
    /// Animation state for Update: 1 plays the door-open and bus-lower bools, 2 plays the close and
    /// raise bools, and 0 (set only in Start) plays neither.
    /// </summary>
    int counter;
    [HideInInspector]
    public Camera BusStopCamera, MainCamera;
    /// <summary>
    /// One flag per marker tag (1 to 4, with 3 and 4 declared below); the bus is parked only while
    /// all four are true.
    /// </summary>
    bool BusStandColliderBool1, BusStandColliderBool2;
    [HideInInspector]
    public Animator AnimBusBodyGoDownUp;
    [HideInInspector]
    public AudioClip BusBodyGoDownUpAirSound,BusAirSound;
    public Rigidbody MyRigidBusForHandBrake;
    [HideInInspector]
    public GameObject BusStopPsngr1, BusStopPsngr2, BusStopPsngr3, BusStopPsngr4, BusStopPsngr5,StaticPassengersBusStop1;
    [HideInInspector]
    public GameObject BusStop2Psngr1, BusStop2Psngr2, BusStop2Psngr3, BusStop2Psngr4, BusStop2Psngr5;
    public GameObject BusStopPick, BusStopDrop;
    public GameObject[] AllBusStopsFalse;
    public GameObject GreenRectangles;
    /// <summary>
    /// 1 while the bus serves the pick-up stop, 2 after the LastPassenger trigger; it selects which
    /// passengers react when the bus parks and which green rectangles are hidden.
    /// </summary>
    public int StopCounter;
    bool BusStandColliderBool3, BusStandColliderBool4;

    public GameObject GOBCanvas;
    public GameObject GOBMapCam;
    /// <summary>
    /// Static flag, false from OpenDoor until CloseDoor and true otherwise.
    /// </summary>
    public static bool BoolDashBoardGear;
    /// <summary>
    /// Indices 0 and 1 belong to stop 1 and 2 and 3 to stop 2, so parking at stop 2 needs at least
    /// four elements.
    /// </summary>
    public GameObject[] ArryGobGreenRects;

    /// <summary>
    /// Limits the air sound to one play per opening; CloseDoor re-arms it.
    /// </summary>
    bool DoorSoundBool = true;

    public GameController GameCtrlr;

    public Camera CameraReverseGear;
    public Camera CameraDriver;
    /// <summary>
    /// While true, Update's not-at-stop branch keeps the driver camera chosen in MultiCameras on
    /// instead of the main camera.
    /// </summary>
    private bool boolMultiCamera=false;

    public bool BoolMultiCamera
    {
        get { return boolMultiCamera; }
        set { boolMultiCamera = value; }
    }
    public GameObject GasRcc, BrakeRcc, RightRcc, LeftRcc;
    /// <summary>
    /// Puts the level in its driving state: cameras, statics, stop flags and passenger objects are
    /// reset before the first Update.
    /// </summary>
    void Start()
    {
        if (CameraReverseGear != null)
            CameraReverseGear.enabled = false;
        if (CameraDriver != null)
            CameraDriver.enabled = false; 
        // Statics keep their values across scene loads in Unity, so a replay must clear them here.
        MissionCompleted = false;
        BoolDashBoardGear = true;
        MethodDashBoardON();
        BusStandColliderBool3 = false;
        BusStandColliderBool4 = false;


        // The door collider stays off until all four markers are touched; the path finds the child
        // BusDoor under a root named PakBus and throws if either is missing.
        GameObject.Find("PakBus/BusDoor").GetComponent<BoxCollider>().enabled = false;

        StopCounter = 1;

        // Drop-off passengers stay inactive until the bus parks at stop 2; nothing here runs
        // unless all five are assigned.
        if (BusStop2Psngr1 != null && BusStop2Psngr2 != null && BusStop2Psngr3 != null && BusStop2Psngr4 != null && BusStop2Psngr5 != null)
        {
            BusStop2Psngr1.GetComponent<CharacterMove>().enabled = false;
            BusStop2Psngr2.GetComponent<CharacterMove>().enabled = false;
            BusStop2Psngr3.GetComponent<CharacterMove>().enabled = false;
            BusStop2Psngr4.GetComponent<CharacterMove>().enabled = false;
            BusStop2Psngr5.GetComponent<CharacterMove>().enabled = false;

            BusStop2Psngr1.SetActive(false);
            BusStop2Psngr2.SetActive(false);
            BusStop2Psngr3.SetActive(false);
            BusStop2Psngr4.SetActive(false);
            BusStop2Psngr5.SetActive(false);
        }

        AllBusStopsFalseMethod();

        if (BusStopPick != null && BusStopDrop != null)
        {
            BusStopPick.SetActive(true);
            BusStopDrop.SetActive(false);
        }

        if (StaticPassengersBusStop1 != null)
        {
            StaticPassengersBusStop1.SetActive(false);
        }



        // Pick-up passengers stay visible but cannot walk until the bus parks at stop 1.
        if (BusStopPsngr1 != null && BusStopPsngr2 != null && BusStopPsngr3 != null && BusStopPsngr4 != null && BusStopPsngr5 != null)
        {
            BusStopPsngr1.GetComponent<CharacterMove>().enabled = false;
            BusStopPsngr2.GetComponent<CharacterMove>().enabled = false;
            BusStopPsngr3.GetComponent<CharacterMove>().enabled = false;
            BusStopPsngr4.GetComponent<CharacterMove>().enabled = false;
            BusStopPsngr5.GetComponent<CharacterMove>().enabled = false;
        }


        counter = 0;


        BusStopCamera.enabled = false;

        MainCamera.enabled = true;

        BusStandColliderBool1 = false;
        BusStandColliderBool2 = false;

    }


    /// <summary>
    /// Called every frame. Because it forces counter to 2 whenever the bus is not parked, the open
    /// animation set by OpenDoor only lasts while all four flags stay true.
    /// </summary>
    void Update()
    {
       
            // Example: flags 1–3 true and 4 false takes this branch, so the bus still counts as
            // driving.
            if (!BusStandColliderBool1 || !BusStandColliderBool2 || !BusStandColliderBool3 || !BusStandColliderBool4)
                {

                    // The reverse camera wins while GameController asks for it; if
                    // CameraReverseGear is unassigned, neither branch changes any camera.
                    if (GameCtrlr.BoolReverseCamera)
                    {
                        if (CameraReverseGear != null)
                        {
                            MainCamera.enabled = false;
                            CameraReverseGear.enabled = true;

                            if (CameraDriver != null)
                                CameraDriver.enabled = false;
                        }
                    }
                    else
                    {
                        // Restores the view chosen in MultiCameras: the driver camera while it is
                        // active, else the main camera.
                        if (CameraReverseGear != null)
                        {
                            MainCamera.enabled = !boolMultiCamera;
                            CameraReverseGear.enabled = false;

                            if (CameraDriver != null)
                                CameraDriver.enabled = boolMultiCamera;
                        }
                    }
                       
                        // Repeated every frame while driving: silences the door sound, requests
                        // the close animation and keeps the dashboard canvas and map camera shown.
                        gameObject.GetComponent<AudioSource>().Stop();
                        counter = 2;
                        MethodDashBoardON();
                        WakeUpRigidBus();
                }
            else if (BusStandColliderBool1 && BusStandColliderBool2 && BusStandColliderBool3 && BusStandColliderBool4)
            {
                        MethodDashBoardOff();
                        SleepRigidBus();
            }


         
       

        // Each door animator takes an open/close pair of bools set opposite to each other, so
        // exactly one transition condition is true.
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

    /// <summary>
    /// Sets a stop flag for each marker tag the bus enters. When that completes the set of four,
    /// the stop handling runs; otherwise the view falls back to driving.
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
            // Entering any marker cancels a pending CloseDoor, which would otherwise clear the
            // flag just set one second later.
            CancelInvoke("CloseDoor");
        }

        // Reached on every trigger entry while all four flags hold. The tag checks below keep
        // passenger and rectangle changes to entries on a marker.
        if (BusStandColliderBool1 && BusStandColliderBool2 && BusStandColliderBool3 && BusStandColliderBool4)
        {
            GameObject.Find("PakBus/BusDoor").GetComponent<BoxCollider>().enabled = true;
            if (other.gameObject.tag == "DoorOpeningCollider" || other.gameObject.tag == "DoorOpeningCollider2" || other.gameObject.tag == "DoorOpeningCollider3" || other.gameObject.tag == "DoorOpeningCollider4")
            {
                // Stop 1: the waiting passengers may now walk toward the door.
                if (StopCounter == 1)
                {
                    if (BusStopPsngr1 != null && BusStopPsngr2 != null && BusStopPsngr3 != null && BusStopPsngr4 != null && BusStopPsngr5 != null)
                    {
                        BusStopPsngr1.GetComponent<CharacterMove>().enabled = true;
                        BusStopPsngr2.GetComponent<CharacterMove>().enabled = true;
                        BusStopPsngr3.GetComponent<CharacterMove>().enabled = true;
                        BusStopPsngr4.GetComponent<CharacterMove>().enabled = true;
                        BusStopPsngr5.GetComponent<CharacterMove>().enabled = true;
                    }
                }
            }

            if (other.gameObject.tag == "DoorOpeningCollider" || other.gameObject.tag == "DoorOpeningCollider2" || other.gameObject.tag == "DoorOpeningCollider3" || other.gameObject.tag == "DoorOpeningCollider4")
            {
                // Stop 2: the static crowd at stop 1 is hidden and the five drop-off passengers
                // appear.
                if (StopCounter == 2)
                {

                    if (BusStop2Psngr1 != null && BusStop2Psngr2 != null && BusStop2Psngr3 != null && BusStop2Psngr4 != null && BusStop2Psngr5 != null)
                    {
                        if (StaticPassengersBusStop1 != null)
                        {
                            StaticPassengersBusStop1.SetActive(false);
                        }
                        BusStop2Psngr1.SetActive(true);
                        BusStop2Psngr2.SetActive(true);
                        BusStop2Psngr3.SetActive(true);
                        BusStop2Psngr4.SetActive(true);
                        BusStop2Psngr5.SetActive(true);
                    }
                    // Their walking starts one second later, through BusStop2PassengersActive,
                    // which checks for null itself.
                    Invoke("BusStop2PassengersActive",1);
                }

            }

            if (other.gameObject.tag == "DoorOpeningCollider" || other.gameObject.tag == "DoorOpeningCollider2" || other.gameObject.tag == "DoorOpeningCollider3" || other.gameObject.tag == "DoorOpeningCollider4")
            {
                GreenRectsFalse();
                GreenRectangles.SetActive(false);
            }

            // Half a second later OpenDoor sets counter to 1 and the doors open in Update.
            Invoke("OpenDoor", 0.5f);

            MainCamera.enabled = false;

            BusStopCamera.enabled = true;

        }
        else
        {
            // Any trigger entry with the set incomplete restores the driving view, following the
            // multi-camera choice.
            counter = 2;

            MainCamera.enabled = !boolMultiCamera;

            BusStopCamera.enabled = false;

        }

        // The last boarding passenger ends stop 1. Timeline: at 0 s StopCounter becomes 2 and all
        // stops are hidden; at 1 s CloseDoor; at 2 s the drop stop is shown; at 2.5 s the moving
        // pick-up passengers are swapped for the static crowd; at 3 s the door collider turns off.
        if (other.gameObject.tag == "LastPassenger")
        {
            
            Invoke("DoorBoxColliderFalse", 3);
            DroppingPassengerFalse();
            StopCounter = 2;
            Invoke("CloseDoor", 1);

            Invoke("Moving5PickPsngrsBStop1", 2.5f);
            Invoke("Static5PsngrsBusStopMethod1", 2.5f);
            AllBusStopsFalseMethod();
            Invoke("BusStopsFalseActive",2);


        }
    }

    /// <summary>
    /// Clears the stop flag of each marker the bus leaves. Once all four are clear, the door closes
    /// after one second unless a marker is entered again first.
    /// </summary>
    void OnTriggerExit(Collider other)
    {

        // Leaving the last drop-off passenger closes the door and marks the mission complete 3.5 s
        // later.
        if (other.gameObject.tag == "LastDropPassenger")
        {
            Invoke("DoorBoxColliderFalse", 3);
            Invoke("CloseDoor", 1);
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







        // Also true when a non-marker trigger is left while the bus is already away from every
        // stop, which just schedules another close.
        if (!BusStandColliderBool1 && !BusStandColliderBool2 && !BusStandColliderBool3 && !BusStandColliderBool4)
        {


            Invoke("CloseDoor", 1);


        }
    }


    /// <summary>
    /// Hides the pair of green rectangles for the current stop; a StopCounter other than 1 or 2
    /// hides none.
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
    /// Invoked 0.5 s after parking; it may run again if a marker is re-entered, but DoorSoundBool
    /// keeps the sound to one play.
    /// </summary>
    void OpenDoor()
    {
        BoolDashBoardGear = false;
        if (DoorSoundBool)
        {
            gameObject.GetComponent<AudioSource>().PlayOneShot(BusAirSound,1);
            DoorSoundBool = false;
        }

        counter = 1;
    }

    /// <summary>
    /// Undoes parking: the flags are cleared, so Update returns to the driving branch on the next
    /// frame, and the physics body is released.
    /// </summary>
    void CloseDoor()
    {
        BoolDashBoardGear = true;
        DoorSoundBool = true;
        gameObject.GetComponent<AudioSource>().Stop();
        counter = 2;
        // The bus stop camera stays on for three more seconds before the main view returns.
        Invoke("CamerasActiveDeactive", 3);
        BusStandColliderBool1 = false;
        BusStandColliderBool2 = false;
        BusStandColliderBool3 = false;
        BusStandColliderBool4 = false;

        // Acts on the Rigidbody of this object, which may differ from MyRigidBusForHandBrake
        // frozen by SleepRigidBus.
        gameObject.GetComponent<Rigidbody>().isKinematic = false;
    }

    /// <summary>
    /// Shows the main camera and hides the bus stop camera.
    /// </summary>
    void CamerasActiveDeactive()
    {
        MainCamera.enabled = true;

        BusStopCamera.enabled = false;
    }

    /// <summary>
    /// Called every parked frame: a kinematic body ignores forces, and clearing each RCC button's
    /// pressing flag stops held gas, brake or steering input from carrying over.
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

    void Static5PsngrsBusStopMethod1()
    {

        if (StaticPassengersBusStop1 != null)
        {
            StaticPassengersBusStop1.SetActive(true);
        }

    }

    /// <summary>
    /// Removes the walking pick-up passengers; their scripts are disabled before deactivation.
    /// </summary>
    void Moving5PickPsngrsBStop1()
    {
        if (BusStopPsngr1 != null && BusStopPsngr2 != null && BusStopPsngr3 != null && BusStopPsngr4 != null && BusStopPsngr5 != null)
        {
            BusStopPsngr1.GetComponent<CharacterMove>().enabled = false;
            BusStopPsngr2.GetComponent<CharacterMove>().enabled = false;
            BusStopPsngr3.GetComponent<CharacterMove>().enabled = false;
            BusStopPsngr4.GetComponent<CharacterMove>().enabled = false;
            BusStopPsngr5.GetComponent<CharacterMove>().enabled = false;

            BusStopPsngr1.SetActive(false);
            BusStopPsngr2.SetActive(false);
            BusStopPsngr3.SetActive(false);
            BusStopPsngr4.SetActive(false);
            BusStopPsngr5.SetActive(false);
        }
    }

    /// <summary>
    /// Swaps the pick-up marker for the drop-off marker; it does nothing unless both are assigned.
    /// </summary>
    void BusStopsFalseActive()
    {
        if (BusStopPick != null && BusStopDrop!=null)
        {
            BusStopPick.SetActive(false);
            BusStopDrop.SetActive(true);
        }
    }

    /// <summary>
    /// Deactivates every assigned entry of AllBusStopsFalse; null entries are skipped and an empty
    /// array does nothing.
    /// </summary>
    void AllBusStopsFalseMethod()
    {
        foreach (GameObject BusStops in AllBusStopsFalse)
        {
            if(BusStops!=null)
            {
                BusStops.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Lets the drop-off passengers start walking, one second after they appear at stop 2.
    /// </summary>
    void BusStop2PassengersActive()
    {
        if (BusStop2Psngr1 != null && BusStop2Psngr2 != null && BusStop2Psngr3 != null && BusStop2Psngr4 != null && BusStop2Psngr5 != null)
        {
            BusStop2Psngr1.GetComponent<CharacterMove>().enabled = true;
            BusStop2Psngr2.GetComponent<CharacterMove>().enabled = true;
            BusStop2Psngr3.GetComponent<CharacterMove>().enabled = true;
            BusStop2Psngr4.GetComponent<CharacterMove>().enabled = true;
            BusStop2Psngr5.GetComponent<CharacterMove>().enabled = true;
        }
    }

    /// <summary>
    /// Invoked 3 s after either final passenger trigger, so the door stops reacting once passengers
    /// are done.
    /// </summary>
    void DoorBoxColliderFalse()
    {
        GameObject.Find("PakBus/BusDoor").GetComponent<BoxCollider>().enabled = false;
    }

    /// <summary>
    /// Hides the drop-off passengers when stop 1 finishes, disabling their movement first.
    /// </summary>
    void DroppingPassengerFalse()
    {
        if (BusStop2Psngr1 != null && BusStop2Psngr2 != null && BusStop2Psngr3 != null && BusStop2Psngr4 != null && BusStop2Psngr5 != null)
        {
            BusStop2Psngr1.GetComponent<CharacterMove>().enabled = false;
            BusStop2Psngr2.GetComponent<CharacterMove>().enabled = false;
            BusStop2Psngr3.GetComponent<CharacterMove>().enabled = false;
            BusStop2Psngr4.GetComponent<CharacterMove>().enabled = false;
            BusStop2Psngr5.GetComponent<CharacterMove>().enabled = false;

            BusStop2Psngr1.SetActive(false);
            BusStop2Psngr2.SetActive(false);
            BusStop2Psngr3.SetActive(false);
            BusStop2Psngr4.SetActive(false);
            BusStop2Psngr5.SetActive(false);
        }
    }
    /// <summary>
    /// Shows the dashboard canvas and map camera, each only if assigned; called every frame while
    /// driving.
    /// </summary>
    void MethodDashBoardON()
    {
        if(GOBCanvas != null)
        {
            GOBCanvas.SetActive(true);
        }
        if(GOBMapCam != null)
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
    /// Toggles between the main and driver cameras, but only while the bus is not parked; while
    /// parked the call is ignored and the bus stop camera stays on.
    /// </summary>
    public void MultiCameras()
    {

        if (!BusStandColliderBool1 || !BusStandColliderBool2 || !BusStandColliderBool3 || !BusStandColliderBool4)
        {
            boolMultiCamera = !boolMultiCamera;
            if (boolMultiCamera)
            {
                // Clears the reverse request so Update's reverse branch does not override the
                // driver view; CameraDriver must be assigned, as it is used without a null check.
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
