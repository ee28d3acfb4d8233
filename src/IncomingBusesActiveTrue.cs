/*
 * Runs a scripted bus-traffic sequence that is keyed to the loaded scene index. Start hides
 * messages, colliders and buses, and after 2 seconds it deactivates every incoming bus. In scene
 * 12 the player's trigger entering each "IncomingBusCounter" object releases a set of buses chosen
 * by CounterIncomingBus. Leaving that trigger advances the counter and destroys the trigger
 * object. Scenes 13–16 use the same enter/exit pattern with CounterToChainingBuses to reveal
 * ToChainingBuses one at a time. Separate tagged triggers show the traffic message in scene 12 and
 * the second-broken-bus message in scene 14.
 */
using UnityEngine;
//This Is Responsible to Active Incoming Trafic Buses at Start and Also Have a Message For Player At BusTrafficMsgActivator
public class IncomingBusesActiveTrue : MonoBehaviour
{

    /// <summary>
    /// Number of "IncomingBusCounter" triggers already left in scene 12. OnTriggerEnter reads it to
    /// pick which buses to release, and only OnTriggerExit increments it.
    /// </summary>
    int CounterIncomingBus;
    /// <summary>
    /// Cases read indices up to 7, so the array needs at least eight entries before counter values
    /// 5 and 6 are reached.
    /// </summary>
    public GameObject[] ArrayIncomingBuses;
    /// <summary>
    /// Arms the scene-12 release. OnTriggerEnter clears it once a bus is released so that a
    /// repeated enter on the same trigger does nothing. OnTriggerExit sets it again for the next
    /// trigger.
    /// </summary>
    bool BoolRunCodeOnly;

    /// <summary>
    /// Shown by the "IncomingBusTrafficMsg" trigger and hidden again by BtnGotTrafficMsg.
    /// </summary>
    public GameObject GObjTextTrafficMsgAndGotBtn;
    public GameObject CubeTrafficMsgActivator;
    public GameObject GObjLastWhiteBus;
    public GameObject CubeActivatorLastWhiteBus;
    public GameObject CubeDestroyerLastWhiteBus;
    public GameObject GobjLastBusIncomingActivatingCollider;

    /// <summary>
    /// Hidden in Start for scene 12. Colliders 1–3 come back when the counter is 3, and colliders
    /// 4–6 come back when it is 4.
    /// </summary>
    public GameObject GObjStandingGrayBusCollider1;
    public GameObject GObjStandingGrayBusCollider2;
    public GameObject GObjStandingGrayBusCollider3;
    public GameObject GObjStandingWhiteBusCollider4;
    public GameObject GObjStandingWhiteBusCollider5;
    public GameObject GObjStandingWhiteBusCollider6;
    //-------
    public GameObject[] ToChainingBuses;
    /// <summary>
    /// Indexes ToChainingBuses in scenes 13–16. Values 0–5 are read, so that array needs six
    /// entries, and values above 5 reveal nothing.
    /// </summary>
    int CounterToChainingBuses;
    bool BoolToChainingBusOneTime;
    public GameObject GObjTextForSecondBrokenBus;
    public GameObject GobjCubeTextMsgSecondBusBroken;
    /// <summary>
    /// Its arrayToChainBusParkings must hold at least two entries when the scene-14 message trigger
    /// fires.
    /// </summary>
    public ToChainingBusController ObjClassToChainingBusController;
    //multi Language Condition
    public GameObject gobjTextEnglish;
    public GameObject gobjTextChinese;


