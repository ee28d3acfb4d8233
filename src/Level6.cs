/*
 * Runs one bus-route level as a Unity component. While the bus is parked on a stop, it opens the
 * doors, starts the passengers walking and switches cameras, then closes up and moves the route on
 * to the next stop. Four trigger markers set four flags in OnTriggerEnter and clear them in
 * OnTriggerExit. When all four are set, the door collider is enabled and OpenDoor is scheduled,
 * and Update reads the flags each frame to either freeze the bus and hide the dashboard or keep
 * the driving controls on. StopCounter moves from 1 (pick up) to 2 (drop off) when a LastPassenger
 * trigger is entered, and leaving a LastDropPassenger trigger leads to MissionCompleted; delayed
 * steps use Invoke by method name, so renaming those methods silently breaks the calls.
 */
using UnityEngine;

public class Level6 : MonoBehaviour
{


    /// <summary>
    /// Static, so other code can read it without a reference; reset to false in Start and set true
    /// 3.5 s after the bus leaves a LastDropPassenger trigger.
    /// </summary>
    public static bool MissionCompleted;
    public Animator anim;
    public Animator animRearRPart2;
    public Animator animRearLeftPart1;
    public Animator animRearLeftPart2;
    /// <summary>
    /// Door-animation state applied in Update: 0 until the first Update, 1 plays the open and
    /// lower-body animations, 2 plays close and raise; any other value changes nothing.
    /// </summary>
    int counter;
    public Camera BusStopCamera, MainCamera;


    /// <summary>
    /// One flag per stand marker tag (DoorOpeningCollider, ...2, ...3, ...4 for flags 1 to 4); the
    /// bus counts as parked only while all four are true.
    /// </summary>
    bool BusStandColliderBool1 = false,
        BusStandColliderBool2 = false;



    public Animator AnimBusBodyGoDownUp;

    public AudioClip BusBodyGoDownUpAirSound;
    public AudioClip BusAirSound;

    public Rigidbody MyRigidBusForHandBrake;
    public GameObject BusStop6PsngrPick1, BusStop6PsngrPick2, BusStop6PsngrPick3, StaticPassengersBusStop6;

    public GameObject BusStop8DropPsngr1, BusStop8DropPsngr2, BusStop8DropPsngr3;
    public GameObject BusStopPick, BusStopDrop;
    public GameObject[] AllBusStopsFalse;

    /// <summary>
    /// 1 while the pick-up stop is active, 2 after the LastPassenger trigger; it chooses which
    /// passengers move and which green rects hide on arrival.
    /// </summary>
    public int StopCounter;
    private bool BusStandColliderBool3 = false,
        BusStandColliderBool4 = false;
    public GameObject GOBCanvas, GOBMapCam;

    /// <summary>
    /// Static: true while driving, false once a stop's doors open; written by Update, OpenDoor and
    /// CloseDoor.
    /// </summary>
    public static bool BoolDashBoardGear;
    /// <summary>
    /// Indices 0 and 1 are hidden at stop 1, and 2 and 3 at stop 2, so the array needs at least
    /// four entries.
    /// </summary>
    public GameObject[] ArryGobGreenRects;

    public GameController GameCtrlr;
    public Camera CameraReverseGear;
    public Camera CameraDriver;
    /// <summary>
    /// True while the driver camera is the chosen view in MultiCameras; Update and OnTriggerEnter
    /// use it to restore the right view.
    /// </summary>
    private bool BoolMultiCamera;
    public GameObject GasRcc, BrakeRcc, RightRcc, LeftRcc;
    /// <summary>
    /// Lets the air sound play once per door opening; OpenDoor clears it and CloseDoor sets it
    /// again.
    /// </summary>
    private bool DoorSoundBool = true;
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

        // Find by path needs an object at PakBus/BusDoor with a BoxCollider; the collider stays
        // off until all four markers are entered.
        GameObject.Find("PakBus/BusDoor").GetComponent<BoxCollider>().enabled = false;//set false doorboxcollider at start

        if (BusStop8DropPsngr1 != null && BusStop8DropPsngr2 != null && BusStop8DropPsngr3 != null)//off dropping passenger gameobjstrat
        {

            BusStop8DropPsngr1.GetComponent<CharacterMove>().enabled = false;
            BusStop8DropPsngr2.GetComponent<CharacterMove>().enabled = false;
            BusStop8DropPsngr3.GetComponent<CharacterMove>().enabled = false;
            BusStop8DropPsngr1.SetActive(false);
            BusStop8DropPsngr2.SetActive(false);
            BusStop8DropPsngr3.SetActive(false);
        }


