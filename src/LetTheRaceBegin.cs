/*
 * Shows a 3, 2, 1, GO countdown by swapping one Image's sprite as time passes. The player bus and
 * the AI bus are frozen until it ends. After just over 5 seconds the image is hidden, both
 * rigidbodies are released, and Update stops doing work.
 */
using UnityEngine;
using UnityEngine.UI;
//This is Responsible for 3,2,1,GO image at race levels

public class LetTheRaceBegin : MonoBehaviour
{
    public GameObject gobj321Go;
    Image img321Go;
    public Sprite spriteImg3;
    public Sprite spriteImg2;
    public Sprite spriteImg1;
    public Sprite spriteImgGo;
    float timer;
    bool boolRaceStart;
    public GameObject gobjPlayerBus;
    public GameObject gobjRacingAIBus;
    /// <summary>
    /// isKinematic keeps both buses out of physics during the countdown. Each assigned bus must
    /// have a Rigidbody.
    /// </summary>
    void Start()
    {
        if (gobjPlayerBus != null)
        {
            gobjPlayerBus.GetComponent<Rigidbody>().isKinematic = true;
        }
       if(gobjRacingAIBus!=null)
       {
           gobjRacingAIBus.GetComponent<Rigidbody>().isKinematic = true;
       }

        boolRaceStart = true;
        timer = 0;

        if (gobj321Go != null)
        {
            img321Go = gobj321Go.GetComponent<Image>();
            img321Go.sprite = spriteImg3;
        }
    }
    void Update()
    {
        if (boolRaceStart)
        {
           
            timer += Time.deltaTime;

            // The ifs are not exclusive, so the last one that passes wins each frame. Example: at
            // timer 3.5 the sprite is set to 3, then 2, then finally 1. The result is "3" for
            // about 2 seconds and every later image for about 1 second.
            if (timer > 0)
            {
                if (gobj321Go != null)
                {
                    img321Go.sprite = spriteImg3;

                }
            }
            if (timer > 2)
            {
                if (gobj321Go != null)
                {
                    img321Go.sprite = spriteImg2;

                }
            }
            if (timer > 3)
            {
                if (gobj321Go != null)
                {
                    img321Go.sprite = spriteImg1;

                }
            }
            if (timer > 4)
            {
                if (gobj321Go != null)
                {
                    img321Go.sprite = spriteImgGo;

                }
            }
            // Clearing boolRaceStart makes this release run only once. After it, the timer stops
            // advancing.
            if (timer > 5)
            {
                boolRaceStart = false;

                if (gobj321Go != null)
                {
                    gobj321Go.SetActive(false);

                }

                if (gobjPlayerBus != null)
                {
                    gobjPlayerBus.GetComponent<Rigidbody>().isKinematic = false;
                }
                if (gobjRacingAIBus != null)
                {
                    gobjRacingAIBus.GetComponent<Rigidbody>().isKinematic = false;
                }

            }
        }

    }
}
