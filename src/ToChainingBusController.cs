/*
 * Turns one vehicle into a tow truck that hooks up to three stationary buses, one after another.
 * ToChainingBusTriggers raises a static ready flag while all three tagged contacts are held at an
 * accepted yaw. While that flag is set, Update switches to the chaining camera, holds
 * PlayerPakBusRigid still and blinks the chain button. ButtonToChainBusNow replaces the current
 * static bus with a jointed towable copy placed at TochainBusPos, clears the trigger flags and
 * schedules two timed steps. After 3 seconds the copy gets physics and the reverse camera takes
 * over; after 7 seconds its joint is loosened. towingBusesCounter chooses which static bus,
 * towable copy and parking marker each press uses.
 */
using UnityEngine;

public class ToChainingBusController : MonoBehaviour {
	public GameObject[] ArrayToChainingBuses;
	public GameObject[] ArrayStaticBuses;
	public GameObject GObjHook;
	public Rigidbody PlayerBusRigidBody;
	public Transform PlayerBus;
	public Transform DummyBusPosition;
	public GameObject ToChainCollider1;
	public GameObject ToChainCollider2;
	public GameObject ToChainCollider3;
	/// <summary>
	/// Set by a chain press and cleared 3 seconds later by MethodInvokingDefaultCameras2; while it
	/// is true, Update turns the chaining camera back on every frame.
	/// </summary>
	private bool BoolTochainNow;
	public GameObject GobjBtnToChainNow;
	/// <summary>
	/// Seconds since the chain button last toggled; it resets to 0 at each toggle, so the button
	/// shows and hides in phases of just over 0.8 seconds.
	/// </summary>
	private float blinkTimerToChainButton=0f;
	private bool BooltimerTochainbtn=false;
	/// <summary>
	/// Parking markers for towed buses: index 0 is shown after the first and third presses, index 2
	/// after the second; all of them start hidden.
	/// </summary>
	public GameObject[] arrayToChainBusParkings;
	public Camera CameraMain;
	public Camera CameraToChain;
	public Camera CameraReverseView;
	public Camera CameraDriverView;
	public Camera CameraMirrorView;
	public GameController GameCtrlr;
	public LevelToChainPassenger BusDoorAnimationCtrlr;
	public GameObject TochainBusPos;
	/// <summary>
	/// Pose of TochainBusPos, captured on every press; the towable copy is snapped to it.
	/// </summary>
	private Vector3 pos1;
	private Quaternion rot1;
	private Transform TransformDummyPos;
	private Transform TransformDummyPosTempWhenRewinding;
	public Rigidbody PlayerPakBusRigid;
	/// <summary>
	/// Enabled on the first press only; the field is then set to null, so later presses skip it.
	/// </summary>
	public GameObject GobjCollider2ForSecondTowingBus;
	public ToChainingBusTriggers objDestinationTempParking2;
	/// <summary>
	/// Number of ButtonToChainBusNow calls so far; values 0, 1 and 2 select the three tow stages,
	/// and higher values match no branch.
	/// </summary>
	private int towingBusesCounter=0;


	// Use this for initialization
	void Start () {
		// Starts the level in plain driving: only the main camera is on, and the hook, button,
		// parking markers and both bus arrays are hidden.
		if(this.GobjCollider2ForSecondTowingBus!=null)
		this.GobjCollider2ForSecondTowingBus.SetActive(false);

		// The camera switch runs only when all five cameras are assigned; if any one is missing,
		// no camera is touched.
		if(this.CameraMain!=null&&this.CameraToChain!=null && this.CameraReverseView!=null && this.CameraDriverView!=null&&this.CameraMirrorView!=null)
		{
			this.CameraMain.enabled=true;
			this.CameraToChain.enabled=false;
			this.CameraReverseView.enabled=false;
			this.CameraDriverView.enabled=false;
			this.CameraMirrorView.enabled=false;
		}
		foreach(GameObject gobj1 in this.arrayToChainBusParkings)
		{
			if(gobj1!=null)
			gobj1.SetActive(false);
		}
		this.BooltimerTochainbtn=false;
		this.blinkTimerToChainButton=0;
		if(this.GobjBtnToChainNow!=null)
		this.GobjBtnToChainNow.SetActive(false);
		this.BoolTochainNow=false;
		if(this.GObjHook!=null)
		this.GObjHook.SetActive(false);
		foreach(GameObject gobj1 in this.ArrayStaticBuses)
		{
			if(gobj1!=null)
				gobj1.SetActive(false);
		}
		foreach(GameObject gobj2 in this.ArrayToChainingBuses)
		{
			if(gobj2!=null)
				gobj2.SetActive(false);
		}

	
	}
	