        // Start at the pick-up stop: its passengers are shown standing still until the bus parks.
        StopCounter = 1;
        if (BusStop6PsngrPick1 != null && BusStop6PsngrPick2 != null && BusStop6PsngrPick3 != null)//at start pickupsngrsbusstop1
        {

            BusStop6PsngrPick1.GetComponent<CharacterMove>().enabled = false;
            BusStop6PsngrPick2.GetComponent<CharacterMove>().enabled = false;
            BusStop6PsngrPick3.GetComponent<CharacterMove>().enabled = false;
            BusStop6PsngrPick1.SetActive(true);
            BusStop6PsngrPick2.SetActive(true);
            BusStop6PsngrPick3.SetActive(true);
        }


        if (StaticPassengersBusStop6 != null)//off static passengers
        {
            StaticPassengersBusStop6.SetActive(false);
        }

        // Hide every stop first, then show only the pick-up one.
        AllBusStopsFalseMethod();

        if (BusStopPick != null && BusStopDrop != null)//ActiveFalseBusStops
        {
            BusStopPick.SetActive(true);
            BusStopDrop.SetActive(false);
        }

        // counter 0 leaves animations untouched; the first Update sets it to 2 because no marker
        // flag is set yet.
        counter = 0;
        BusStopCamera.enabled = false;
        MainCamera.enabled = true;
        BusStandColliderBool1 = false;
        // Flags 3 and 4 start false from their initializers.
        BusStandColliderBool2 = false;
    }
    void Update()
    {

        // Not fully parked: this branch runs every frame, so it holds counter at 2 and stops the
        // AudioSource each frame, replacing the counter 1 set by OpenDoor as soon as any marker
        // flag drops.
        if (BusStandColliderBool1 == false || BusStandColliderBool2 == false || BusStandColliderBool3 == false || BusStandColliderBool4 == false)
        {

            // GameCtrlr.BoolReverseCamera selects the reverse camera; MultiCameras clears it when
            // the driver view is picked.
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
            // Out of reverse, the view chosen in MultiCameras (main or driver) is restored.
            else if (CameraReverseGear != null)
            {
                MainCamera.enabled = BoolMultiCamera == false;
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
        else if (BusStandColliderBool1 == true && BusStandColliderBool2 == true && BusStandColliderBool3 == true && BusStandColliderBool4 == true)
        {
            // All four set: the dashboard and map camera stay hidden and the bus stays frozen each
            // frame until a flag clears.
            BoolDashBoardGear = false;
            MethodDashBoardOff();
            SleepRigidBus();
        }

        // Each animator gets both bools of its pair, one true and one false, so open and close
        // never both hold true.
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
    /// Records which stand marker the bus touched; the entry that completes the set of four runs
    /// the stop's arrival work. Example: entering markers 1, 2 and 3 each takes the else branch and
    /// keeps the doors closed; entering marker 4 then enables the door collider, starts this stop's
    /// passengers and schedules OpenDoor 0.5 s later.
    /// </summary>
    void OnTriggerEnter(Collider other)//stand collider
    {

        if (other.gameObject.tag == "DoorOpeningCollider")//standcollider
        {
            BusStandColliderBool1 = true;
        }
        if (other.gameObject.tag == "DoorOpeningCollider2")//standcollider
        {
            BusStandColliderBool2 = true;
        }

        if (other.gameObject.tag == "DoorOpeningCollider3")//standcollider
        {
            BusStandColliderBool3 = true;
        }
        if (other.gameObject.tag == "DoorOpeningCollider4")//standcollider
        {
            BusStandColliderBool4 = true;
        }
        // Back on a marker within a second of leaving them all: the pending CloseDoor would clear
        // the flags just set.
        if (other.gameObject.tag == "DoorOpeningCollider" || other.gameObject.tag == "DoorOpeningCollider2" || other.gameObject.tag == "DoorOpeningCollider3" || other.gameObject.tag == "DoorOpeningCollider4")
        {
            CancelInvoke("CloseDoor");
        }


        // This check holds for any trigger entered while all four flags are set, not only markers,
        // so such an entry also schedules OpenDoor and switches cameras.
        if (BusStandColliderBool1 == true && BusStandColliderBool2 == true && BusStandColliderBool3 == true && BusStandColliderBool4 == true)
        {
            GameObject.Find("PakBus/BusDoor").GetComponent<BoxCollider>().enabled = true;//doorboxcollider

            if (other.gameObject.tag == "DoorOpeningCollider" || other.gameObject.tag == "DoorOpeningCollider2" || other.gameObject.tag == "DoorOpeningCollider3" || other.gameObject.tag == "DoorOpeningCollider4")
            {
                // Stop 1: the waiting passengers, visible since Start, start walking.
                if (StopCounter == 1)
                {
                    if (BusStop6PsngrPick1 != null && BusStop6PsngrPick2 != null && BusStop6PsngrPick3 != null)//pickupsngrbusstop1
                    {
                        BusStop6PsngrPick1.GetComponent<CharacterMove>().enabled = true;
                        BusStop6PsngrPick2.GetComponent<CharacterMove>().enabled = true;
                        BusStop6PsngrPick3.GetComponent<CharacterMove>().enabled = true;
                    }
                }
            }
            if (other.gameObject.tag == "DoorOpeningCollider" || other.gameObject.tag == "DoorOpeningCollider2" || other.gameObject.tag == "DoorOpeningCollider3" || other.gameObject.tag == "DoorOpeningCollider4")
            {
                // Stop 2: the drop-off passengers appear and walk, and the static group shown
                // after stop 1 is hidden.
                if (StopCounter == 2)
                {
                    if (BusStop8DropPsngr1 != null && BusStop8DropPsngr2 != null && BusStop8DropPsngr3 != null)//off dropping passenger gameobjstrat
                    {
                        BusStop8DropPsngr1.SetActive(true);
                        BusStop8DropPsngr2.SetActive(true);
                        BusStop8DropPsngr3.SetActive(true);
                        BusStop8DropPsngr1.GetComponent<CharacterMove>().enabled = true;
                        BusStop8DropPsngr2.GetComponent<CharacterMove>().enabled = true;
                        BusStop8DropPsngr3.GetComponent<CharacterMove>().enabled = true;
                    }
                    Static5PsngrsBusStopMethod1();
                }
            }
            if (other.gameObject.tag == "DoorOpeningCollider" || other.gameObject.tag == "DoorOpeningCollider2" || other.gameObject.tag == "DoorOpeningCollider3" || other.gameObject.tag == "DoorOpeningCollider4")
            {
                GreenRectsFalse();
            }

            //pickupsgrfinish
            Invoke("OpenDoor", 0.5f);
            MainCamera.enabled = false;
            BusStopCamera.enabled = true;


        }
        else
        {
            // Not all four yet: keep the doors closed and the driving view, main or driver
            // according to BoolMultiCamera.
            counter = 2;
            MainCamera.enabled = BoolMultiCamera == false;
            BusStopCamera.enabled = false;

        }




        ///for the last


        if (other.gameObject.tag == "LastPassenger")//lastpsngr
        {
            Invoke("DoorBoxColliderFalse", 3f);//falseboxcolloder
            DroppingPassengerFalse();//falsedroppingpassenger

            // Set before the bus parks again, so the next full arrival takes the StopCounter 2
            // path and hides green rects 2 and 3.
            StopCounter = 2;


            Invoke("CloseDoor", 1f);//close door
            Invoke("Moving5PickPsngrsBStop1", 2.5f);//pickpassengers1stopfalse
            Invoke("Static4PassengersActive", 2.5f);//4passengersactive
            AllBusStopsFalseMethod();//all false
            Invoke("BusStopsFalseActive", 2f);//false1 active2
        }

    }//end of ontrigger enter




    /// <summary>
    /// Clears the flag of each marker the bus leaves; once none remain, CloseDoor runs a second
    /// later unless a marker is re-entered first.
    /// </summary>
    void OnTriggerExit(Collider other)//stand collider
    {
        // Leaving LastDropPassenger ends the level: doors close at 1 s, the collider drops at 3 s
        // and MissionCompleted is set at 3.5 s.
        if (other.gameObject.tag == "LastDropPassenger")//standcollider
        {
            Invoke("DoorBoxColliderFalse", 3f);//falseboxcolloder
            Invoke("CloseDoor", 1f);//close door

            AllBusStopsFalseMethod();//all false
            Invoke("MissionCompleteDelay", 3.5f);//mission complete
        }
        if (other.gameObject.tag == "DoorOpeningCollider")//standcollider
        {
            BusStandColliderBool1 = false;
        }
        if (other.gameObject.tag == "DoorOpeningCollider2")//standcollider
        {
            BusStandColliderBool2 = false;
        }
        if (other.gameObject.tag == "DoorOpeningCollider3")//standcollider
        {
            BusStandColliderBool3 = false;
        }
        if (other.gameObject.tag == "DoorOpeningCollider4")//standcollider
        {
            BusStandColliderBool4 = false;
        }

        if (BusStandColliderBool1 == false && BusStandColliderBool2 == false && BusStandColliderBool3 == false && BusStandColliderBool4 == false)
        {
            Invoke("CloseDoor", 1f);

        }

    }





    void GreenRectsFalse()
    {
        // Any other StopCounter value hides nothing.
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

    void OpenDoor()
    {
        BoolDashBoardGear = false;

        // Repeated OpenDoor calls skip the air sound until CloseDoor resets the flag.
        if (DoorSoundBool == true)
        {
            GetComponent<AudioSource>().PlayOneShot(BusAirSound, 1f);
            DoorSoundBool = false;
        }

        // This holds only while all four flags stay set, because Update writes 2 otherwise.
        counter = 1;
    }
    /// <summary>
    /// Ends a stop: closes the doors, clears all four flags so Update brings back the dashboard,
    /// and restores the main camera 3 s later. Because the flags are cleared while the bus may
    /// still sit on the markers, it must leave and re-enter them to trigger another arrival.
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
        // Releases this object's own Rigidbody, while SleepRigidBus freezes the one on
        // MyRigidBusForHandBrake.
        gameObject.GetComponent<Rigidbody>().isKinematic = false;
    }

    /// <summary>
    /// Turns the main camera on whether or not the driver view was chosen.
    /// </summary>
    void CamerasActiveDeactive()
    {
        MainCamera.enabled = true;
        BusStopCamera.enabled = false;
    }
    /// <summary>
    /// isKinematic holds the bus in place while parked, and the pressing flag on the gas, brake,
    /// right and left controls is cleared.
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
    /// Hides the static group on arrival at stop 2.
    /// </summary>
    void Static5PsngrsBusStopMethod1()
    {
        if (StaticPassengersBusStop6 != null)
        {
            StaticPassengersBusStop6.SetActive(false);
        }
    }

    /// <summary>
    /// Shows the static group 2.5 s after LastPassenger.
    /// </summary>
    void Static4PassengersActive()
    {
        if (StaticPassengersBusStop6 != null)
        {
            StaticPassengersBusStop6.SetActive(true);
        }
    }
    void Moving5PickPsngrsBStop1()
    {
        if (BusStop6PsngrPick1 != null && BusStop6PsngrPick2 != null && BusStop6PsngrPick3 != null)//false&pick1
        {
            BusStop6PsngrPick1.GetComponent<CharacterMove>().enabled = false;
            BusStop6PsngrPick2.GetComponent<CharacterMove>().enabled = false;
            BusStop6PsngrPick3.GetComponent<CharacterMove>().enabled = false;
            BusStop6PsngrPick1.SetActive(false);
            BusStop6PsngrPick2.SetActive(false);
            BusStop6PsngrPick3.SetActive(false);
        }
    }

    /// <summary>
    /// Called 2 s after LastPassenger: the drop-off stop replaces the pick-up one.
    /// </summary>
    void BusStopsFalseActive()
    {
        if (BusStopPick != null && BusStopDrop != null)//ActiveFalseBusStops
        {
            BusStopPick.SetActive(false);
            BusStopDrop.SetActive(true);
        }
    }

    /// <summary>
    /// Null entries are skipped, but the array itself must be assigned.
    /// </summary>
    void AllBusStopsFalseMethod()
    {

        foreach (GameObject Gob in AllBusStopsFalse)
        {
            if (Gob != null)
            {
                Gob.SetActive(false);

            }
        }
    }
    /// <summary>
    /// Called 3 s after a stop's last passenger, returning the collider to its state from Start.
    /// </summary>
    void DoorBoxColliderFalse()
    {
        GameObject.Find("PakBus/BusDoor").GetComponent<BoxCollider>().enabled = false;
    }

    /// <summary>
    /// The drop-off passengers are already hidden since Start; this call at LastPassenger keeps
    /// them hidden and still until stop 2.
    /// </summary>
    void DroppingPassengerFalse()
    {
        if (BusStop8DropPsngr1 != null && BusStop8DropPsngr2 != null && BusStop8DropPsngr3 != null)//false&droppsngrs
        {

            BusStop8DropPsngr1.GetComponent<CharacterMove>().enabled = false;
            BusStop8DropPsngr2.GetComponent<CharacterMove>().enabled = false;
            BusStop8DropPsngr3.GetComponent<CharacterMove>().enabled = false;
            BusStop8DropPsngr1.SetActive(false);
            BusStop8DropPsngr2.SetActive(false);
            BusStop8DropPsngr3.SetActive(false);
        }
    }

    /// <summary>
    /// Shows the dashboard canvas and the map camera object, skipping whichever is unassigned.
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
    /// Hides the same two objects, again skipping nulls.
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
    /// Toggles between the main and driver views, and is ignored while all four flags are set.
    /// CameraDriver must be assigned here, because this method has no null check.
    /// </summary>
    public void MultiCameras()
    {
        if (BusStandColliderBool1 == false || BusStandColliderBool2 == false || BusStandColliderBool3 == false || BusStandColliderBool4 == false)
        {
            BoolMultiCamera = !BoolMultiCamera;

            if (BoolMultiCamera)
            {
                // Clearing the reverse flag stops Update from switching to the reverse camera over
                // the chosen driver view.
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