    /// <summary>
    /// The hidden state set here is what the trigger handlers later switch back on, so each object
    /// starts off until its step in the sequence.
    /// </summary>
    void Start()
    {
        //multi Language Condition
        if (gobjTextEnglish != null && gobjTextChinese != null)
        {
            gobjTextEnglish.SetActive(false);
            gobjTextChinese.SetActive(false);
        }

        if (GObjTextForSecondBrokenBus != null && GobjCubeTextMsgSecondBusBroken != null)
        {
            GObjTextForSecondBrokenBus.SetActive(false);
            GobjCubeTextMsgSecondBusBroken.SetActive(false);
        }

        if (GobjLastBusIncomingActivatingCollider != null)
        {
            GobjLastBusIncomingActivatingCollider.SetActive(false);
        }

        // Called by name, so renaming MethodTrafficBusesActivefalse leaves this call silently
        // doing nothing. The 2-second delay lets the buses exist briefly before they are hidden
        // until a counter trigger releases them.
        Invoke("MethodTrafficBusesActivefalse", 2.0f);




        if (Application.loadedLevel == 12)
        {


            // The last operand relies on UnityEngine.Object's implicit bool conversion, which also
            // tests for null or destroyed.
            if (GObjStandingGrayBusCollider1 != null && GObjStandingGrayBusCollider2 != null && GObjStandingGrayBusCollider3 != null && GObjStandingWhiteBusCollider4 != null &&
                GObjStandingWhiteBusCollider5 != null && GObjStandingWhiteBusCollider6
                )
            {
                GObjStandingGrayBusCollider1.SetActive(false);
                GObjStandingGrayBusCollider2.SetActive(false);
                GObjStandingGrayBusCollider3.SetActive(false);
                GObjStandingWhiteBusCollider4.SetActive(false);
                GObjStandingWhiteBusCollider5.SetActive(false);
                GObjStandingWhiteBusCollider6.SetActive(false);
            }

            if (CubeActivatorLastWhiteBus != null && CubeDestroyerLastWhiteBus != null)
            {
                CubeDestroyerLastWhiteBus.SetActive(false);
                CubeActivatorLastWhiteBus.SetActive(false);
            }
            //traffic cube message with activation
            if (CubeTrafficMsgActivator != null)
            {
                CubeTrafficMsgActivator.SetActive(false);

            }

            if (GObjTextTrafficMsgAndGotBtn != null)
            {
                GObjTextTrafficMsgAndGotBtn.SetActive(false);
            }

            // Arms the first release and freezes every incoming bus's physics so it stays put
            // until its counter step sets isKinematic back to false. Each non-null entry must
            // carry a Rigidbody.
            BoolRunCodeOnly = true;
            CounterIncomingBus = 0;
            foreach (GameObject gobj in ArrayIncomingBuses)
            {
                if (gobj != null)
                {
                    gobj.GetComponent<Rigidbody>().isKinematic = true;
                }
            }
        }


        // Only scenes 13 and 14 hide their chaining buses here. In scenes 15 and 16
        // CounterToChainingBuses starts at its default of 0.
        if (Application.loadedLevel == 13 || Application.loadedLevel == 14)
        {

            foreach (GameObject gobj in ToChainingBuses)
            {
                if (gobj != null)
                {
                    gobj.SetActive(false);
                }
            }

            CounterToChainingBuses = 0;
        }
    }

    void Update()
    {

    }

