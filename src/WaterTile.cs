/*
 * Passes each render of this water tile, with the tile's transform and the drawing camera, to a
 * PlanarReflection and a WaterBase. References left unset are looked up at Start on the parent, or
 * on this object if it has no parent.
 */
using UnityEngine;

[ExecuteInEditMode]
public class WaterTile : MonoBehaviour {
	public PlanarReflection reflection;
	public WaterBase waterBase;

	public void Start() {
		AcquireComponents();
	}

	private void AcquireComponents()
	{
		// "smart" initialization that looks in the parent for components
		// if they have not been explicitly set
		if (!reflection) {
			if (transform.parent) {
				reflection = transform.parent.GetComponent<PlanarReflection>();
			} else {
				reflection = transform.GetComponent<PlanarReflection>();
			}
		}
		
		if (!waterBase) {
			if (transform.parent) {
				waterBase = transform.parent.GetComponent<WaterBase>();
			} else {
				waterBase = transform.GetComponent<WaterBase>();
			}
		}		
	}

	public void OnWillRenderObject()
	{
		// Either lookup may find nothing, and that call is then skipped.
		if (reflection)
			reflection.WaterTileBeingRendered(transform, Camera.current);
		if (waterBase)
			waterBase.WaterTileBeingRendered(transform, Camera.current);
	}
}
