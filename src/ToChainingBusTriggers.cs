/*
 * Decides when the vehicle is lined up to hook a bus, and handles unhooking. Contacts with
 * colliders tagged ToChainingBus1 to 3 set three static flags when this object's yaw lies inside a
 * 40-degree window around the current static bus, and exits clear them. Update combines the three
 * flags into staticBoolMakeToChainBus, which ToChainingBusController polls. UnChainCall detaches
 * the towed bus: in scene 14 it runs three stages keyed by unChainingTowingBusesCounter, each
 * re-aiming the yaw window at the next static bus and swapping parking markers, while scenes 13,
 * 15 and 16 use a single stage. Timed Invoke calls hide each message after a delay.
 */
using UnityEngine;

public class ToChainingBusTriggers : MonoBehaviour {
	public GameObject ChainBus;
	public GameObject UnChainBus;
	public GameObject ChainBus2;
	public GameObject UnChainBus2;
	public GameObject UnChainButton;

	/// <summary>
	/// Static, so ToChainingBusController can read and clear it without a reference. Static fields
	/// outlive scene loads, so Start resets them.
	/// </summary>
	public static bool staticBoolMakeToChainBus;
	public static bool BoolMakeToChainBus1;
	public static bool BoolMakeToChainBus2;
	public static bool BoolMakeToChainBus3;
	public GameObject Msg1;
	public GameObject Msg2;
	public GameObject MsgCollider;
	public GameObject MsgUncahinComlpete;
	public GameObject UnChainCollider;
	public GameObject TowChain;
	public GameObject PassengerDropDestination;
	public ToChainingBusController ObjClassToChainingBusController;
	/// <summary>
	/// minYaw and maxYaw bound the yaw window, set to 20 degrees either side of the current
	/// static bus's yaw; for a yaw of 90 the window is 70 to 110.
	/// </summary>
	private float minYaw;
	private float maxYaw;
	private float val3;
	private float val4;
	/// <summary>
	/// Index of the static bus for the first yaw window; only Start reads it.
	/// </summary>
	private int i;
	public GameObject MsgForPreviousBusTowAgainAndPark;
	public GameObject MsgForSecondBusTowPark;
	public GameObject GobjDestinationTempParking2;


	/// <summary>
	/// Number of UnChainCall calls so far; it advances on every call.
	/// </summary>
	private int unChainingTowingBusesCounter=0;

