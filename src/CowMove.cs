/*
 * Drives a walking actor through a small state machine kept in counter: at 0 one Move call is
 * queued for half a second later, 1 walks toward Target1, 3 walks toward Target2, and -1 ends the
 * run. Trigger contacts advance the state, with DropPoint1 switching to Target2 and DropPoint2
 * destroying the object, while CowMoveTrue decides when this component is enabled.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CowMove : MonoBehaviour
{
    public Transform Target1;
    public Transform Target2;
    public float speed;
    public int counter;
    /// <summary>
    /// Cached transform used for turning; it is private and unserialized, so Start fills it.
    /// </summary>
    Transform _me;
    public GameObject animation;
    public AudioClip MoveSound;

    private bool FootSoundBool = true;
    // Use this for initialization
    void Start()
    {
        counter = 0;

        if (!_me)
        {
            _me = transform;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (counter == 1)
        {
            animation.GetComponent<Animation>().Play("walk");
            // The step sound plays once for the life of this component, because the flag is never
            // set back to true.
            if (FootSoundBool)
            {
                if (MoveSound != null)
                {
                    GetComponent<AudioSource>().PlayOneShot(MoveSound, 1.0f);
                }

                FootSoundBool = false;
            }
            var step = speed * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, Target1.position, step);
            // Turns gradually toward the target, then keeps only the yaw so the model stays
            // upright even when the target sits higher or lower.
            _me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(Target1.position - _me.position), Time.deltaTime * 9f);
            _me.eulerAngles = new Vector3(0f, _me.eulerAngles.y, 0f);
        }

        if (counter == 3)
        {
            animation.GetComponent<Animation>().Play("walk");
            var step = speed * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, Target2.position, step);
            _me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(Target2.position - _me.position), Time.deltaTime * 9f);
            _me.eulerAngles = new Vector3(0f, _me.eulerAngles.y, 0f);
        }

        // Move is queued once while counter is 0, so it cannot undo the switch at DropPoint1.
        if (counter == 0 && !IsInvoking("Move"))
        {
            Invoke("Move", 0.5f);
        }


    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "DropPoint1")
        {
            counter = 3;
        }
        if (other.gameObject.tag == "DropPoint2")
        {
            counter = -1;
            animation.GetComponent<Animation>().Play("idle");

            Destroy(this.gameObject);
        }
    }
    void Move()
    {
        counter = 1;
    }
    void MoveInsideBus()
    {
        counter = 3;
    }
}
