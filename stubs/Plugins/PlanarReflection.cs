// Stand-in for the planar reflection renderer of the water asset. Nothing is rendered: it keeps the
// water tile and camera last handed to it.
using UnityEngine;

public class PlanarReflection : MonoBehaviour
{
	public Transform tile { get; private set; }
	public Camera renderingCamera { get; private set; }

	public void WaterTileBeingRendered(Transform tr, Camera currentCam)
	{
		tile = tr;
		renderingCamera = currentCam;
	}
}