	// Use this for initialization
	void Start () {

		if(this.GobjDestinationTempParking2!=null)
		this.GobjDestinationTempParking2.SetActive(false);

		if(this.MsgForSecondBusTowPark!=null)
		this.MsgForSecondBusTowPark.SetActive(false);

		if(this.MsgForPreviousBusTowAgainAndPark!=null)
		this.MsgForPreviousBusTowAgainAndPark.SetActive(false);

		if(this.MsgUncahinComlpete!=null)
		this.MsgUncahinComlpete.SetActive(false);
		// The first window is aimed at static bus 0.
		i=0;
		if(this.ObjClassToChainingBusController!=null)
		{
			minYaw=this.ObjClassToChainingBusController.ArrayStaticBuses[i].transform.eulerAngles.y;
			minYaw=minYaw-20;
			
			maxYaw=this.ObjClassToChainingBusController.ArrayStaticBuses[i].transform.eulerAngles.y;
			maxYaw=maxYaw+20;
		}
		ToChainingBusTriggers.staticBoolMakeToChainBus = false;
		BoolMakeToChainBus1 = false;
		BoolMakeToChainBus2 = false;
		BoolMakeToChainBus3 = false;
		// UnChainButton, Msg1 and Msg2 are used without null checks, so they must be assigned.
		UnChainButton.SetActive(false);
		Msg1.SetActive(false);
		Msg2.SetActive(false);
		if(MsgCollider!=null)
		{
			MsgCollider.SetActive(true);
		}
	}
	/// <summary>
	/// Application.loadedLevel is the build index of the loaded scene. Only indices 13 to 16 do
	/// anything here, but the counter still advances on every call.
	/// </summary>
	public void UnChainCall()
	{
		if(Application.loadedLevel==13 || Application.loadedLevel==15 || Application.loadedLevel==16)
		{
			if(this.unChainingTowingBusesCounter==0)
			{		
				// Swaps the towed copy for the free-standing copy at the same pose and hides the
				// tow controls; in these scenes only the first call has an effect.
				this.UnChainBus.transform.localPosition=this.ChainBus.transform.position;
				this.UnChainBus.transform.localRotation=this.ChainBus.transform.rotation;
				this.ChainBus.SetActive(false);
				this.UnChainButton.SetActive(false);
				this.MsgUncahinComlpete.SetActive(true);
				this.UnChainCollider.SetActive(false);
				this.TowChain.SetActive(false);
				this.PassengerDropDestination.SetActive(true);
			}
		}
		if(Application.loadedLevel==14)
		{
			if(this.unChainingTowingBusesCounter==0)
			{		
				// First drop: shows the second-bus prompt for 8 seconds, hides parking markers 0
				// and 1, and aims the yaw window at static bus 1 for the next hook.
				this.UnChainBus.transform.localPosition=this.ChainBus.transform.position;
				this.UnChainBus.transform.localRotation=this.ChainBus.transform.rotation;
				this.ChainBus.SetActive(false);
				this.UnChainButton.SetActive(false);
				this.UnChainCollider.SetActive(false);
				this.TowChain.SetActive(false);
				if(this.MsgForSecondBusTowPark!=null)
				{
					this.MsgForSecondBusTowPark.SetActive(true);
				}
				this.Invoke("MethodSecondBusTowParkMsgFalse",8);
				if(this.ObjClassToChainingBusController!=null && this.ObjClassToChainingBusController.arrayToChainBusParkings[0]!=null && this.ObjClassToChainingBusController.arrayToChainBusParkings[1]!=null )
				{
					this.ObjClassToChainingBusController.arrayToChainBusParkings[0].SetActive(false);
					this.ObjClassToChainingBusController.arrayToChainBusParkings[1].SetActive(false);
				}
				i=0;
				minYaw=this.ObjClassToChainingBusController.ArrayStaticBuses[1].transform.eulerAngles.y;
				minYaw=minYaw-20;
				maxYaw=this.ObjClassToChainingBusController.ArrayStaticBuses[1].transform.eulerAngles.y;
				maxYaw=maxYaw+20;

				this.Invoke("MethodUnChainSuccessfulMsgFalse",8);

			}
			else if(this.unChainingTowingBusesCounter==1)
			{
				// Second drop: uses the second pair of copies and reveals the temporary parking
				// that the controller's third chain press destroys.
				this.UnChainBus2.transform.localPosition=this.ChainBus2.transform.position;
				this.UnChainBus2.transform.localRotation=this.ChainBus2.transform.rotation;
				this.ChainBus2.SetActive(false);
				this.UnChainButton.SetActive(false);
				if(this.MsgForPreviousBusTowAgainAndPark!=null)
				{
					this.MsgForPreviousBusTowAgainAndPark.SetActive(true);
				}
				this.Invoke("MethodSecondBusTowAgainAndParkMsg",8);
				this.UnChainCollider.SetActive(false);
				this.TowChain.SetActive(false);
				if(this.ObjClassToChainingBusController!=null && this.ObjClassToChainingBusController.arrayToChainBusParkings[0]!=null && this.ObjClassToChainingBusController.arrayToChainBusParkings[1]!=null&&this.ObjClassToChainingBusController.arrayToChainBusParkings[2]!=null)
				{
					this.ObjClassToChainingBusController.arrayToChainBusParkings[0].SetActive(false);
					this.ObjClassToChainingBusController.arrayToChainBusParkings[1].SetActive(false);

					if(GobjDestinationTempParking2!=null)
					{
						this.GobjDestinationTempParking2.SetActive(true);
					}
					this.ObjClassToChainingBusController.arrayToChainBusParkings[2].SetActive(false);
				}

				// Brings back static bus 2 and hides the first free copy, ready for the third tow.
				if(ObjClassToChainingBusController.ArrayStaticBuses[2]!=null && this.UnChainBus!=null)
				{
					ObjClassToChainingBusController.ArrayStaticBuses[2].SetActive(true);
					this.UnChainBus.SetActive(false);
				}

				i=0;
				// Example: if static bus 2 has a yaw of 270, the window becomes 250 to 290.
				minYaw=this.ObjClassToChainingBusController.ArrayStaticBuses[2].transform.eulerAngles.y;
				minYaw=minYaw-20;
				
				maxYaw=this.ObjClassToChainingBusController.ArrayStaticBuses[2].transform.eulerAngles.y;
				maxYaw=maxYaw+20;
				this.Invoke("MethodUnChainSuccessfulMsgFalse",8);

			}
			else if(this.unChainingTowingBusesCounter==2)
			{
				// Final drop: shows the first free copy again at the chained bus's pose, along
				// with the completion message and the passenger destination.
				this.UnChainBus.transform.localPosition=this.ChainBus.transform.position;
				this.UnChainBus.transform.localRotation=this.ChainBus.transform.rotation;
				this.UnChainBus.SetActive(true);
				this.ChainBus.SetActive(false);
				this.UnChainButton.SetActive(false);
				this.MsgUncahinComlpete.SetActive(true);
				this.UnChainCollider.SetActive(false);
				this.TowChain.SetActive(false);
				this.PassengerDropDestination.SetActive(true);
				if(this.ObjClassToChainingBusController!=null && this.ObjClassToChainingBusController.arrayToChainBusParkings[0]!=null && this.ObjClassToChainingBusController.arrayToChainBusParkings[1]!=null&&this.ObjClassToChainingBusController.arrayToChainBusParkings[2]!=null)
				{
					this.ObjClassToChainingBusController.arrayToChainBusParkings[0].SetActive(false);
					this.ObjClassToChainingBusController.arrayToChainBusParkings[1].SetActive(false);
					this.ObjClassToChainingBusController.arrayToChainBusParkings[2].SetActive(false);
				}
				
				this.Invoke("MethodUnChainSuccessfulMsgFalse",8);
			}
		}
		this.unChainingTowingBusesCounter=this.unChainingTowingBusesCounter+1;
	}
	// Update is called once per frame
	void Update () {
		// Ready only while all three flags are true; this is recomputed every frame, so any single
		// exit cancels it.
		if((BoolMakeToChainBus1 && BoolMakeToChainBus2 && BoolMakeToChainBus3))
		{
			ToChainingBusTriggers.staticBoolMakeToChainBus = true;
		}
		else
		{
			ToChainingBusTriggers.staticBoolMakeToChainBus = false;
		}
	}
	void OnTriggerEnter(Collider other)
	{
		// eulerAngles.y lies in the range 0 to 360, so the yaw is turned by a full circle when the
		// window crosses 0 (minYaw below 0 or maxYaw above 360).
		float yaw=this.gameObject.transform.eulerAngles.y;
		// Example: a static yaw of 10 gives a window of -10 to 30. A yaw of 355 exceeds 30 and
		// becomes -5, which lies inside. Comparisons are strict, so exactly -10 or 30 is rejected.
		if(yaw>maxYaw)
			yaw=yaw-360;
		if(yaw<minYaw)
			yaw=yaw+360;
		// The same yaw test gates each of the three tags. A flag is set on entry only, so rotating
		// after entry does not clear it.
		if(other.gameObject.tag == "ToChainingBus1")
		{
			if(yaw>minYaw)
			{
				if(yaw<maxYaw)
				{
					BoolMakeToChainBus1=true;
				}
			}
		}
		if(other.gameObject.tag == "ToChainingBus2")
		{
			if(yaw>minYaw)
			{
				if(yaw<maxYaw)
				{
					BoolMakeToChainBus2=true;
				}
			}
		}
		if(other.gameObject.tag == "ToChainingBus3")
		{
			if(yaw>minYaw)
			{
				if(yaw<maxYaw)
				{
					BoolMakeToChainBus3=true;
				}
			}
		}
		if(other.gameObject.tag=="Unchain")
		{
			UnChainButton.SetActive(true);
		}
		// Shows Msg1 and hides Msg2 and the passenger destination; 3.5 seconds later, MSgDisplay
		// hides Msg1 and the MsgCollider object.
		if(other.gameObject.tag=="Msg")
		{
			this.Msg1.SetActive(true);
			this.Msg2.SetActive(false);
			this.PassengerDropDestination.SetActive(false);
			
			this.Invoke("MSgDisplay",3.5f);

		}

	}
	
