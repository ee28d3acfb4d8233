using UnityEngine;

public class PassengerPrefabsInstantiator : MonoBehaviour {


	public	GameObject myPassengerPrefab;
	GameObject myPassengerPrefabClone;



	// Use this for initialization
	void Start ()
	{
	
	
		
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}




	/// <summary>
	/// Spawns a passenger here only while the doors flag is set, and each call adds another.
	/// </summary>
	public void BusStop1Passengers ()
	{


		if (BusDoorsAnimation.BoolPassengerClone) {
			myPassengerPrefabClone = Instantiate(myPassengerPrefab ,transform.position , Quaternion.identity) as GameObject;
		}
	}



}
