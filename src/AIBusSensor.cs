/*
 * Makes the assigned AI bus rigidbody kinematic, so physics stops moving it, while a
 * PlayerBus-tagged collider is inside this trigger, and restores it on exit.
 */
using UnityEngine;

public class AIBusSensor : MonoBehaviour {
	public Rigidbody AIRigidBus;

	bool BoolIsKinematic;
	
	void Start () {
		BoolIsKinematic = false;

	
	}
	
	// Update is called once per frame
	void Update () { 
	
		}
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "PlayerBus") {
						BoolIsKinematic = true;
			// Without an assigned bus, only the flag changes.
			if(AIRigidBus != null)
			{
				AIRigidBus.isKinematic = true;
			}
						

				}
				}

	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "PlayerBus") {
			BoolIsKinematic = false;

			if(AIRigidBus != null)
			{
				AIRigidBus.isKinematic = false;
			}
			
			
		}


		}

	}
