/*
 * Keeps five passengers standing in the menu scene. Start spawns each of the five prefabs at the
 * point with the same number, and the private fields hold those live copies. When a copy is
 * destroyed, Unity's overloaded equality makes its field compare equal to null, so a later Update
 * spawns a fresh copy at the same point.
 */
using UnityEngine;


public class MenuPassIns : MonoBehaviour {


	public GameObject Passenger1;
	public GameObject Passenger2;
	public GameObject Passenger3;
	public GameObject Passenger4;
	public GameObject Passenger5;

	public GameObject PassInsPoint1;
	public GameObject PassInsPoint2;
	public GameObject PassInsPoint3;
	public GameObject PassInsPoint4;
	public GameObject PassInsPoint5;

	private GameObject Passenger01;
	private GameObject Passenger02;
	private GameObject Passenger03;
	private GameObject Passenger04;
	private GameObject Passenger05;


	void Start () {
	
	
		// Copies are spawned with no rotation, whatever rotation the spawn points have.
		Passenger01 = Instantiate (Passenger1, PassInsPoint1.transform.position, Quaternion.identity) as GameObject;
		Passenger02 = Instantiate (Passenger2, PassInsPoint2.transform.position, Quaternion.identity) as GameObject;
		Passenger03 = Instantiate (Passenger3, PassInsPoint3.transform.position, Quaternion.identity) as GameObject;
		Passenger04 = Instantiate (Passenger4, PassInsPoint4.transform.position, Quaternion.identity) as GameObject;
		Passenger05 = Instantiate (Passenger5, PassInsPoint5.transform.position, Quaternion.identity) as GameObject;
	
	
	}

	void Update () {
	
	
		// Each slot is checked on its own every frame, so a slot respawns at most once per frame.
		if (Passenger01 == null) {
			Passenger01 = Instantiate (Passenger1, PassInsPoint1.transform.position, Quaternion.identity) as GameObject;

		}
	
		if (Passenger02 == null) {
			Passenger02 = Instantiate (Passenger2, PassInsPoint2.transform.position, Quaternion.identity) as GameObject;
		
		}
	
		if (Passenger03 == null) {
			Passenger03 = Instantiate (Passenger3, PassInsPoint3.transform.position, Quaternion.identity) as GameObject;
		
		}


		if (Passenger04 == null) {
			Passenger04 = Instantiate (Passenger4, PassInsPoint4.transform.position, Quaternion.identity) as GameObject;
			
		
		}


		if (Passenger05 == null) {
		
			Passenger05 = Instantiate (Passenger5, PassInsPoint5.transform.position, Quaternion.identity) as GameObject;
		}

	}
}
