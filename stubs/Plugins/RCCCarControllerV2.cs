// Stand-in for the car controller of the third-party vehicle physics asset (RCC). The car physics
// is not rebuilt: this holds the gear and control-mode state the game's scripts set and read.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
	/// <summary>True in forward gear, false in reverse.</summary>
	public static bool FWD_REWBool = true;

	/// <summary>The touch control mode, 1 to 3.</summary>
	public static int ControlCounter;
}