	// Update is called once per frame
	void Update () {
	// ToChainingBusTriggers.Update rebuilds this flag every frame from its three alignment flags.
	if(ToChainingBusTriggers.staticBoolMakeToChainBus)
		{
			if(this.CameraMain!=null&&this.CameraToChain!=null && this.CameraReverseView!=null && this.CameraDriverView!=null&&this.CameraMirrorView!=null)
		{
				this.CameraMain.enabled=false;
				this.CameraToChain.enabled=true;
				this.CameraReverseView.enabled=false;
				this.CameraDriverView.enabled=false;
				this.CameraMirrorView.enabled=false;
			}
			if(PlayerPakBusRigid!=null)
			{
				// Zeroing both velocities every frame holds this body in place while the chain
				// prompt is up.
				this.PlayerPakBusRigid.velocity=Vector3.zero;
				this.PlayerPakBusRigid.angularVelocity=Vector3.zero;
			}
			this.blinkTimerToChainButton += Time.deltaTime;
			// Example: at 60 frames per second, roughly 49 frames pass before the timer exceeds
			// 0.8 and the button flips.
			if(this.blinkTimerToChainButton>0.8f)
			{
				this.BooltimerTochainbtn=!this.BooltimerTochainbtn;
				if(this.BooltimerTochainbtn)
				{
					this.GobjBtnToChainNow.SetActive(true);
				}
				else
				{
					this.GobjBtnToChainNow.SetActive(false);
				}
				this.blinkTimerToChainButton=0f;
			}
			if(ArrayToChainingBuses[0]!=null)
			{
			}
		}
		else
		{
			// Not ready: hide the button and pick the camera. The main camera is restored only
			// when neither multi-camera nor reverse camera is active; with the reverse camera
			// active, nothing here changes the cameras.
			if(this.GobjBtnToChainNow!=null)
				this.GobjBtnToChainNow.SetActive(false);


			if(!BusDoorAnimationCtrlr.BoolMultiCamera)
			{
				if(this.GameCtrlr!=null && !this.GameCtrlr.BoolReverseCamera)
				{
					if(this.CameraMain!=null&&this.CameraToChain!=null && this.CameraReverseView!=null && this.CameraDriverView!=null&&this.CameraMirrorView!=null)
					{
						this.CameraMain.enabled=true;
						this.CameraToChain.enabled=false;
						this.CameraReverseView.enabled=false;
						this.CameraDriverView.enabled=false;
						this.CameraMirrorView.enabled=false;
					}
				}
			}
			else if(BusDoorAnimationCtrlr.BoolMultiCamera)
			{
				if(this.CameraMain!=null&&this.CameraToChain!=null && this.CameraReverseView!=null && this.CameraDriverView!=null&&this.CameraMirrorView!=null)
				{
					this.CameraMain.enabled=false;
					this.CameraToChain.enabled=false;
					this.CameraReverseView.enabled=false;
					this.CameraDriverView.enabled=true;
					this.CameraMirrorView.enabled=false;
				}
			}
		}
		// This runs after the branch above, so during the 3 seconds after a press it overrides the
		// main or driver camera chosen there.
		if(this.BoolTochainNow)
		{
			if(this.CameraMain!=null&&this.CameraToChain!=null && this.CameraReverseView!=null && this.CameraDriverView!=null&&this.CameraMirrorView!=null)
			{
				this.CameraMain.enabled=false;
				this.CameraToChain.enabled=true;
				this.CameraReverseView.enabled=false;
				this.CameraDriverView.enabled=false;
				this.CameraMirrorView.enabled=false;
			}
		}
	}
	/// <summary>
	/// Performs one tow stage when the ready flag is set. pos1 and rot1 are read first, so
	/// TochainBusPos must be assigned even when the flag is false.
	/// </summary>
	public void ButtonToChainBusNow()
	{
		this.pos1=TochainBusPos.transform.position;
		this.rot1=TochainBusPos.transform.rotation;
		if(ToChainingBusTriggers.staticBoolMakeToChainBus)
		{
			this.BoolTochainNow=true;
			// Stage 0 uses static bus 0, towable copy 0 and parking marker 0.
			if(towingBusesCounter==0)
			{
				if(this.ArrayStaticBuses[0]!=null)
				{
					this.ArrayStaticBuses[0].SetActive(false);
					if(this.ArrayToChainingBuses[0]!=null)
					{
						this.ArrayToChainingBuses[0].transform.position=pos1; 
						this.ArrayToChainingBuses[0].transform.rotation=rot1; 
						
						// Locking vertical and yaw joint motion and making the body kinematic pins
						// the copy at the snapped pose until the timed steps release it.
						ArrayToChainingBuses[0].GetComponent<ConfigurableJoint>().yMotion=ConfigurableJointMotion.Locked;
						ArrayToChainingBuses[0].GetComponent<ConfigurableJoint>().angularYMotion=ConfigurableJointMotion.Locked;
						ArrayToChainingBuses[0].GetComponent<Rigidbody>().isKinematic=true;
						this.ArrayToChainingBuses[0].SetActive(true);
					}
					if(this.GObjHook!=null)
						this.GObjHook.SetActive(true);
					
					// Besides switching cameras, this call schedules the release steps at 3 and 7
					// seconds.
					MethodInvokingDefaultCameras();
					if(this.ToChainCollider1!=null && this.ToChainCollider2!=null && this.ToChainCollider3!=null)
					{
						this.ToChainCollider1.SetActive(false);
						this.ToChainCollider2.SetActive(false);
						this.ToChainCollider3.SetActive(false);
					}
					// All three alignment flags are cleared, not only the ready flag, because
					// ToChainingBusTriggers.Update rebuilds the ready flag from them every frame.
					ToChainingBusTriggers.BoolMakeToChainBus1=false;
					ToChainingBusTriggers.BoolMakeToChainBus2=false;
					ToChainingBusTriggers.BoolMakeToChainBus3=false;
					ToChainingBusTriggers.staticBoolMakeToChainBus = false;
					if(this.GobjBtnToChainNow!=null)
						this.GobjBtnToChainNow.SetActive(false);
					if(arrayToChainBusParkings[0]!=null)
						arrayToChainBusParkings[0].SetActive(true);

				}
			}
			
			else if(towingBusesCounter==1)
			{
				
				// Stage 1 uses static bus 1, towable copy 1 and parking marker 2.
				if(this.ArrayStaticBuses[1]!=null)
				{
					this.ArrayStaticBuses[1].SetActive(false);
					if(this.ArrayToChainingBuses[1]!=null)
					{
						this.ArrayToChainingBuses[1].transform.position=pos1; 
						this.ArrayToChainingBuses[1].transform.rotation=rot1; 

						ArrayToChainingBuses[1].GetComponent<ConfigurableJoint>().yMotion=ConfigurableJointMotion.Locked;
						ArrayToChainingBuses[1].GetComponent<ConfigurableJoint>().angularYMotion=ConfigurableJointMotion.Locked;
						ArrayToChainingBuses[1].GetComponent<Rigidbody>().isKinematic=true;
						this.ArrayToChainingBuses[1].SetActive(true);
					}

					if(this.GObjHook!=null)
						this.GObjHook.SetActive(true);

					MethodInvokingDefaultCameras();
					if(this.ToChainCollider1!=null && this.ToChainCollider2!=null && this.ToChainCollider3!=null)
					{
						this.ToChainCollider1.SetActive(false);
						this.ToChainCollider2.SetActive(false);
						this.ToChainCollider3.SetActive(false);
					}
					ToChainingBusTriggers.BoolMakeToChainBus1=false;
					ToChainingBusTriggers.BoolMakeToChainBus2=false;
					ToChainingBusTriggers.BoolMakeToChainBus3=false;
					ToChainingBusTriggers.staticBoolMakeToChainBus = false;
					if(this.GobjBtnToChainNow!=null)
						this.GobjBtnToChainNow.SetActive(false);
					if(arrayToChainBusParkings[2]!=null)
						arrayToChainBusParkings[2].SetActive(true);

				}
			}
			else if(towingBusesCounter==2)
			{
				// Stage 2 hides static bus 2 but repositions and reuses towable copy 0, then shows
				// parking marker 0.
				if(this.ArrayStaticBuses[2]!=null)
				{
					this.ArrayStaticBuses[2].SetActive(false);
					if(this.ArrayToChainingBuses[0]!=null)
					{
						this.ArrayToChainingBuses[0].transform.position=pos1; 
						this.ArrayToChainingBuses[0].transform.rotation=rot1; 


						ArrayToChainingBuses[0].GetComponent<ConfigurableJoint>().yMotion=ConfigurableJointMotion.Locked;
						ArrayToChainingBuses[0].GetComponent<ConfigurableJoint>().angularYMotion=ConfigurableJointMotion.Locked;
						ArrayToChainingBuses[0].GetComponent<Rigidbody>().isKinematic=true;
						this.ArrayToChainingBuses[0].SetActive(true);
					}
					if(this.GObjHook!=null)
						this.GObjHook.SetActive(true);

					MethodInvokingDefaultCameras();
					if(this.ToChainCollider1!=null && this.ToChainCollider2!=null && this.ToChainCollider3!=null)
					{
						this.ToChainCollider1.SetActive(false);
						this.ToChainCollider2.SetActive(false);
						this.ToChainCollider3.SetActive(false);
					}
					ToChainingBusTriggers.BoolMakeToChainBus1=false;
					ToChainingBusTriggers.BoolMakeToChainBus2=false;
					ToChainingBusTriggers.BoolMakeToChainBus3=false;
					ToChainingBusTriggers.staticBoolMakeToChainBus = false;
					if(this.GobjBtnToChainNow!=null)
						this.GobjBtnToChainNow.SetActive(false);
					if(arrayToChainBusParkings[0]!=null)
						arrayToChainBusParkings[0].SetActive(true);


					// Removes the temporary parking that ToChainingBusTriggers shows after the
					// second unchaining.
					if(objDestinationTempParking2!=null)
					{
						objDestinationTempParking2.GobjDestinationTempParking2.SetActive(false);
						Destroy(objDestinationTempParking2.GobjDestinationTempParking2);
					}
				}
			}
		}

		// This block and the counter increment run on every call, whether or not the ready flag
		// was set.
		if(this.GobjCollider2ForSecondTowingBus!=null)
		{
			this.GobjCollider2ForSecondTowingBus.SetActive(true);
			this.GobjCollider2ForSecondTowingBus=null;
		}
		this.towingBusesCounter=this.towingBusesCounter+1;
	}
	/// <summary>
	/// Switches to the chaining camera and queues the timed release. Invoke calls its targets by
	/// name, so renaming either target method stops it from running.
	/// </summary>
	void MethodInvokingDefaultCameras()
	{
		if(this.CameraMain!=null && this.CameraToChain!=null && CameraReverseView!=null && CameraDriverView!=null)
		{
			this.CameraMain.enabled=false;
			this.CameraReverseView.enabled=false;
			this.CameraDriverView.enabled=false;
			this.CameraMirrorView.enabled=false;
			this.CameraToChain.enabled=true;
		}
		this.Invoke("MethodInvokingDefaultCameras2",3);
		this.Invoke("MethodInvokingFreeYMotion",7);
	}
	/// <summary>
	/// After 3 seconds both towable copies become dynamic and the reverse-view camera replaces the
	/// chaining camera. Clearing BoolTochainNow stops Update from forcing the chaining camera.
	/// </summary>
	void MethodInvokingDefaultCameras2()
	{
		if(ArrayToChainingBuses[0]!=null)
			ArrayToChainingBuses[0].GetComponent<Rigidbody>().isKinematic=false;
		
		if(ArrayToChainingBuses[1]!=null)
			ArrayToChainingBuses[1].GetComponent<Rigidbody>().isKinematic=false;
		if(this.CameraMain!=null && this.CameraToChain!=null && CameraReverseView!=null && CameraDriverView!=null)
		{
			this.CameraMain.enabled=false;
			this.CameraToChain.enabled=false;
			CameraDriverView.enabled=false;
			CameraReverseView.enabled=true;
			this.BoolTochainNow=false;
		}
	}
	/// <summary>
	/// After 7 seconds the joint lets the towed bus move freely up and down and yaw within the
	/// joint's limits, instead of staying locked.
	/// </summary>
	void MethodInvokingFreeYMotion()
	{
		if(ArrayToChainingBuses[0]!=null)
		{
			ArrayToChainingBuses[0].GetComponent<ConfigurableJoint>().yMotion=ConfigurableJointMotion.Free;
			ArrayToChainingBuses[0].GetComponent<ConfigurableJoint>().angularYMotion=ConfigurableJointMotion.Limited;
		}
		if(ArrayToChainingBuses[1]!=null)
		{
			ArrayToChainingBuses[1].GetComponent<ConfigurableJoint>().yMotion=ConfigurableJointMotion.Free;
			ArrayToChainingBuses[1].GetComponent<ConfigurableJoint>().angularYMotion=ConfigurableJointMotion.Limited;
		}
	}
}