	void MSgDisplay()
	{

		Msg1.SetActive(false);
		if(this.MsgCollider!=null)
		{
			MsgCollider.SetActive(false);
		}

	}
	/// <summary>
	/// Invoked 8 seconds after the first scene-14 drop to hide its prompt.
	/// </summary>
	void MethodSecondBusTowParkMsgFalse()
	{
		if(this.MsgForSecondBusTowPark!=null)
		{
			this.MsgForSecondBusTowPark.SetActive(false);
		}
	}
	/// <summary>
	/// Invoked 8 seconds after the second scene-14 drop.
	/// </summary>
	void MethodSecondBusTowAgainAndParkMsg()
	{
		if(this.MsgForPreviousBusTowAgainAndPark!=null)
		{
			this.MsgForPreviousBusTowAgainAndPark.SetActive(false);
		}
	}
	/// <summary>
	/// Invoked 8 seconds after each scene-14 drop; the completion message is shown only on the
	/// third.
	/// </summary>
	void MethodUnChainSuccessfulMsgFalse()
	{
		if(this.MsgUncahinComlpete!=null)
		{
			this.MsgUncahinComlpete.SetActive(false);
		}
	}
	/// <summary>
	/// Exits clear the flags with no yaw test, and leaving an Unchain collider hides the button
	/// again.
	/// </summary>
	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.tag == "ToChainingBus1")
		{
			
				BoolMakeToChainBus1=false;
			
		}
		if(other.gameObject.tag == "ToChainingBus2")
		{
			
			
				BoolMakeToChainBus2 = false;
			
		}
		if(other.gameObject.tag == "ToChainingBus3")
		{
			
			
				BoolMakeToChainBus3 = false;
			
		}
		if(other.gameObject.tag=="Unchain")
		{
			UnChainButton.SetActive(false);
		}
	}
}