    /// <summary>
    /// Enter does the work for each trigger, and the matching OnTriggerExit advances the counters
    /// and destroys the trigger. Because of that order, one pass through a counter trigger acts
    /// exactly once.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "IncomingBusCounter")
        {
            //1st Mission Level at Pata 10 Level
            if (Application.loadedLevel == 12)
            {
                // The separate ifs below never match more than once per call, because the counter
                // does not change inside this method.
                if (Application.loadedLevel == 12 && BoolRunCodeOnly)
                {
                    // If the guarded bus is null, BoolRunCodeOnly stays set and nothing is
                    // released for this step.
                    if (CounterIncomingBus == 0)
                    {
                        if (ArrayIncomingBuses[0] != null)
                        {
                            ArrayIncomingBuses[0].SetActive(true);
                            ArrayIncomingBuses[0].GetComponent<Rigidbody>().isKinematic = false;
                            BoolRunCodeOnly = false;
                        }
                    }// end of Counter0 

                    if (CounterIncomingBus == 1)
                    {
                        if (ArrayIncomingBuses[1] != null && ArrayIncomingBuses[2] != null)
                        {
                            ArrayIncomingBuses[1].SetActive(true);
                            ArrayIncomingBuses[2].SetActive(true);


                            ArrayIncomingBuses[1].GetComponent<Rigidbody>().isKinematic = false;
                            ArrayIncomingBuses[2].GetComponent<Rigidbody>().isKinematic = false;


                            BoolRunCodeOnly = false;

                        }
                    }// end of Counter1

                    // Index 6 is released here and again at counter 5, so a bus that was already
                    // released is reactivated rather than duplicated.
                    if (CounterIncomingBus == 2)
                    {
                        if (ArrayIncomingBuses[3] != null && ArrayIncomingBuses[6] != null)
                        {
                            ArrayIncomingBuses[3].SetActive(true);
                            ArrayIncomingBuses[6].SetActive(true);


                            ArrayIncomingBuses[6].GetComponent<Rigidbody>().isKinematic = false;
                            ArrayIncomingBuses[3].GetComponent<Rigidbody>().isKinematic = false;


                            BoolRunCodeOnly = false;

                        }
                    }//End of Counter2

                    // The fourth counter trigger also re-enables the three gray standing-bus
                    // colliders. On exit, this step also reveals the traffic-message cube.
                    if (CounterIncomingBus == 3)
                    {
                        if (ArrayIncomingBuses[4] != null)
                        {
                            ArrayIncomingBuses[4].SetActive(true);

                            ArrayIncomingBuses[4].GetComponent<Rigidbody>().isKinematic = false;
                            if (GObjStandingGrayBusCollider1 != null && GObjStandingGrayBusCollider2 != null && GObjStandingGrayBusCollider3 != null)
                            {
                                GObjStandingGrayBusCollider1.SetActive(true);
                                GObjStandingGrayBusCollider2.SetActive(true);
                                GObjStandingGrayBusCollider3.SetActive(true);
                            }

                            BoolRunCodeOnly = false;
                        }
                    }//End of Counter3

                    // The fifth step re-enables the white standing-bus colliders and the last-bus
                    // activating collider that Start hid.
                    if (CounterIncomingBus == 4)
                    {
                        if (ArrayIncomingBuses[5] != null)
                        {
                            ArrayIncomingBuses[5].SetActive(true);


                            ArrayIncomingBuses[5].GetComponent<Rigidbody>().isKinematic = false;
                            if (GObjStandingWhiteBusCollider4 != null && GObjStandingWhiteBusCollider5 != null && GObjStandingWhiteBusCollider6)
                            {
                                GObjStandingWhiteBusCollider4.SetActive(true);
                                GObjStandingWhiteBusCollider5.SetActive(true);
                                GObjStandingWhiteBusCollider6.SetActive(true);
                            }
                            if (GobjLastBusIncomingActivatingCollider != null)
                            {
                                GobjLastBusIncomingActivatingCollider.SetActive(true);
                            }
                            BoolRunCodeOnly = false;
                        }
                    }//End of Counter4

                    // Buses 6 and 7 are checked independently, so either one is released even if
                    // the other entry is null.
                    if (CounterIncomingBus == 5)
                    {
                        if (ArrayIncomingBuses[6] != null)
                        {
                            ArrayIncomingBuses[6].SetActive(true);

                            ArrayIncomingBuses[6].GetComponent<Rigidbody>().isKinematic = false;
                            BoolRunCodeOnly = false;
                        }
                        if (ArrayIncomingBuses[7] != null)
                        {
                            ArrayIncomingBuses[7].SetActive(true);


                            ArrayIncomingBuses[7].GetComponent<Rigidbody>().isKinematic = false;
                            BoolRunCodeOnly = false;
                        }
                    }

                    // Bus 7 is released again here. Counter values of 7 or more match no case and
                    // release nothing.
                    if (CounterIncomingBus == 6)
                    {


                        if (ArrayIncomingBuses[7] != null)
                        {
                            ArrayIncomingBuses[7].SetActive(true);


                            ArrayIncomingBuses[7].GetComponent<Rigidbody>().isKinematic = false;
                            BoolRunCodeOnly = false;
                        }
                    }
                }//End of Stop Buses One Time
            }//End of 10 Level

            //2nd Mission Level At Pata 11 Level

            if (Application.loadedLevel == 13 || Application.loadedLevel == 14 || Application.loadedLevel == 15 || Application.loadedLevel == 16)
            {
                // Unlike scene 12 there is no BoolRunCodeOnly gate, so every enter on the current
                // counter trigger reactivates the same bus.
                if (CounterToChainingBuses == 0)
                {
                    if (ToChainingBuses[0] != null)
                    {
                        ToChainingBuses[0].SetActive(true);
                    }
                }
                if (CounterToChainingBuses == 1)
                {
                    if (ToChainingBuses[1] != null)
                    {
                        ToChainingBuses[1].SetActive(true);
                    }

                    // Only the second counter step reveals the cube that carries the
                    // "MsgForSecondBrokenBus" trigger.
                    if (GobjCubeTextMsgSecondBusBroken != null)
                    {
                        GobjCubeTextMsgSecondBusBroken.SetActive(true);
                    }
                }

                if (CounterToChainingBuses == 2)
                {
                    if (ToChainingBuses[2] != null)
                    {
                        ToChainingBuses[2].SetActive(true);
                    }
                }

                if (CounterToChainingBuses == 3)
                {
                    if (ToChainingBuses[3] != null)
                    {
                        ToChainingBuses[3].SetActive(true);
                    }
                }

                if (CounterToChainingBuses == 4)
                {
                    if (ToChainingBuses[4] != null)
                    {
                        ToChainingBuses[4].SetActive(true);
                    }
                }

                if (CounterToChainingBuses == 5)
                {
                    if (ToChainingBuses[5] != null)
                    {
                        ToChainingBuses[5].SetActive(true);
                    }
                }

            }



        }//End of Tag

