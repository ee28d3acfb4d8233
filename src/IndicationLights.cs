/*
 * Blinks the vehicle's left, right or hazard indicator objects and swaps the matching UI button
 * sprites in step. The public toggle methods, meant for buttons, set which mode is on. Update
 * drives the blinking from a single timer and loops the AudioSource while any mode is active.
 * Hazard mode overrides both single sides.
 */
using UnityEngine;
using UnityEngine.UI;

public class IndicationLights : MonoBehaviour {
	
	public GameObject RightIndicationLightsObj;
	public GameObject LeftIndicationLightsObj;
	
	bool BoolRightIndicationLights;
	bool BoolLeftIndicationLights;
	bool BoolDoubleIndicationLights;
	
	bool BoolTEMPRightIndicationLights;
	bool BoolTEMPLeftIndicationLights;
	bool BoolTEMP_DOUBLEIndicationLights;

	bool DoubleIndicatorsOn,DoubleIndicatorsLit;
	bool RightIndicatorOn,RightIndicatorLit;
	bool LeftIndicatorOn,LeftIndicatorLit;

	/// <summary>
	/// One accumulator is shared by all three modes. Each toggle resets it, and the toggles clear
	/// the opposing side so that only one single side uses it at a time.
	/// </summary>
	float timer;
	//for indicators button images
	private Image imageLeftIndicator;
	private Image imageRightIndicator;
	private Image imageHeadLightsSwitch;
	//indicator button images for left 
	public Sprite myFirstLeftImage;
	public Sprite mySecondLeftImage;
	//indicator button images for right
	public Sprite FirstRightImage;
	public Sprite SecondRightImage;
	//indicator sound
	public AudioSource DoubleIndicatorsAudio;

	/// <summary>
	/// The AudioSource must sit on this same GameObject. The two light objects must be assigned, or
	/// the SetActive calls throw.
	/// </summary>
	void Start () 
	{
        DoubleIndicatorsAudio = GetComponent<AudioSource>();
        DoubleIndicatorsAudio.Stop();
		
		RightIndicationLightsObj.SetActive(false);
		LeftIndicationLightsObj.SetActive(false);
		
		BoolRightIndicationLights = false;
		BoolTEMPRightIndicationLights = false;
		BoolTEMP_DOUBLEIndicationLights = false;
		BoolLeftIndicationLights = false;
		BoolTEMPLeftIndicationLights = false;
		


		DoubleIndicatorsOn = false;
		DoubleIndicatorsLit = false;

		LeftIndicatorOn = false;
		LeftIndicatorLit = false;

		RightIndicatorOn = false;
		RightIndicatorLit = false;

		timer = 0;

		//for indicater button
		imageLeftIndicator = GameObject.Find("ButtonLeftIndication").GetComponent<Image>();
		// The Find calls above need active scene objects named "ButtonLeftIndication" and
		// "ButtonRightIndication" with Image components when Start runs.
		imageLeftIndicator.sprite = myFirstLeftImage;
		//for right signal button
		imageRightIndicator = GameObject.Find("ButtonRightIndication").GetComponent<Image>();
		imageRightIndicator.sprite = FirstRightImage ;
		
	}
	
	void Update () 
	{
        // Audio is re-enabled and restarted only if it is not already playing, so the clip loops
        // for as long as any mode stays on.
        if (DoubleIndicatorsOn || RightIndicatorOn || LeftIndicatorOn)
        {
            DoubleIndicatorsAudio.enabled = true;
            if (!DoubleIndicatorsAudio.isPlaying)
            {
                DoubleIndicatorsAudio.Play();

            }
        }
        else
        {
            DoubleIndicatorsAudio.enabled = false;
            DoubleIndicatorsAudio.Stop();

        }

		// Hazards take priority: while DoubleIndicatorsOn is set the single-side flags are ignored
		// and both sides blink together.
		if (DoubleIndicatorsOn) 
		{
			timer+=Time.deltaTime;
			
			// Each crossing of 0.3 seconds flips the lit state, so a full on-off flash lasts about
			// 0.6 seconds. At 60 fps that is about 19 frames per half-cycle. Resetting to 0
			// instead of subtracting 0.3 drops the overshoot.
			if(timer>0.3)
			{
				DoubleIndicatorsLit =! DoubleIndicatorsLit;
				
				if(DoubleIndicatorsLit)
				{
					LeftIndicationLightsObj.SetActive(true);
					RightIndicationLightsObj.SetActive(true);
					imageRightIndicator.sprite = SecondRightImage;
					imageLeftIndicator.sprite = mySecondLeftImage;
				}
				else
				{
					LeftIndicationLightsObj.SetActive(false);
					RightIndicationLightsObj.SetActive(false);
					imageRightIndicator.sprite = FirstRightImage;
					imageLeftIndicator.sprite = myFirstLeftImage;
				}
				timer = 0;
			}
		}
		else if(!DoubleIndicatorsOn)
		{
			if(RightIndicatorOn)
			{
				timer += Time.deltaTime;
				if(timer > 0.3)
				{
					RightIndicatorLit = !RightIndicatorLit;
					if(RightIndicatorLit)
					{
						RightIndicationLightsObj.SetActive(true);
						imageRightIndicator.sprite = SecondRightImage;
					}
					else
					{
						RightIndicationLightsObj.SetActive(false);
						imageRightIndicator.sprite = FirstRightImage;
					}
					timer = 0;
				}
			}
			else
			{
				// Every frame the right side is off, its light is hidden and its sprite reset.
				// This also clears anything left lit when hazard mode ends.
				RightIndicationLightsObj.SetActive(false);
				imageRightIndicator.sprite = FirstRightImage;
			}
			
			if(LeftIndicatorOn)
			{
				timer += Time.deltaTime;
				if(timer > 0.3)
				{
					LeftIndicatorLit = !LeftIndicatorLit;
					if(LeftIndicatorLit)
					{
						LeftIndicationLightsObj.SetActive(true);
						imageLeftIndicator.sprite = mySecondLeftImage;
					}
					else
					{
						LeftIndicationLightsObj.SetActive(false);
						imageLeftIndicator.sprite = myFirstLeftImage;
					}
					timer = 0;
				}
			}
			else
			{
				LeftIndicationLightsObj.SetActive(false);
				imageLeftIndicator.sprite = myFirstLeftImage;
			}
		}	
	}
	
	void FixedUpdate()
	{
		
	}
	
	/// <summary>
	/// Turning hazards on or off clears both single sides, so after hazards end no side indicator
	/// resumes.
	/// </summary>
	public void DoubleIndications()
	{
		DoubleIndicatorsOn = !DoubleIndicatorsOn;
		RightIndicatorOn = false;
		LeftIndicatorOn = false;
		timer = 0;
		
	}
	
	/// <summary>
	/// Toggles right and cancels left. The shared timer restarts, so the first change comes after
	/// 0.3 seconds.
	/// </summary>
	public void RightIndication()
	{
		RightIndicatorOn = !RightIndicatorOn;
		LeftIndicatorOn = false;
		timer = 0;
	}
	
	/// <summary>
	/// Mirror of RightIndication: toggles left and cancels right.
	/// </summary>
	public void LeftIndication()
	{
		LeftIndicatorOn = !LeftIndicatorOn;
		RightIndicatorOn = false;
		timer = 0;
	}
}
