/*
 * Runs a stop-by-stop bus passenger mission from the bus's own trigger events. Four tagged door
 * markers each set one flag on entry and clear it on exit. With all four set, Update freezes the
 * bus and hides the dashboard, OnTriggerEnter starts the passenger group for the current stage and
 * schedules OpenDoor, and Update then drives the door and body animators open. Stage triggers
 * advance the field pick, show the next entry of ArrayBusStops and Invoke delayed passenger swaps,
 * while CloseDoor clears the flags and lets the bus drive again. Update also switches between the
 * main, reverse-gear and driver cameras.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
/// <summary>
/// Expects to sit on the bus object that carries a Rigidbody and an AudioSource, since CloseDoor,
/// OpenDoor and Update fetch both from this GameObject.
/// </summary>
public class BusDoorsAnimation : MonoBehaviour
{
    /// <summary>
    /// Set true on the final stage, pick 12, when the bus is parked on all four markers; Start
    /// resets it to false because a static keeps its value across scene loads.
    /// </summary>
    public static bool MissionCompleted;
    /// <summary>
    /// The four door animators are driven together by Update through open/close bool pairs, and
    /// each pair is written in opposite states so no controller sees both true at once.
    /// </summary>
    public Animator anim;
    public Animator animRearRPart2;
    public Animator animRearLeftPart1;
    public Animator animRearLeftPart2;
    /// <summary>
    /// Door state read by Update. OpenDoor sets 1, which plays the open bools. CloseDoor sets 2, as
    /// do Update's driving branch on every frame and any trigger entry made without all four
    /// markers; 2 plays the close bools. The 0 set in Start matches neither value, so no bool is
    /// written until one of these runs.
    /// </summary>
    int counter;
    /// <summary>
    /// Static passengers at the first stop. They are hidden in Start and at stage 4 parking, and
    /// shown again 1 s after stage 0 ends and when stage 2 ends.
    /// </summary>
    public GameObject StaticPassengersStop1;
    public Camera BusStopCamera;
    public Camera MainCamera;
    int PassengerCounter;
    /// <summary>
    /// Set by entering and cleared by leaving the triggers tagged DoorOpeningCollider and
    /// DoorOpeningCollider2; together with flags 3 and 4 the bus counts as parked only while all
    /// four are true.
    /// </summary>
    bool BusStandColliderBool1, BusStandColliderBool2;
    public Animator AnimBusBodyGoDownUp;
    public AudioClip BusAirSound;
    public GameObject Passenger1;
    public GameObject Passenger2;
    public GameObject Passenger3;
    public GameObject Passenger4;
    public GameObject Passenger5;
    public GameObject GreenRects;
    /// <summary>
    /// Public static flags raised on full parking and lowered in Start, on a partial entry and when
    /// all four markers are left; this class only writes them.
    /// </summary>
    public static bool BoolPassengerClone;
    public static bool BoolPassengerDropClone;
    /// <summary>
    /// Stop markers, of which only one is shown at a time. Pick 0, 2, 4, 6 and 7 are used as
    /// indices directly, while pick 9, 10 and 11 map to 5, 3 and 1, so the array needs at least
    /// eight entries.
    /// </summary>
    public GameObject[] ArrayBusStops;
    int RandomNumberGenerated;
    int RandomNumberTempSaved;
    /// <summary>
    /// Every entry is deactivated at the end of Start.
    /// </summary>
    public GameObject[] ArrayDrpngPsngrsIndividual;
    /// <summary>
    /// Made kinematic by SleepRigidBus to hold the bus while parked; the release in CloseDoor goes
    /// through this GameObject's own Rigidbody, not this field.
    /// </summary>
    public Rigidbody MyRigidBusForHandBrake;
    bool nextStopBool;
    /// <summary>
    /// Mission stage. It starts at 0 and only moves forward through 0, 2, 4, 6, 7, 9, 10, 11 and
    /// 12, at most one step per stage trigger. OnTriggerEnter uses it to pick which passenger group
    /// to start, and GreenRectsFalse uses it to pick which marker pair to hide.
    /// </summary>
    int drop, pick;
    
    /// <summary>
    /// Each passenger field below is one character with a CharacterMove component, and the pickers
    /// also carry an Animator; a character walks once CharacterMove is enabled, and the methods
    /// below handle each numbered group as a unit.
    /// </summary>
    public GameObject PickPassenger31;
    public GameObject PickPassenger32;
    public GameObject PickPassenger33;

    public GameObject DropPassenger51;
    public GameObject DropPassenger52;
    public GameObject DropPassenger53;
    public GameObject DropPassenger54;
    public GameObject DropPassenger55;
    /// <summary>
    /// Shown 3 s after stage 4 starts and 4 s after stage 9 starts; hidden in Start, at stage 7
    /// parking and at stage 11 parking.
    /// </summary>
    public GameObject Static3PsngrsBusStop3;

    public GameObject PickPassenger71;
    public GameObject PickPassenger72;
    public GameObject PickPassenger73;
    public GameObject PickPassenger74;
    public GameObject PickPassenger75;
    /// <summary>
    /// Shown 3 s after stage 7 starts; hidden in Start and at stage 7 parking.
    /// </summary>
    public GameObject Static7PsngrsBusStop7;
    
    public GameObject DropPassenger71;
    public GameObject DropPassenger72;
    public GameObject DropPassenger73;
    public GameObject DropPassenger81;
    public GameObject DropPassenger82;
    public GameObject DropPassenger83;
    public GameObject DropPassenger8A1; 
    public GameObject DropPassenger8A2;
    public GameObject DropPassenger8A3;
    public GameObject DropPassenger8A4;
    public GameObject DropPassenger8A5;

    public GameObject PickPassenger8B1;
    public GameObject PickPassenger8B2;
    public GameObject PickPassenger8B3;

    public GameObject PickPassenger6A1;
    public GameObject PickPassenger6A2;
    public GameObject PickPassenger6A3;
    public GameObject PickPassenger6A4;
    /// <summary>
    /// Hidden in Start; StaticPsngrs3BusStop6ActiveTrue is the method here that shows it.
    /// </summary>
    public GameObject StaticPsngrsActiveBusStop6;

    public GameObject PickPassenger4A1;
    public GameObject PickPassenger4A2;
    public GameObject PickPassenger4A3;
    /// <summary>
    /// Shown 10 s after stage 10 parking; hidden at the start of stage 10 and at stage 11 parking.
    /// </summary>
    public GameObject StaticPsngrsActiveBusStop4;

    public GameObject DropPassenger2A1;
    public GameObject DropPassenger2A2;
    public GameObject DropPassenger2A3;
    /// <summary>
    /// Hidden in Start and shown by BusDeploy once the route ends.
    /// </summary>
    public GameObject GmObjBusPark;
    /// <summary>
    /// Same role as flags 1 and 2, for the tags DoorOpeningCollider3 and DoorOpeningCollider4.
    /// </summary>
    bool BusStandColliderBool3, BusStandColliderBool4;
    public GameObject GOBCanvas;
    public GameObject GOBMapCam;
    /// <summary>
    /// Public static. It is true while driving (Start, Update's driving branch and CloseDoor) and
    /// false while parked or after OpenDoor.
    /// </summary>
    public static bool BoolDashBoardGear;
    /// <summary>
    /// Both are hidden in Start. Pick3PsngrsStop4 is shown on every LastPickPassengerStop6 hit, and
    /// Pick4PsngrsStop6 on every LastPickPassengerStop8 hit.
    /// </summary>
    public GameObject Pick3PsngrsStop4;
    public GameObject Pick4PsngrsStop6;
    /// <summary>
    /// Must carry a UI Button, which is non-interactable while parked and made interactable again
    /// while driving.
    /// </summary>
    public Transform AcceleratorButton;
    /// <summary>
    /// Two rectangles per stage, hidden by GreenRectsFalse; indices 0 to 15 are used, so sixteen
    /// entries are required.
    /// </summary>
    public GameObject[] ArryGobGreenRects;
    public RCCUIController GasInput;
    public RCCCarControllerV2 RccBraking;
    public GameObject GasRcc;
    public RCCCarControllerV2 RccGasInput;
    /// <summary>
    /// Its BoolReverseCamera chooses the rear view in Update and is cleared by MultiCameras.
    /// </summary>
    public GameController GameCtrlr;
    /// <summary>
    /// Guards the air sound so OpenDoor plays it once per parking. CloseDoor and WakeUpRigidBus
    /// rearm it, and Update calls WakeUpRigidBus on every frame while driving.
    /// </summary>
    bool BusAirSoundBool = true;
    bool BoolResetGasInput = true;
    public bool BoolBusAccelerator = true;
    /// <summary>
    /// The reverse camera, back camera and GObjBackMirror are switched as one set, and every switch
    /// first checks all three for null.
    /// </summary>
    public Camera CameraReverseGear;
    public Camera CameraBackView;
    public Camera CameraDriver;
    /// <summary>
    /// True selects the driver camera instead of MainCamera. MultiCameras toggles it, and Update
    /// and the OnTriggerEnter else-branch read it.
    /// </summary>
    bool boolMultiCamera;
    public GameObject GObjBackMirror;
    public GameObject BrakeRcc;
    public GameObject RightRcc, LeftRcc;

    public GameObject GObjPakBus;

    /// <summary>
    /// Writing through this property only stores the flag. The cameras follow on the next Update
    /// frame, and only in its non-reverse branch when the reverse set is assigned.
    /// </summary>
    public bool BoolMultiCamera
    {
        get { return boolMultiCamera; }
        set
        {
            boolMultiCamera = value;
        }
    }

    /// <summary>
    /// Puts the scene into stage 0: every passenger group is stopped or hidden, MainCamera is on
    /// and only ArrayBusStops[0] is shown. Groups behind null checks are optional. PickPassenger31
    /// to 33, DropPassenger51 to 55, Passenger1 to 5, both stop cameras, GreenRects and both object
    /// arrays are dereferenced directly and must be assigned.
    /// </summary>
    void Start()
    {
        if (GObjPakBus != null)
        {
            // Turns the bus controller on at load; GetComponent returns null if PakBus has no
            // RCCCarControllerV2, and this line would then throw.
            GObjPakBus.GetComponent<RCCCarControllerV2>().enabled = true;
        }
        

        if (CameraReverseGear != null && CameraBackView != null && GObjBackMirror != null)
        {
            CameraReverseGear.enabled = false;
            CameraBackView.enabled = false;
            GObjBackMirror.SetActive(false);
        }
        if (CameraDriver != null)
        {
            CameraDriver.enabled = false;
        }

        if (Pick3PsngrsStop4 != null)
        {
            Pick3PsngrsStop4.SetActive(false);
        }
        if (Pick4PsngrsStop6 != null)
        {
            Pick4PsngrsStop6.SetActive(false);
        }

        MissionCompleted = false;
        BoolDashBoardGear = true;
        // Shows the dashboard canvas and map object; Update's driving branch repeats this on every
        // frame.
        MethodDashBoardON();
        BusStandColliderBool3 = false;
        BusStandColliderBool4 = false;
        // The door box collider starts off and is enabled only on full parking. GameObject.Find
        // resolves the path on every call and finds only active objects, so PakBus/BusDoor must be
        // active then.
        GameObject.Find("PakBus/BusDoor").GetComponent<BoxCollider>().enabled = false;
        StaticPassengers5Stop1False();
        if (GmObjBusPark != null)
        {
            GmObjBusPark.SetActive(false);
        }
        // This group and the ones below are reset to stopped, and drop groups also to hidden. Each
        // group is skipped as a whole if any of its members is unassigned.
        if (DropPassenger2A1 != null && DropPassenger2A2 != null && DropPassenger2A3 != null)
        {
            DropPassenger2A1.GetComponent<CharacterMove>().enabled = false;
            DropPassenger2A2.GetComponent<CharacterMove>().enabled = false;
            DropPassenger2A3.GetComponent<CharacterMove>().enabled = false;
            DropPassenger2A1.SetActive(false);
            DropPassenger2A2.SetActive(false);
            DropPassenger2A3.SetActive(false);
        }
        if (StaticPsngrsActiveBusStop4 != null)
        {
            StaticPsngrsActiveBusStop4.SetActive(false);
        }
        if (PickPassenger4A1 != null && PickPassenger4A2 != null && PickPassenger4A3 != null)
        {
            PickPassenger4A1.GetComponent<CharacterMove>().enabled = false;
            PickPassenger4A2.GetComponent<CharacterMove>().enabled = false;
            PickPassenger4A3.GetComponent<CharacterMove>().enabled = false;
        }
        if (StaticPsngrsActiveBusStop6 != null)
        {
            StaticPsngrsActiveBusStop6.SetActive(false);
        }
        if (PickPassenger6A1 != null && PickPassenger6A2 != null && 
            PickPassenger6A3 != null && PickPassenger6A4 != null)
        {
            PickPassenger6A1.GetComponent<CharacterMove>().enabled = false;
            PickPassenger6A2.GetComponent<CharacterMove>().enabled = false;
            PickPassenger6A3.GetComponent<CharacterMove>().enabled = false;
            PickPassenger6A4.GetComponent<CharacterMove>().enabled = false;
        }
        PickPassengers3BusStop8MoveFalse();
        if (DropPassenger8A1 != null && DropPassenger8A2 != null && DropPassenger8A3 != null
            && DropPassenger8A4 != null && DropPassenger8A5 != null)
        {
            DropPassenger8A1.GetComponent<CharacterMove>().enabled = false;
            DropPassenger8A2.GetComponent<CharacterMove>().enabled = false;
            DropPassenger8A3.GetComponent<CharacterMove>().enabled = false;
            DropPassenger8A4.GetComponent<CharacterMove>().enabled = false;
            DropPassenger8A5.GetComponent<CharacterMove>().enabled = false;
                
            DropPassenger8A1.SetActive(false);
            DropPassenger8A2.SetActive(false);
            DropPassenger8A3.SetActive(false);
            DropPassenger8A4.SetActive(false);
            DropPassenger8A5.SetActive(false);
        }
        if (DropPassenger81 != null && DropPassenger82 != null && DropPassenger83 != null)
        {
            DropPassenger81.GetComponent<CharacterMove>().enabled = false;
            DropPassenger82.GetComponent<CharacterMove>().enabled = false;
            DropPassenger83.GetComponent<CharacterMove>().enabled = false;
            DropPassenger81.SetActive(false);
            DropPassenger82.SetActive(false);
            DropPassenger83.SetActive(false);
        }
        if (DropPassenger71 != null && DropPassenger72 != null && DropPassenger73 != null)
        {
            DropPassenger71.GetComponent<CharacterMove>().enabled = false;
            DropPassenger72.GetComponent<CharacterMove>().enabled = false;
            DropPassenger73.GetComponent<CharacterMove>().enabled = false;
            DropPassenger71.SetActive(false);
            DropPassenger72.SetActive(false);
            DropPassenger73.SetActive(false);
        }

        if (PickPassenger71 != null && PickPassenger72 != null && PickPassenger73 != null
            && PickPassenger74 != null && PickPassenger75 != null)
        {
            PickPassenger71.GetComponent<CharacterMove>().enabled = false;
            PickPassenger72.GetComponent<CharacterMove>().enabled = false;
            PickPassenger73.GetComponent<CharacterMove>().enabled = false;
            PickPassenger74.GetComponent<CharacterMove>().enabled = false;
            PickPassenger75.GetComponent<CharacterMove>().enabled = false;
        }

        if (Static3PsngrsBusStop3 != null)
        {
            Static3PsngrsBusStop3.SetActive(false);
        }
        if (Static7PsngrsBusStop7 != null)
        {
            Static7PsngrsBusStop7.SetActive(false);
        }
        // Stage 0, the first stop; the loop below shows ArrayBusStops[0].
        pick = 0;
        
        PickPassenger31.GetComponent<CharacterMove>().enabled = false;
        PickPassenger32.GetComponent<CharacterMove>().enabled = false;
        PickPassenger33.GetComponent<CharacterMove>().enabled = false;
        DropPassenger51.GetComponent<CharacterMove>().enabled = false;
        DropPassenger52.GetComponent<CharacterMove>().enabled = false;
        DropPassenger53.GetComponent<CharacterMove>().enabled = false;
        DropPassenger54.GetComponent<CharacterMove>().enabled = false;
        DropPassenger55.GetComponent<CharacterMove>().enabled = false;

        DropPassenger51.SetActive(false);
        DropPassenger52.SetActive(false);
        DropPassenger53.SetActive(false);
        DropPassenger54.SetActive(false);
        DropPassenger55.SetActive(false);

        nextStopBool = true;
        counter = 0;
        BusStopCamera.enabled = false;
        MainCamera.enabled = true;
        PassengerCounter = 0;
        BusStandColliderBool1 = false;
        BusStandColliderBool2 = false;
        Passenger1.GetComponent<CharacterMove>().enabled = false;
        Passenger2.GetComponent<CharacterMove>().enabled = false;
        Passenger3.GetComponent<CharacterMove>().enabled = false;
        Passenger4.GetComponent<CharacterMove>().enabled = false;
        Passenger5.GetComponent<CharacterMove>().enabled = false;
        // GreenRects is hidden again on every full parking.
        GreenRects.SetActive(true);
        BoolPassengerClone = false;
        BoolPassengerDropClone = false;

        // Hide every stop first so that only the chosen one remains active afterwards; every stage
        // change uses the same hide-all-then-show-one pattern.
        foreach (GameObject BusStopTemp in ArrayBusStops)
        {
            BusStopTemp.SetActive(false);
        }
        ArrayBusStops[pick].SetActive(true);

        foreach (GameObject DropPassengersTemp in ArrayDrpngPsngrsIndividual)
        {
            DropPassengersTemp.SetActive(false);
        }
    }

    /// <summary>
    /// Works in two phases on every frame: the parking check chooses between driving and parked
    /// state, then counter drives the animators. While any flag is false the driving branch forces
    /// counter to 2, so the doors stay open only while the bus stays on all four markers.
    /// </summary>
    void Update()
    {
        if (BusStandColliderBool1 == false || BusStandColliderBool2 == false ||
        BusStandColliderBool3 == false || BusStandColliderBool4 == false)
        {
            // GameCtrlr.BoolReverseCamera selects the rear view. If any of the three reverse
            // objects is unassigned, neither branch changes cameras.
            if (GameCtrlr.BoolReverseCamera == true)
            {
                if (CameraReverseGear != null && CameraBackView != null && GObjBackMirror != null)
                {
                    MainCamera.enabled = false;
                    CameraReverseGear.enabled = true;
                    CameraBackView.enabled = true;
                    GObjBackMirror.SetActive(true);
                    if (CameraDriver != null)
                    {
                        CameraDriver.enabled = false;
                    }
                }
            }
            else
            {
                // When boolMultiCamera is true the driver view owns the screen, so this branch
                // switches back to it rather than to MainCamera.
                if (CameraReverseGear != null && CameraBackView != null && GObjBackMirror != null)
                {
                    MainCamera.enabled = boolMultiCamera == false;
                    CameraReverseGear.enabled = false;
                    CameraBackView.enabled = false;
                    GObjBackMirror.SetActive(false);
                    if (CameraDriver != null)
                    {
                        CameraDriver.enabled = boolMultiCamera;
                    }
                }
            }
            // Stops any air sound still playing. This line and the ones below run on every driving
            // frame, not only once on departure.
            GetComponent<AudioSource>().Stop();
            counter = 2;
            BoolDashBoardGear = true;
            MethodDashBoardON();
            // Re-enables the accelerator button on every frame; the Rigidbody is made
            // non-kinematic in CloseDoor, not here.
            WakeUpRigidBus();
        }
        else if (BusStandColliderBool1 == true && BusStandColliderBool2 == true &&
        BusStandColliderBool3 == true && BusStandColliderBool4 == true)
        {
            // Parked: SleepRigidBus freezes the bus and releases every on-screen pedal and
            // steering button, so no control stays pressed while the doors are open.
            SleepRigidBus();
            BoolDashBoardGear = false;
            MethodDashBoardOff();
        }
        // counter 1 opens all four door animators and lowers the body. The bools are rewritten on
        // every frame for as long as counter keeps its value.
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

        // counter 2 mirrors the block above, closing the doors and raising the body.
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
    /// Handles two kinds of trigger on entry. The four DoorOpeningCollider tags set the parking
    /// flags, and once all four are set, pick decides which passenger group starts and OpenDoor is
    /// scheduled. The stage tags further down move pick one step, show the next stop and schedule
    /// the delayed group swaps and CloseDoor.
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
            CancelInvoke("CloseDoor");
        }

        // Runs for any trigger entered while all four flags are set. The stage blocks inside test
        // the tag again, so only a marker entry starts passengers, but the Passenger1-5 walkers,
        // the camera swap and the clone flags at the end react to any trigger.
        if (BusStandColliderBool1 == true && BusStandColliderBool2 == true &&
        BusStandColliderBool3 == true && BusStandColliderBool4 == true)
        {
            // Door collider on for the stay; DoorBoxColliderFalse turns it off a few seconds after
            // the next stage trigger.
            GameObject.Find("PakBus/BusDoor").GetComponent<BoxCollider>().enabled = true;
                    
            // Final stage: completion is flagged, and the pick != 12 test further down keeps the
            // doors shut.
            if (pick == 12)
            {
                MissionCompleted = true;
            }
        
            if ((other.gameObject.tag == "DoorOpeningCollider" ||
                other.gameObject.tag == "DoorOpeningCollider2" ||
                other.gameObject.tag == "DoorOpeningCollider3" ||
                other.gameObject.tag == "DoorOpeningCollider4"))
            {
                // Stage 11: both calls hide StaticPsngrsActiveBusStop4, then the three 2A drop
                // passengers are shown and started.
                if (pick == 11)
                {
                    Static4FalseOnLastPickOfStop6();
                    StaticPsngrs2BusStop2ActiveFalse();
                    DropPassengers3BusStop2True();
                }
            }

            if ((other.gameObject.tag == "DoorOpeningCollider" ||
                other.gameObject.tag == "DoorOpeningCollider2" ||
                other.gameObject.tag == "DoorOpeningCollider3" ||
                other.gameObject.tag == "DoorOpeningCollider4"))
            {
                // Stage 10 starts the three 4A pickers and, 10 seconds later, shows
                // StaticPsngrsActiveBusStop4 at the same stop.
                if (pick == 10)
                {
                    PickPassengers3BusStop4MoveTrue();
                    Invoke("StaticPsngrs4BusStop4ActiveTrue", 10);
                }
            }

            if ((other.gameObject.tag == "DoorOpeningCollider" ||
                other.gameObject.tag == "DoorOpeningCollider2" ||
                other.gameObject.tag == "DoorOpeningCollider3" ||
                other.gameObject.tag == "DoorOpeningCollider4"))
            {
                // Stage 9 enables Animator and CharacterMove on the four 6A pickers.
                if (pick == 9)
                {
                    PickPassengers3BusStop6MoveTrue();
                }
            }

            if ((other.gameObject.tag == "DoorOpeningCollider" ||
                other.gameObject.tag == "DoorOpeningCollider2" ||
                other.gameObject.tag == "DoorOpeningCollider3" ||
                other.gameObject.tag == "DoorOpeningCollider4"))
            {
                // Stage 7 shows and starts both stop-8 drop groups (81-83 and 8A1-8A5) and the
                // three 8B pickers, and hides the static groups shown at stages 4 and 7.
                if (pick == 7)
                {
                    Drop3BusStop8();
                    Drop5BusStop8();
                    if (PickPassenger8B1 != null && PickPassenger8B2 != null && PickPassenger8B3 != null)
                    {
                        PickPassenger8B1.GetComponent<Animator>().enabled = true;
                        PickPassenger8B2.GetComponent<Animator>().enabled = true;
                        PickPassenger8B3.GetComponent<Animator>().enabled = true;
                        PickPassenger8B1.GetComponent<CharacterMove>().enabled = true;
                        PickPassenger8B2.GetComponent<CharacterMove>().enabled = true;
                        PickPassenger8B3.GetComponent<CharacterMove>().enabled = true;
                    }
                    if (Static3PsngrsBusStop3 != null)
                    {
                        Static3PsngrsBusStop3.SetActive(false);
                    }
                    if (Static7PsngrsBusStop7 != null)
                    {
                        Static7PsngrsBusStop7.SetActive(false);
                    }
                }
            }

            if ((other.gameObject.tag == "DoorOpeningCollider" ||
                other.gameObject.tag == "DoorOpeningCollider2" ||
                other.gameObject.tag == "DoorOpeningCollider3" ||
                other.gameObject.tag == "DoorOpeningCollider4"))
            {
                // Stage 6 starts the five 71-75 pickers. The 71-73 drop passengers are shown only
                // when all five pickers are assigned too, because their check is nested inside.
                if (pick == 6)
                {
                    if (PickPassenger71 != null && PickPassenger72 != null && PickPassenger73 != null
                   && PickPassenger74 != null && PickPassenger75 != null)
                    {
                        PickPassenger71.GetComponent<Animator>().enabled = true;
                        PickPassenger72.GetComponent<Animator>().enabled = true;
                        PickPassenger73.GetComponent<Animator>().enabled = true;
                        PickPassenger74.GetComponent<Animator>().enabled = true;
                        PickPassenger75.GetComponent<Animator>().enabled = true;
                        PickPassenger71.GetComponent<CharacterMove>().enabled = true;
                        PickPassenger72.GetComponent<CharacterMove>().enabled = true;
                        PickPassenger73.GetComponent<CharacterMove>().enabled = true;
                        PickPassenger74.GetComponent<CharacterMove>().enabled = true;
                        PickPassenger75.GetComponent<CharacterMove>().enabled = true;
                        if (DropPassenger71 != null && DropPassenger72 != null && DropPassenger73 != null)
                        {
                            DropPassenger71.SetActive(true);
                            DropPassenger72.SetActive(true);
                            DropPassenger73.SetActive(true);
                            DropPassenger71.GetComponent<CharacterMove>().enabled = true;
                            DropPassenger72.GetComponent<CharacterMove>().enabled = true;
                            DropPassenger73.GetComponent<CharacterMove>().enabled = true;
                        }
                    }
                }
            }
        if ((other.gameObject.tag == "DoorOpeningCollider" ||
            other.gameObject.tag == "DoorOpeningCollider2" ||
            other.gameObject.tag == "DoorOpeningCollider3" ||
            other.gameObject.tag == "DoorOpeningCollider4"))
        {
            // Stage 4 hides StaticPassengersStop1 through Static5PsngrsAtBusStop5False, then shows
            // and starts the five 51-55 drop passengers.
            if (pick == 4)
            {
                if (DropPassenger51 != null && DropPassenger52 != null && DropPassenger53 != null
                    && DropPassenger54 != null && DropPassenger55 != null)
                {
                    Static5PsngrsAtBusStop5False();
                    DropPassenger51.SetActive(true);
                    DropPassenger52.SetActive(true);
                    DropPassenger53.SetActive(true);
                    DropPassenger54.SetActive(true);
                    DropPassenger55.SetActive(true);
                    DropPassenger51.GetComponent<CharacterMove>().enabled = true;
                    DropPassenger52.GetComponent<CharacterMove>().enabled = true;
                    DropPassenger53.GetComponent<CharacterMove>().enabled = true;
                    DropPassenger54.GetComponent<CharacterMove>().enabled = true;
                    DropPassenger55.GetComponent<CharacterMove>().enabled = true;
                }
            }
        }
        if ((other.gameObject.tag == "DoorOpeningCollider" ||
            other.gameObject.tag == "DoorOpeningCollider2" ||
            other.gameObject.tag == "DoorOpeningCollider3" ||
            other.gameObject.tag == "DoorOpeningCollider4"))
        {
            // Stage 2 starts the three 31-33 pickers.
            if (pick == 2)
            {
                if (PickPassenger31 != null && PickPassenger32 != null && PickPassenger33 != null)
                {
                    PickPassenger31.GetComponent<Animator>().enabled = true;
                    PickPassenger32.GetComponent<Animator>().enabled = true;
                    PickPassenger33.GetComponent<Animator>().enabled = true;
                    PickPassenger31.GetComponent<CharacterMove>().enabled = true;
                    PickPassenger32.GetComponent<CharacterMove>().enabled = true;
                    PickPassenger33.GetComponent<CharacterMove>().enabled = true;
                }
            }
        }

        // The first-stop walkers are re-enabled on every full parking; they stop again on a
        // partial entry and when all four markers are left.
        if (Passenger1 != null)
        {
            Passenger1.GetComponent<CharacterMove>().enabled = true;
        }
        if (Passenger2 != null)
        {
            Passenger2.GetComponent<CharacterMove>().enabled = true;
        }
        if (Passenger3 != null)
        {
            Passenger3.GetComponent<CharacterMove>().enabled = true;
        }
        if (Passenger4 != null)
        {
            Passenger4.GetComponent<CharacterMove>().enabled = true;
        }
        if (Passenger5 != null)
        {
            Passenger5.GetComponent<CharacterMove>().enabled = true;
        }

        // Hides the marker pair for the current pick before any stage trigger changes it.
        if ((other.gameObject.tag == "DoorOpeningCollider" ||
            other.gameObject.tag == "DoorOpeningCollider2" ||
            other.gameObject.tag == "DoorOpeningCollider3" ||
            other.gameObject.tag == "DoorOpeningCollider4"))
        {
            GreenRectsFalse();
        }
        // OpenDoor runs half a second after the fourth marker is reached. At pick 12 it is not
        // scheduled, so the doors stay closed while MissionCompleted is raised.
        if (pick != 12)
        {
            if ((other.gameObject.tag == "DoorOpeningCollider" ||
                other.gameObject.tag == "DoorOpeningCollider2" ||
                other.gameObject.tag == "DoorOpeningCollider3" ||
                other.gameObject.tag == "DoorOpeningCollider4"))
            {
                Invoke("OpenDoor", 0.5f);
            }
        }
        
        // Switches to the stop camera; CloseDoor hands the view back to MainCamera three seconds
        // after it runs.
        MainCamera.enabled = false;
        BusStopCamera.enabled = true;
        GreenRects.SetActive(false);
        BoolPassengerClone = true;
        BoolPassengerDropClone = true;

        }
        else
        {
            // Not fully parked, which includes the entries of the first three markers: stop the
            // first-stop walkers, keep the doors closed, restore MainCamera unless the driver view
            // is selected, and lower the clone flags.
            if (Passenger1 != null)
            {
                Passenger1.GetComponent<CharacterMove>().enabled = false;
            }
            if (Passenger2 != null)
            {
                Passenger2.GetComponent<CharacterMove>().enabled = false;
            }
            if (Passenger3 != null)
            {
                Passenger3.GetComponent<CharacterMove>().enabled = false;
            }
            if (Passenger4 != null)
            {
                Passenger4.GetComponent<CharacterMove>().enabled = false;
            }
            if (Passenger5 != null)
            {
                Passenger5.GetComponent<CharacterMove>().enabled = false;
            }
            counter = 2;
            MainCamera.enabled = boolMultiCamera == false;
            BusStopCamera.enabled = false;
            BoolPassengerClone = false;
            BoolPassengerDropClone = false;
        }

        // LastPassengerPickStop1 ends stage 0. The five first-stop walkers are stopped and hidden
        // after 1 s, the static group is shown, and pick moves from 0 to 2. The stage handlers
        // below share this shape: wake the bus, schedule DoorBoxColliderFalse and CloseDoor, step
        // pick, then hide all stops and show the new one.
        if (other.gameObject.tag == "LastPassengerPickStop1")
        {
            WakeUpRigidBus();
            Invoke("DoorBoxColliderFalse", 3);
            Invoke("PickPassengers5BusStop1False", 1);
            Invoke("StaticPassengers5Stop1True", 1);
            // Stops the 31-33 pickers so they wait until stage 2 parking enables them.
            BusStop3PickPsngrFalse();
            if (pick == 0)
            {
                pick = 2;
            }
            Invoke("CloseDoor", 1);
            if (pick == 2)
            {
                foreach (GameObject BusStopTemp in ArrayBusStops)
                {
                    BusStopTemp.SetActive(false);
                }
                ArrayBusStops[pick].SetActive(true);
            }
        }
        // LastPassengerStop3 ends stage 2 and shows stop entry 4. The 51-55 drop group is reset
        // here, and 3 s later the 31-33 pickers are hidden and Static3PsngrsBusStop3 is shown in
        // their place.
        if (other.gameObject.tag == "LastPassengerStop3")
        {
            WakeUpRigidBus();
            Invoke("DoorBoxColliderFalse", 3);
            // A zero-delay Invoke still runs after this handler returns rather than inline.
            Invoke("StaticPassengers5Stop1True", 0);
            if (pick == 2)
            {
                pick = 4;
            }
            Debug.Log(pick);
            Invoke("CloseDoor", 1);
            if (pick == 4)
            {
                foreach (GameObject BusStopTemp in ArrayBusStops)
                {
                    BusStopTemp.SetActive(false);
                }
                ArrayBusStops[pick].SetActive(true);
                DropPassengers5BusStop5False();
                Invoke("BusStop3PickPassengersFalse", 3);
                Invoke("Static3PassengersBusStop3", 3);
            }
        }

        // LastPassengerStop7 ends stage 6 and shows stop entry 7. The stop-8 groups are reset to
        // stopped and hidden at once, and 3 s later the 71-75 pickers are hidden and
        // Static7PsngrsBusStop7 is shown.
        if (other.gameObject.tag == "LastPassengerStop7")
        {
            WakeUpRigidBus();
            Invoke("DoorBoxColliderFalse", 3);
            if (pick == 6)
            {
                pick = 7;
            }
            Debug.Log(pick);
            Invoke("CloseDoor", 1);
            if (pick == 7)
            {
                foreach (GameObject BusStopTemp in ArrayBusStops)
                {
                    BusStopTemp.SetActive(false);
                }
                ArrayBusStops[pick].SetActive(true);
                Invoke("BusStop7PickPassengersFalse", 3);
                Invoke("Static7PassengersBusStop7", 3);
                DropAndPickPassengersBusStop8();
            }
        }
        // LastPickPassengerStop8 mainly ends stage 7 (pick 7 to 9, stop entry 5) but also carries
        // the steps from 6, 2 and 0. Pick4PsngrsStop6 is shown on every hit, whatever the stage.
        if (other.gameObject.tag == "LastPickPassengerStop8")
        {
            WakeUpRigidBus();
            if (Pick4PsngrsStop6 != null)
            {
                Pick4PsngrsStop6.SetActive(true);
            }            
            Invoke("DoorBoxColliderFalse", 3);
            // The checks run from high to low so only one step happens: pick 7 becomes 9, and the
            // later tests for 6, 2 and 0 no longer match. Tested from low to high, pick 0 would
            // pass 0 to 2 and then 2 to 4 in a single call.
            if (pick == 7)
            {
                pick = 9;
            }
            if (pick == 6)
            {
                pick = 7;
            }
            if (pick == 2)
            {
                pick = 4;
            }
            if (pick == 0)
            {
                pick = 2;
            }
            Debug.Log(pick);
            Invoke("CloseDoor", 1);
            // Stage 9 shows ArrayBusStops[5] and stops the 6A pickers through Pick3BusStop6; 4 s
            // later it hides the 8B pickers and shows Static3PsngrsBusStop3.
            if (pick == 9)
            {
                foreach (GameObject BusStopTemp in ArrayBusStops)
                {
                    BusStopTemp.SetActive(false);
                }
                ArrayBusStops[5].SetActive(true);
                Pick3BusStop6();
                Invoke("PickPassengers3BusStop8ActiveFalse", 4);
                Invoke("Static3PassengersBusStop3", 4);
            }
            if (pick == 2)
            {
                foreach (GameObject BusStopTemp in ArrayBusStops)
                {
                    BusStopTemp.SetActive(false);
                }
                ArrayBusStops[pick].SetActive(true);
            }
            if (pick == 4)
            {
                foreach (GameObject BusStopTemp in ArrayBusStops)
                {
                    BusStopTemp.SetActive(false);
                }
                ArrayBusStops[pick].SetActive(true);
                Invoke("BusStop3PickPassengersFalse", 3);
                Invoke("Static3PassengersBusStop3", 3);
            }
            if (pick == 7)
            {
                foreach (GameObject BusStopTemp in ArrayBusStops)
                {
                    BusStopTemp.SetActive(false);
                }
                ArrayBusStops[pick].SetActive(true);
                Invoke("BusStop7PickPassengersFalse", 3);
                Invoke("Static7PassengersBusStop7", 3);
            }
        }
        // LastPickPassengerStop6 ends stage 9 (pick 9 to 10, stop entry 3) and also steps 7 to 9;
        // Pick3PsngrsStop4 is shown on every hit.
        if (other.gameObject.tag == "LastPickPassengerStop6")
        {
            WakeUpRigidBus();
            if (Pick3PsngrsStop4 != null)
            {
                Pick3PsngrsStop4.SetActive(true);
            }
            Invoke("DoorBoxColliderFalse", 3);
            if (pick == 9)
            {
                pick = 10;
            }
            if (pick == 7)
            {
                pick = 9;
            }
            Debug.Log(pick);
            Invoke("CloseDoor", 1);
            // Stage 10 shows entry 3, hides StaticPsngrsActiveBusStop4 and stops the 4A pickers,
            // then hides the 6A pickers 3 s later.
            if (pick == 10)
            {
                foreach (GameObject BusStopTemp in ArrayBusStops)
                {
                    BusStopTemp.SetActive(false);
                }
                ArrayBusStops[3].SetActive(true);
                Static4FalseOnLastPickOfStop6();
                Pick4BusStop4();
                Invoke("PickPassengers3BusStop6ActiveFalse", 3);
            }
            if (pick == 9)
            {
                foreach (GameObject BusStopTemp in ArrayBusStops)
                {
                    BusStopTemp.SetActive(false);
                }
                ArrayBusStops[5].SetActive(true);
                Invoke("PickPassengers3BusStop8ActiveFalse", 4);
                Invoke("Static3PassengersBusStop3", 4);
            }
            if (pick == 2)
            {
                foreach (GameObject BusStopTemp in ArrayBusStops)
                {
                    BusStopTemp.SetActive(false);
                }
                ArrayBusStops[pick].SetActive(true);
            }
            if (pick == 4)
            {
                foreach (GameObject BusStopTemp in ArrayBusStops)
                {
                    BusStopTemp.SetActive(false);
                }
                ArrayBusStops[pick].SetActive(true);
                Invoke("BusStop3PickPassengersFalse", 3);
                Invoke("Static3PassengersBusStop3", 3);
            }
            if (pick == 7)
            {
                foreach (GameObject BusStopTemp in ArrayBusStops)
                {
                    BusStopTemp.SetActive(false);
                }
                ArrayBusStops[pick].SetActive(true);
                Invoke("BusStop7PickPassengersFalse", 3);
                Invoke("Static7PassengersBusStop7", 3);
            }
        }

        // LastPickPassengerStop4 ends stage 10 (pick 10 to 11, stop entry 1) and carries every
        // earlier step in the same high-to-low order.
        if (other.gameObject.tag == "LastPickPassengerStop4")
        {
            WakeUpRigidBus();
            Invoke("DoorBoxColliderFalse", 3);
            if (pick == 10)
            {
                pick = 11;
            }
            if (pick == 9)
            {
                pick = 10;
            }
            if (pick == 7)
            {
                pick = 9;
            }
            if (pick == 6)
            {
                pick = 7;
            }
            if (pick == 2)
            {
                pick = 4;
            }
            if (pick == 0)
            {
                pick = 2;
            }
            Debug.Log(pick);
            Invoke("CloseDoor", 1);
            // Stage 11 shows entry 1 and resets the 2A drop group to stopped and hidden; the 4A
            // pickers are hidden 2 s later.
            if (pick == 11)
            {
                foreach (GameObject BusStopTemp in ArrayBusStops)
                {
                    BusStopTemp.SetActive(false);
                }
                ArrayBusStops[1].SetActive(true);
                Invoke("PickPassengers3BusStop4ActiveFalse", 2);
                DropPassengers3BusStop2();
            }
            if (pick == 10)
            {
                foreach (GameObject BusStopTemp in ArrayBusStops)
                {
                    BusStopTemp.SetActive(false);
                }
                ArrayBusStops[3].SetActive(true);
            }
            if (pick == 9)
            {
                foreach (GameObject BusStopTemp in ArrayBusStops)
                {
                    BusStopTemp.SetActive(false);
                }
                ArrayBusStops[5].SetActive(true);
                Invoke("PickPassengers3BusStop8ActiveFalse", 4);
                Invoke("Static3PassengersBusStop3", 4);
            }
            if (pick == 2)
            {
                foreach (GameObject BusStopTemp in ArrayBusStops)
                {
                    BusStopTemp.SetActive(false);
                }
                ArrayBusStops[pick].SetActive(true);
            }
            if (pick == 4)
            {
                foreach (GameObject BusStopTemp in ArrayBusStops)
                {
                    BusStopTemp.SetActive(false);
                }
                ArrayBusStops[pick].SetActive(true);
                Invoke("BusStop3PickPassengersFalse", 3);
                Invoke("Static3PassengersBusStop3", 3);
            }
            if (pick == 7)
            {
                foreach (GameObject BusStopTemp in ArrayBusStops)
                {
                    BusStopTemp.SetActive(false);
                }
                ArrayBusStops[pick].SetActive(true);
                Invoke("BusStop7PickPassengersFalse", 3);
                Invoke("Static7PassengersBusStop7", 3);
            }
        }
    }
    /// <summary>
    /// Mirrors the flag setting of OnTriggerEnter. Once all four flags are clear, whether the
    /// markers were left or CloseDoor already cleared them, the first-stop walkers stop and
    /// CloseDoor is scheduled, and a marker entry within that second cancels it. The stage steps
    /// for stops 5 and 2 run here, on leaving their triggers.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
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
        if (BusStandColliderBool1 == false && BusStandColliderBool2 == false
        && BusStandColliderBool3 == false && BusStandColliderBool4 == false)
        {
            if (Passenger1 != null)
            {
                Passenger1.GetComponent<CharacterMove>().enabled = false;
            }
            if (Passenger2 != null)
            {
                Passenger2.GetComponent<CharacterMove>().enabled = false;
            }
            if (Passenger3 != null)
            {
                Passenger3.GetComponent<CharacterMove>().enabled = false;
            }
            if (Passenger4 != null)
            {
                Passenger4.GetComponent<CharacterMove>().enabled = false;
            }
            if (Passenger5 != null)
            {
                Passenger5.GetComponent<CharacterMove>().enabled = false;
            }
            Invoke("CloseDoor", 1);
            BoolPassengerClone = false;
            BoolPassengerDropClone = false;
        }
        // LastDropPassengerStop5 ends stage 4 as the bus leaves: pick 4 to 6, stop entry 6 shown,
        // the 71-75 pickers stopped and the 71-73 drop group hidden. These eight fields are
        // dereferenced without null checks, and the door collider goes off after 8 s here rather
        // than 3 s.
        if (other.gameObject.tag == "LastDropPassengerStop5")
        {
            WakeUpRigidBus();
            PickPassenger71.GetComponent<CharacterMove>().enabled = false;
            PickPassenger72.GetComponent<CharacterMove>().enabled = false;
            PickPassenger73.GetComponent<CharacterMove>().enabled = false;
            PickPassenger74.GetComponent<CharacterMove>().enabled = false;
            PickPassenger75.GetComponent<CharacterMove>().enabled = false;

            DropPassenger71.SetActive(false);
            DropPassenger72.SetActive(false);
            DropPassenger73.SetActive(false);
            Invoke("DoorBoxColliderFalse", 8);
            if (pick == 4)
            {
                pick = 6;
            }
            if (pick == 6)
            {
                foreach (GameObject BusStopTemp in ArrayBusStops)
                {
                    BusStopTemp.SetActive(false);
                }
                ArrayBusStops[pick].SetActive(true);
            }
            Invoke("CloseDoor", 1);
        }
        // LastDropPassengerStop2 ends stage 11 as the bus leaves: pick moves from 11 to 12, and 4
        // s later BusDeploy hides every stop and shows the park object. No stop entry is shown for
        // pick 12.
        if (other.gameObject.tag == "LastDropPassengerStop2")
        {
            WakeUpRigidBus();
            Invoke("DoorBoxColliderFalse", 3);

            // Same high-to-low stepping as the entry handlers: pick 11 becomes 12, and the test
            // for 10 then fails.
            if (pick == 11)
            {
                pick = 12;
            }
            if (pick == 10)
            {
                pick = 11;
            }
            if (pick == 9)
            {
                pick = 10;
            }
            if (pick == 7)
            {
                pick = 9;
            }
            if (pick == 6)
            {
                pick = 7;
            }
            if(pick == 2)
            {
                pick = 4;
            }
            if (pick == 0)
            {
                pick = 2;
            }
            Debug.Log(pick);
            Invoke("CloseDoor", 1);

            if (pick == 12)
            {
                Invoke("BusDeploy", 4);
            }
            
            if (pick == 11)
            {
                foreach (GameObject BusStopTemp in ArrayBusStops)
                {
                    BusStopTemp.SetActive(false);
                }
                ArrayBusStops[1].SetActive(true);
            }
            if (pick == 10)
            {
                foreach (GameObject BusStopTemp in ArrayBusStops)
                {
                    BusStopTemp.SetActive(false);
                }
                ArrayBusStops[3].SetActive(true);
            }
            if (pick == 9)
            {
                foreach (GameObject BusStopTemp in ArrayBusStops)
                {
                    BusStopTemp.SetActive(false);
                }
                ArrayBusStops[5].SetActive(true);
                Invoke("PickPassengers3BusStop8ActiveFalse", 4);
                Invoke("Static3PassengersBusStop3", 4);
            }
            if (pick == 2)
            {
                foreach (GameObject BusStopTemp in ArrayBusStops)
                {
                    BusStopTemp.SetActive(false);
                }
                ArrayBusStops[pick].SetActive(true);
            }
            if (pick == 4)
            {
                foreach (GameObject BusStopTemp in ArrayBusStops)
                {
                    BusStopTemp.SetActive(false);
                }
                ArrayBusStops[pick].SetActive(true);
                Invoke("BusStop3PickPassengersFalse", 3);
                Invoke("Static3PassengersBusStop3", 3);
            }
            if (pick == 7)
            {
                foreach (GameObject BusStopTemp in ArrayBusStops)
                {
                    BusStopTemp.SetActive(false);
                }
                ArrayBusStops[pick].SetActive(true);
                Invoke("BusStop7PickPassengersFalse", 3);
                Invoke("Static7PassengersBusStop7", 3);
            }
        }

    }
    /// <summary>
    /// Hides the two rectangles for the current stage, at indices 2k and 2k+1, where k is the
    /// stage's position in 0, 2, 4, 6, 7, 9, 10, 11. For pick 9, k is 5, so entries 10 and 11 are
    /// hidden; pick 12 hides nothing.
    /// </summary>
    void GreenRectsFalse()
    {
        Debug.Log(pick);
        if (pick == 0)
        {
            ArryGobGreenRects[0].SetActive(false);
            ArryGobGreenRects[1].SetActive(false);
        }
        else if (pick == 2)
        {
            ArryGobGreenRects[2].SetActive(false);
            ArryGobGreenRects[3].SetActive(false);
        }
        else if (pick == 4)
        {
            ArryGobGreenRects[4].SetActive(false);
            ArryGobGreenRects[5].SetActive(false);
        }
        else if (pick == 6)
        {
            ArryGobGreenRects[6].SetActive(false);
            ArryGobGreenRects[7].SetActive(false);
        }
        else if (pick == 7)
        {
            ArryGobGreenRects[8].SetActive(false);
            ArryGobGreenRects[9].SetActive(false);
        }
        else if (pick == 9)
        {
            ArryGobGreenRects[10].SetActive(false);
            ArryGobGreenRects[11].SetActive(false);
        }
        else if (pick == 10)
        {
            ArryGobGreenRects[12].SetActive(false);
            ArryGobGreenRects[13].SetActive(false);
        }
        else if (pick == 11)
        {
            ArryGobGreenRects[14].SetActive(false);
            ArryGobGreenRects[15].SetActive(false);
        }
    }
    /// <summary>
    /// Invoked after full parking. It lowers the dashboard flag, plays the air sound once per
    /// parking and sets counter to 1, so Update writes the open bools from the next frame.
    /// </summary>
    void OpenDoor()
    {
        Debug.Log("Open Door");
        BoolDashBoardGear = false;
        if (BusAirSoundBool == true)
        {
            
            GetComponent<AudioSource>().PlayOneShot(BusAirSound, 1);
            BusAirSoundBool = false;
        }
        counter = 1;
    }

    /// <summary>
    /// Clearing all four flags makes the next Update take the driving branch, which keeps the
    /// doors closed; the bus is released here and frozen again only after all four triggers are
    /// re-entered.
    /// </summary>
    void CloseDoor()
    {        
        BoolDashBoardGear = true;
        BusAirSoundBool = true;
        WakeUpRigidBus();
        GetComponent<AudioSource>().Stop();
        counter = 2;
        // Three seconds later MainCamera comes back on. Update may switch it off again on the next
        // frame if the driver view is selected and the reverse set is assigned.
        Invoke("CamerasActiveDeactive", 3);
        BusStandColliderBool1 = false;
        BusStandColliderBool2 = false;
        BusStandColliderBool3 = false;
        BusStandColliderBool4 = false;
        // Releases the Rigidbody on this GameObject, while SleepRigidBus freezes the one on
        // MyRigidBusForHandBrake; the bus moves again only if both are the same body.
        gameObject.GetComponent<Rigidbody>().isKinematic = false;
    }

    /// <summary>
    /// Invoked 3 s after CloseDoor to give the screen back to MainCamera from the stop camera.
    /// </summary>
    void CamerasActiveDeactive()
    {
        MainCamera.enabled = true;
        BusStopCamera.enabled = false;
    }
    /// <summary>
    /// Parked state, called on every frame while all four flags are set. It makes
    /// MyRigidBusForHandBrake kinematic, clears the pressing flag on all four RCCUIController
    /// buttons and disables the accelerator. BrakeRcc, GasRcc, RightRcc, LeftRcc and
    /// AcceleratorButton must all be assigned.
    /// </summary>
    void SleepRigidBus()
    {
        nextStopBool = true;
        MyRigidBusForHandBrake.GetComponent<Rigidbody>().isKinematic = true;
        BrakeRcc.GetComponent<RCCUIController>().pressing = false;
        GasRcc.GetComponent<RCCUIController>().pressing = false;
        RightRcc.GetComponent<RCCUIController>().pressing = false;
        LeftRcc.GetComponent<RCCUIController>().pressing = false;
        if (AcceleratorButton.GetComponent<Button>().IsInteractable())
        {
            AcceleratorButton.GetComponent<Button>().interactable = false;
        }
    }
    /// <summary>
    /// Undoes only the accelerator part of SleepRigidBus and rearms the air sound; isKinematic is
    /// left unchanged.
    /// </summary>
    void WakeUpRigidBus()
    {
        BusAirSoundBool = true;
        if (!AcceleratorButton.GetComponent<Button>().IsInteractable())
        {
            AcceleratorButton.GetComponent<Button>().interactable = true;
        }
        
    }
    /// <summary>
    /// Deactivates the 31-33 pickers, invoked 3 s after stage 4 begins and paired with
    /// Static3PassengersBusStop3.
    /// </summary>
    void BusStop3PickPassengersFalse()
    {
        if (PickPassenger31 != null && PickPassenger32 != null && PickPassenger33 != null)
        {
            PickPassenger31.SetActive(false);
            PickPassenger32.SetActive(false);
            PickPassenger33.SetActive(false);
        }            
    }
    /// <summary>
    /// Shows Static3PsngrsBusStop3; invoked 3 s into stage 4 and 4 s into stage 9.
    /// </summary>
    void Static3PassengersBusStop3()
    {
        if (Static3PsngrsBusStop3 != null)
        {
            Static3PsngrsBusStop3.SetActive(true);
        }            
    }
    /// <summary>
    /// Deactivates the five 71-75 pickers, invoked 3 s after stage 7 begins.
    /// </summary>
    void BusStop7PickPassengersFalse()
    {
        if (PickPassenger71 != null && PickPassenger72 != null 
            && PickPassenger73 != null && PickPassenger74 != null
            && PickPassenger75 != null)
        {
            PickPassenger71.SetActive(false);
            PickPassenger72.SetActive(false);
            PickPassenger73.SetActive(false);
            PickPassenger74.SetActive(false);
            PickPassenger75.SetActive(false);
        }
    }
    /// <summary>
    /// Shows Static7PsngrsBusStop7, paired with the call above.
    /// </summary>
    void Static7PassengersBusStop7()
    {
        if (Static7PsngrsBusStop7 != null)
        {
            Static7PsngrsBusStop7.SetActive(true);
        }
    }
    /// <summary>
    /// Hides Static7PsngrsBusStop7, the object that Static7PassengersBusStop7 shows.
    /// </summary>
    void Static5PassengersBusStop8False()
    {
        if (Static7PsngrsBusStop7 != null)
        {
            Static7PsngrsBusStop7.SetActive(false);
        }
    }
    /// <summary>
    /// Pass-through to the StaticPassengersStop1 hide method; used at stage 4 parking.
    /// </summary>
    void Static5PsngrsAtBusStop5False()
    {
        StaticPassengers5Stop1False();
    }
    /// <summary>
    /// Pass-through to the StaticPassengersStop1 show method.
    /// </summary>
    void Static5PsngrsAtBusStop7True()
    {
        StaticPassengers5Stop1True();
    }
    /// <summary>
    /// Shows and starts the five 8A drop passengers, the same steps as Drop5BusStop8.
    /// </summary>
    void DropPassengers5BusStop8ActiveLately()
    {
        if (DropPassenger8A1 != null && DropPassenger8A2 != null && DropPassenger8A3 != null
            && DropPassenger8A4 != null && DropPassenger8A5 != null)
        {
            DropPassenger8A1.SetActive(true);
            DropPassenger8A2.SetActive(true);
            DropPassenger8A3.SetActive(true);
            DropPassenger8A4.SetActive(true);
            DropPassenger8A5.SetActive(true);
            DropPassenger8A1.GetComponent<CharacterMove>().enabled = true;
            DropPassenger8A2.GetComponent<CharacterMove>().enabled = true;
            DropPassenger8A3.GetComponent<CharacterMove>().enabled = true;
            DropPassenger8A4.GetComponent<CharacterMove>().enabled = true;
            DropPassenger8A5.GetComponent<CharacterMove>().enabled = true;
        }
    }
    /// <summary>
    /// Stops the three 8B pickers in place but leaves them active; Start calls it so they wait for
    /// stage 7.
    /// </summary>
    void PickPassengers3BusStop8MoveFalse()
    {
        if (PickPassenger8B1 != null && PickPassenger8B2 != null && PickPassenger8B3 != null)
        {
            PickPassenger8B1.GetComponent<CharacterMove>().enabled = false;
            PickPassenger8B2.GetComponent<CharacterMove>().enabled = false;
            PickPassenger8B3.GetComponent<CharacterMove>().enabled = false;
        }
    }

    /// <summary>
    /// Enables only CharacterMove on the 8B pickers; the stage 7 block also turns on their
    /// Animator.
    /// </summary>
    void PickPassengers3BusStop8MoveTrue()
    {
        if (PickPassenger8B1 != null && PickPassenger8B2 != null && PickPassenger8B3 != null)
        {
            PickPassenger8B1.GetComponent<CharacterMove>().enabled = true;
            PickPassenger8B2.GetComponent<CharacterMove>().enabled = true;
            PickPassenger8B3.GetComponent<CharacterMove>().enabled = true;
        }
    }

    /// <summary>
    /// Deactivates the 8B pickers; invoked 4 s after stage 9 begins.
    /// </summary>
    void PickPassengers3BusStop8ActiveFalse()
    {
        if (PickPassenger8B1 != null && PickPassenger8B2 != null && PickPassenger8B3 != null)
        {
            PickPassenger8B1.SetActive(false);
            PickPassenger8B2.SetActive(false);
            PickPassenger8B3.SetActive(false);
        }
    }

    /// <summary>
    /// Starts the four 6A pickers, Animator and CharacterMove, at stage 9 parking.
    /// </summary>
    void PickPassengers3BusStop6MoveTrue()
    {
        if (PickPassenger6A1 != null && PickPassenger6A2 != null && PickPassenger6A3 != null && PickPassenger6A4 != null)
        {
            PickPassenger6A1.GetComponent<Animator>().enabled = true;
            PickPassenger6A2.GetComponent<Animator>().enabled = true;
            PickPassenger6A3.GetComponent<Animator>().enabled = true;
            PickPassenger6A4.GetComponent<Animator>().enabled = true;
            PickPassenger6A1.GetComponent<CharacterMove>().enabled = true;
            PickPassenger6A2.GetComponent<CharacterMove>().enabled = true;
            PickPassenger6A3.GetComponent<CharacterMove>().enabled = true;
            PickPassenger6A4.GetComponent<CharacterMove>().enabled = true;
        }
    }

    /// <summary>
    /// Deactivates the 6A pickers, 3 s after stage 10 begins.
    /// </summary>
    void PickPassengers3BusStop6ActiveFalse()
    {
        if (PickPassenger6A1 != null && PickPassenger6A2 != null && PickPassenger6A3 != null && PickPassenger6A4 != null)
        {
            PickPassenger6A1.SetActive(false);
            PickPassenger6A2.SetActive(false);
            PickPassenger6A3.SetActive(false);
            PickPassenger6A4.SetActive(false);
        }
    }

    /// <summary>
    /// Shows StaticPsngrsActiveBusStop6, which Start hides.
    /// </summary>
    void StaticPsngrs3BusStop6ActiveTrue()
    {
        if (StaticPsngrsActiveBusStop6 != null)
        {
            StaticPsngrsActiveBusStop6.SetActive(true);
        }
    }

    /// <summary>
    /// Starts the three 4A pickers, Animator and CharacterMove, at stage 10 parking.
    /// </summary>
    void PickPassengers3BusStop4MoveTrue()
    {
        if (PickPassenger4A1 != null && PickPassenger4A2 != null && PickPassenger4A3 != null)
        {
            PickPassenger4A1.GetComponent<Animator>().enabled = true;
            PickPassenger4A2.GetComponent<Animator>().enabled = true;
            PickPassenger4A3.GetComponent<Animator>().enabled = true;
            PickPassenger4A1.GetComponent<CharacterMove>().enabled = true;
            PickPassenger4A2.GetComponent<CharacterMove>().enabled = true;
            PickPassenger4A3.GetComponent<CharacterMove>().enabled = true;            
        }
    }

    /// <summary>
    /// Deactivates the 4A pickers 2 s after stage 11 begins.
    /// </summary>
    void PickPassengers3BusStop4ActiveFalse()
    {
        if (PickPassenger4A1 != null && PickPassenger4A2 != null && PickPassenger4A3 != null)
        {
            PickPassenger4A1.SetActive(false);
            PickPassenger4A2.SetActive(false);
            PickPassenger4A3.SetActive(false);            
        }
    }

    /// <summary>
    /// Shows StaticPsngrsActiveBusStop4; invoked 10 s after the 4A pickers start.
    /// </summary>
    void StaticPsngrs4BusStop4ActiveTrue()
    {
        if (StaticPsngrsActiveBusStop4 != null)
        {
            StaticPsngrsActiveBusStop4.SetActive(true);
        }
    }
    /// <summary>
    /// Hides StaticPsngrsActiveBusStop4, the same action as Static4FalseOnLastPickOfStop6.
    /// </summary>
    void StaticPsngrs2BusStop2ActiveFalse()
    {
        if (StaticPsngrsActiveBusStop4 != null)
        {
            StaticPsngrsActiveBusStop4.SetActive(false);
        }
    }
    /// <summary>
    /// End of route, invoked 4 s after pick reaches 12: hides every stop and shows GmObjBusPark.
    /// </summary>
    void BusDeploy()
    {
        foreach (GameObject BusStopTemp in ArrayBusStops)
        {
            BusStopTemp.SetActive(false);
        }
        if (GmObjBusPark != null)
        {
            GmObjBusPark.SetActive(true);
        }
    }
    /// <summary>
    /// Turns the door collider off again; invoked 3 s after each stage step, or 8 s at stop 5.
    /// </summary>
    void DoorBoxColliderFalse()
    {        
        GameObject.Find("PakBus/BusDoor").GetComponent<BoxCollider>().enabled = false;
    }
    /// <summary>
    /// Stops the 31-33 pickers without hiding them; there is no null check, so all three must be
    /// assigned.
    /// </summary>
    void BusStop3PickPsngrFalse()
    {
        PickPassenger31.GetComponent<CharacterMove>().enabled = false;
        PickPassenger32.GetComponent<CharacterMove>().enabled = false;
        PickPassenger33.GetComponent<CharacterMove>().enabled = false;
    }
    /// <summary>
    /// Hides StaticPassengersStop1 if assigned.
    /// </summary>
    void StaticPassengers5Stop1False()
    {
        if (StaticPassengersStop1 != null)
        {
            StaticPassengersStop1.SetActive(false);
        }
    }
    /// <summary>
    /// Shows StaticPassengersStop1 if assigned.
    /// </summary>
    void StaticPassengers5Stop1True()
    {
        if (StaticPassengersStop1 != null)
        {
            StaticPassengersStop1.SetActive(true);
        }
    }
    /// <summary>
    /// Stops and hides all five first-stop passengers, but only when all five are assigned; invoked
    /// 1 s after stage 0 ends.
    /// </summary>
    void PickPassengers5BusStop1False()
    {
        if (Passenger1 != null && Passenger2 != null && Passenger3 != null && Passenger4 != null && Passenger5 != null)
        {
            Passenger1.GetComponent<CharacterMove>().enabled = false;
            Passenger2.GetComponent<CharacterMove>().enabled = false;
            Passenger3.GetComponent<CharacterMove>().enabled = false;
            Passenger4.GetComponent<CharacterMove>().enabled = false;
            Passenger5.GetComponent<CharacterMove>().enabled = false;
            Passenger1.SetActive(false);
            Passenger2.SetActive(false);
            Passenger3.SetActive(false);
            Passenger4.SetActive(false);
            Passenger5.SetActive(false);
        }
    }
    /// <summary>
    /// Stops and hides the 51-55 drop passengers as stage 4 begins, so they stay hidden until stage
    /// 4 parking shows them.
    /// </summary>
    void DropPassengers5BusStop5False()
    {
        if (DropPassenger51 != null && DropPassenger52 != null && DropPassenger53 != null
            && DropPassenger54 != null && DropPassenger55 != null)
        {
            DropPassenger51.GetComponent<CharacterMove>().enabled = false;
            DropPassenger52.GetComponent<CharacterMove>().enabled = false;
            DropPassenger53.GetComponent<CharacterMove>().enabled = false;
            DropPassenger54.GetComponent<CharacterMove>().enabled = false;
            DropPassenger55.GetComponent<CharacterMove>().enabled = false;
            DropPassenger51.SetActive(false);
            DropPassenger52.SetActive(false);
            DropPassenger53.SetActive(false);
            DropPassenger54.SetActive(false);
            DropPassenger55.SetActive(false);
        }
    }
    /// <summary>
    /// As stage 7 begins, stops the 8B pickers and resets both stop-8 drop groups to stopped and
    /// hidden. Stage 7 parking then brings them back through Drop3BusStop8, Drop5BusStop8 and the
    /// 8B block.
    /// </summary>
    void DropAndPickPassengersBusStop8()
    {
        if (PickPassenger8B1 != null && PickPassenger8B2 != null && PickPassenger8B3 != null)
        {
            PickPassenger8B1.GetComponent<CharacterMove>().enabled = false;
            PickPassenger8B2.GetComponent<CharacterMove>().enabled = false;
            PickPassenger8B3.GetComponent<CharacterMove>().enabled = false;
        }
        if (DropPassenger8A1 != null && DropPassenger8A2 != null && DropPassenger8A3 != null
            && DropPassenger8A4 != null && DropPassenger8A5 != null)
        {
            DropPassenger8A1.GetComponent<CharacterMove>().enabled = false;
            DropPassenger8A2.GetComponent<CharacterMove>().enabled = false;
            DropPassenger8A3.GetComponent<CharacterMove>().enabled = false;
            DropPassenger8A4.GetComponent<CharacterMove>().enabled = false;
            DropPassenger8A5.GetComponent<CharacterMove>().enabled = false;

            DropPassenger8A1.SetActive(false);
            DropPassenger8A2.SetActive(false);
            DropPassenger8A3.SetActive(false);
            DropPassenger8A4.SetActive(false);
            DropPassenger8A5.SetActive(false);
        }
        if (DropPassenger81 != null && DropPassenger82 != null && DropPassenger83 != null)
        {
            DropPassenger81.GetComponent<CharacterMove>().enabled = false;
            DropPassenger82.GetComponent<CharacterMove>().enabled = false;
            DropPassenger83.GetComponent<CharacterMove>().enabled = false;
            DropPassenger81.SetActive(false);
            DropPassenger82.SetActive(false);
            DropPassenger83.SetActive(false);
        }
    }
    /// <summary>
    /// Shows and starts the 81-83 drop passengers at stage 7 parking.
    /// </summary>
    void Drop3BusStop8()
    {
        if (DropPassenger81 != null && DropPassenger82 != null && DropPassenger83 != null)
        {
            DropPassenger81.SetActive(true);
            DropPassenger82.SetActive(true);
            DropPassenger83.SetActive(true);
            DropPassenger81.GetComponent<CharacterMove>().enabled = true;
            DropPassenger82.GetComponent<CharacterMove>().enabled = true;
            DropPassenger83.GetComponent<CharacterMove>().enabled = true;
        }
    }
    /// <summary>
    /// Shows and starts the 8A1-8A5 drop passengers at stage 7 parking.
    /// </summary>
    void Drop5BusStop8()
    {
        if (DropPassenger8A1 != null && DropPassenger8A2 != null && DropPassenger8A3 != null
            && DropPassenger8A4 != null && DropPassenger8A5 != null)
        {
            DropPassenger8A1.SetActive(true);
            DropPassenger8A2.SetActive(true);
            DropPassenger8A3.SetActive(true);
            DropPassenger8A4.SetActive(true);
            DropPassenger8A5.SetActive(true);
            DropPassenger8A1.GetComponent<CharacterMove>().enabled = true;
            DropPassenger8A2.GetComponent<CharacterMove>().enabled = true;
            DropPassenger8A3.GetComponent<CharacterMove>().enabled = true;
            DropPassenger8A4.GetComponent<CharacterMove>().enabled = true;
            DropPassenger8A5.GetComponent<CharacterMove>().enabled = true;
        }
    }
    /// <summary>
    /// Enables CharacterMove on the 8B pickers; the coroutine below calls it.
    /// </summary>
    void Pick3BusStop8()
    {
        if (PickPassenger8B1 != null && PickPassenger8B2 != null && PickPassenger8B3 != null)
        {
            PickPassenger8B1.GetComponent<CharacterMove>().enabled = true;
            PickPassenger8B2.GetComponent<CharacterMove>().enabled = true;
            PickPassenger8B3.GetComponent<CharacterMove>().enabled = true;
        }
    }
    /// <summary>
    /// Coroutine: waits five seconds of scaled game time, then starts the 8B pickers; it runs only
    /// when launched through StartCoroutine.
    /// </summary>
    IEnumerator PickPassengers3Stop8Pick()
    {
        yield return new WaitForSeconds(5);
        Pick3BusStop8();
    }
    /// <summary>
    /// Stops the four 6A pickers in place as stage 9 begins; stage 9 parking starts them again.
    /// </summary>
    void Pick3BusStop6()
    {
        if (PickPassenger6A1 != null && PickPassenger6A2 != null && PickPassenger6A3 != null && PickPassenger6A4 != null)
        {
            PickPassenger6A1.GetComponent<CharacterMove>().enabled = false;
            PickPassenger6A2.GetComponent<CharacterMove>().enabled = false;
            PickPassenger6A3.GetComponent<CharacterMove>().enabled = false;
            PickPassenger6A4.GetComponent<CharacterMove>().enabled = false;
        }
    }
    /// <summary>
    /// Stops the three 4A pickers in place as stage 10 begins.
    /// </summary>
    void Pick4BusStop4()
    {
        if (PickPassenger4A1 != null && PickPassenger4A2 != null && PickPassenger4A3 != null)
        {
            PickPassenger4A1.GetComponent<CharacterMove>().enabled = false;
            PickPassenger4A2.GetComponent<CharacterMove>().enabled = false;
            PickPassenger4A3.GetComponent<CharacterMove>().enabled = false;
        }
    }
    /// <summary>
    /// Stops and hides the 2A drop passengers as stage 11 begins; stage 11 parking shows them.
    /// </summary>
    void DropPassengers3BusStop2()
    {
        if (DropPassenger2A1 != null && DropPassenger2A2 != null && DropPassenger2A3 != null)
        {
            DropPassenger2A1.GetComponent<CharacterMove>().enabled = false;
            DropPassenger2A2.GetComponent<CharacterMove>().enabled = false;
            DropPassenger2A3.GetComponent<CharacterMove>().enabled = false;
            DropPassenger2A1.SetActive(false);
            DropPassenger2A2.SetActive(false);
            DropPassenger2A3.SetActive(false);
        }
    }
    /// <summary>
    /// Shows and starts the 2A drop group, then hides Static3PsngrsBusStop3. The static group is
    /// hidden only if all three 2A fields are assigned, because its check is nested inside.
    /// </summary>
    void DropPassengers3BusStop2True()
    {
        if (DropPassenger2A1 != null && DropPassenger2A2 != null && DropPassenger2A3 != null)
        {
            DropPassenger2A1.SetActive(true);
            DropPassenger2A2.SetActive(true);
            DropPassenger2A3.SetActive(true);
            DropPassenger2A1.GetComponent<CharacterMove>().enabled = true;
            DropPassenger2A2.GetComponent<CharacterMove>().enabled = true;
            DropPassenger2A3.GetComponent<CharacterMove>().enabled = true;
            if (Static3PsngrsBusStop3 != null)
            {                
                    Static3PsngrsBusStop3.SetActive(false);
                }
            }
    }
    /// <summary>
    /// Hides StaticPsngrsActiveBusStop4 at the start of stage 10 and at stage 11 parking.
    /// </summary>
    void Static4FalseOnLastPickOfStop6()
    {
        if (StaticPsngrsActiveBusStop4 != null)
        {
            StaticPsngrsActiveBusStop4.SetActive(false);
        }
    }
    /// <summary>
    /// Shows the dashboard canvas and the map object; called on every driving frame.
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
    /// Hides the same two objects; called on every parked frame.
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
    /// Public toggle for the driver view, ignored while parked on all four markers. Turning it on
    /// clears GameCtrlr.BoolReverseCamera so Update does not jump straight to the rear view, and
    /// both branches hide the mirror. CameraDriver and GObjBackMirror are used here without null
    /// checks.
    /// </summary>
    public void MultiCameras()
    {
        if (BusStandColliderBool1 == false || BusStandColliderBool2 == false ||
        BusStandColliderBool3 == false || BusStandColliderBool4 == false)
        {
            boolMultiCamera = !boolMultiCamera;

            if (boolMultiCamera == true)
            {
                GameCtrlr.BoolReverseCamera = false;
                MainCamera.enabled = false;
                CameraDriver.enabled = true;
                GObjBackMirror.SetActive(false);
            }
            else
            {
                MainCamera.enabled = true;
                CameraDriver.enabled = false;
                GObjBackMirror.SetActive(false);
            }
        }
    }
}
