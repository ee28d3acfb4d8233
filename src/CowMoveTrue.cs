/*
 * Gates the two walking actors and the scene lights from this object's position and shared static
 * values. Start hides the tip panel, switches off the three spotlights and disables both CowMove
 * components. Each frame the cows are released once Cow1 is within 70 units and
 * BusHornEventTriggers.IntCowMove has reached 2, and the lights follow
 * GameController.IntHeadLights. Trigger contacts either flag mission failure or show the tip
 * panel, which BtnGotIt dismisses.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CowMoveTrue : MonoBehaviour {

    public GameObject GObjCow1;
    public GameObject GObjCow2;
    public Transform Cow1;
    public GameObject SpotLightDim1;
    public GameObject SpotLightDim2;
    public GameObject SpotLightFull;
    public GameController _missionFailed;
    public GameObject tipTextPanel;
    public GameObject tipTextColliderGObj;

    // Use this for initialization
    void Start () {

        if (tipTextPanel != null)
        {
            this.tipTextPanel.SetActive(false);
        }

        if (SpotLightDim1 != null && SpotLightDim2 != null && SpotLightFull != null)
        {
            this.SpotLightDim1.SetActive(false);
            this.SpotLightDim2.SetActive(false);
            this.SpotLightFull.SetActive(false);
        }

		if (GObjCow1 != null && GObjCow2 != null)
		{
			this.GObjCow1.GetComponent<CowMove>().enabled = false;
			this.GObjCow2.GetComponent<CowMove>().enabled = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (Cow1 != null)
		{
			float dist = Vector3.Distance(Cow1.position, transform.position);

			// Outside the 70-unit range the shared count is reset to 0 every frame, so only a
			// count built up while nearby can release the cows; two increments made at distance 80
			// are cleared before they take effect.
			if (dist < 70)
			{
				if (BusHornEventTriggers.IntCowMove >= 2)
				{
					if (GObjCow1 != null && GObjCow2 != null)
					{
						this.GObjCow1.GetComponent<CowMove>().enabled = true;
						this.GObjCow2.GetComponent<CowMove>().enabled = true;
					}
				}
			}
			else
			{
				BusHornEventTriggers.IntCowMove = 0;
			}
		}

		// Value 1 turns every light off, 2 adds both dim lights and leaves the full light as it
		// was, 3 turns all three on, and any other value leaves the lights unchanged.
		if (GameController.IntHeadLights == 1)
		{
			if (SpotLightDim1 != null && SpotLightDim2 != null && SpotLightFull != null)
			{
				this.SpotLightDim1.SetActive(false);
				this.SpotLightDim2.SetActive(false);
				this.SpotLightFull.SetActive(false);
			}
		}
		else if (GameController.IntHeadLights == 2)
		{
			if (SpotLightDim1 != null && SpotLightDim2 != null && SpotLightFull != null)
			{
				this.SpotLightDim1.SetActive(true);
				this.SpotLightDim2.SetActive(true);
			}
		}
		else if (GameController.IntHeadLights == 3)
		{
			if (SpotLightDim1 != null && SpotLightDim2 != null && SpotLightFull != null)
			{
				this.SpotLightDim1.SetActive(true);
				this.SpotLightDim2.SetActive(true);
				this.SpotLightFull.SetActive(true);
			}
		}
	}


    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Cow")
        {
            if (_missionFailed != null)
            {

                _missionFailed.PropMissionFailed = true;
            }
        }

        if (other.gameObject.tag == "NearCow")
        {
            if (tipTextPanel != null)
            {
                this.tipTextPanel.SetActive(true);
            }

        }
    }

    /// <summary>
    /// Deactivates the tip collider object as well as the panel.
    /// </summary>
    public void BtnGotIt()
    {
        if (tipTextColliderGObj != null)
        {
            tipTextColliderGObj.SetActive(false);
        }

        if (tipTextPanel != null)
        {
            this.tipTextPanel.SetActive(false);
        }

    }
}