        if (other.gameObject.tag == "IncomingBusTrafficMsg" && Application.loadedLevel == 12)
        {
            // The PlayerPrefs key "Chinese" picks the text: 1 shows Chinese and 0 shows English.
            // Any other value leaves both texts as Start hid them, while the panel still opens.
            if (GObjTextTrafficMsgAndGotBtn != null)
            {
                //multi language condition
                if (PlayerPrefs.GetInt("Chinese") == 1)
                {
                    if (gobjTextEnglish != null && gobjTextChinese != null)
                    {
                        gobjTextEnglish.SetActive(false);
                        gobjTextChinese.SetActive(true);
                    }

                }
                else if (PlayerPrefs.GetInt("Chinese") == 0)
                {
                    if (gobjTextEnglish != null && gobjTextChinese != null)
                    {
                        gobjTextEnglish.SetActive(true);
                        gobjTextChinese.SetActive(false);
                    }
                }

                GObjTextTrafficMsgAndGotBtn.SetActive(true);
            }
        }

        // Reveals the message and swaps parking spot 0 for spot 1. The message is hidden 15
        // seconds after the player leaves this trigger.
        if (other.gameObject.tag == "MsgForSecondBrokenBus" && Application.loadedLevel == 14)
        {
            if (GObjTextForSecondBrokenBus != null)
            {
                GObjTextForSecondBrokenBus.SetActive(true);
            }

            if (ObjClassToChainingBusController != null && ObjClassToChainingBusController.arrayToChainBusParkings[0] != null && ObjClassToChainingBusController.arrayToChainBusParkings[1] != null)
            {
                ObjClassToChainingBusController.arrayToChainBusParkings[0].SetActive(false);
                ObjClassToChainingBusController.arrayToChainBusParkings[1].SetActive(true);
            }
        }

    }//End of OntriggerEnter

    /// <summary>
    /// Increments come after OnTriggerEnter has used the counter value. Destroying the trigger then
    /// stops a second pass from counting it again.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if (Application.loadedLevel == 12)
        {
            if (other.gameObject.tag == "IncomingBusCounter")
            {
                // Checked before the increment, so this fires on leaving the fourth counter
                // trigger, the one that released bus 4.
                if (CounterIncomingBus == 3)
                {
                    if (CubeTrafficMsgActivator != null)
                    {
                        CubeTrafficMsgActivator.SetActive(true);
                    }
                }
                CounterIncomingBus++;
                BoolRunCodeOnly = true;

                // Destroy completes at the end of the frame, and the object cannot raise another
                // enter after that.
                Destroy(other.gameObject);

            }

            // Leaving the traffic-message trigger enables the cubes for the last white bus. Those
            // cubes stay hidden until the message has been passed.
            if (other.gameObject.tag == "IncomingBusTrafficMsg")
            {
                Destroy(other.gameObject);

                if (CubeActivatorLastWhiteBus != null && CubeDestroyerLastWhiteBus != null)
                {
                    CubeDestroyerLastWhiteBus.SetActive(true);
                    CubeActivatorLastWhiteBus.SetActive(true);
                }

            }
        }

        //2nd Mission 11 level

        if (Application.loadedLevel == 13 || Application.loadedLevel == 14 || Application.loadedLevel == 15 || Application.loadedLevel == 16)
        {
            if (other.gameObject.tag == "IncomingBusCounter")
            {
                // Example: leaving the first trigger moves the counter from 0 to 1, so the next
                // trigger reveals ToChainingBuses[1] and the message cube.
                CounterToChainingBuses++;
                Destroy(other.gameObject);
            }


            if (other.gameObject.tag == "MsgForSecondBrokenBus" && Application.loadedLevel == 14)
            {
                // Invoked by name after 15 seconds. Because the trigger is destroyed right after,
                // this schedules the hide only once.
                Invoke("MethodFalseSecondBusMsg", 15.0f);


                Destroy(other.gameObject);
            }
        }

    }//End of OnTriggerExit

    //Method to make text msg for second broken bus false After Waiting For inside bus false

    void MethodFalseSecondBusMsg()
    {
        // Runs only through the delayed Invoke that OnTriggerExit schedules in scene 14.
        if (GObjTextForSecondBrokenBus != null)
        {
            GObjTextForSecondBrokenBus.SetActive(false);
        }
    }


    //Method For Button On Which Player Got The Message

    public void BtnGotTrafficMsg()
    {
        // Public so a UI button can close the traffic message panel. The panel can reappear only
        // through the trigger, and OnTriggerExit destroys that trigger.
        if (GObjTextTrafficMsgAndGotBtn != null)
        {
            GObjTextTrafficMsgAndGotBtn.SetActive(false);
        }
    }



    //Method To Stop Buses At Start
    void MethodTrafficBusesActivefalse()
    {

        // Deactivates rather than destroys, so the counter steps in OnTriggerEnter can reactivate
        // these same objects.
        foreach (GameObject gobj in ArrayIncomingBuses)
        {
            if (gobj != null)
            {
                gobj.SetActive(false);
            }
        }

    }
}//End of Class
