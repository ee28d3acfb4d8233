// Stand-in for the touch pedal / steering button of the third-party vehicle physics asset (RCC):
// whether the button is held.
using UnityEngine;

public class RCCUIController : MonoBehaviour
{
	public bool pressing;
}
