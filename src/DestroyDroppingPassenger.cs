/*
 * While DroppingPassenger exists, flips the BusDoor box collider each time more than 0.1 seconds
 * have built up, and destroys that passenger on touching a DropPoint2 trigger. After the destroy
 * the null check stops the toggling, leaving the collider in its last state.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DestroyDroppingPassenger : MonoBehaviour {

    public GameObject DroppingPassenger;
    private float timer;
    private bool DoorColliderOn;
    // Use this for initialization
    void Start()
    {
        timer = 0;
        DoorColliderOn = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (DroppingPassenger != null)
        {
            timer += Time.deltaTime;
            if (timer > 0.1)
            {
                // Re-enabling the collider lets Unity report fresh trigger entries for objects
                // already inside it.
                DoorColliderOn = !DoorColliderOn;
                if (DoorColliderOn == true)
                {
                    GameObject.Find("PakBus/BusDoor").GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    GameObject.Find("PakBus/BusDoor").GetComponent<BoxCollider>().enabled = false;
                }

                timer = 0;
            }
        }

    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "DropPoint2")
        {
            if (DroppingPassenger != null)
            {
                Destroy(DroppingPassenger);
            }
        }
    }
}
