using UnityEngine;

/// <summary>
/// Needed to enable the depth texture on the main camera for soft particles in forward rendering mode.
/// </summary>
[RequireComponent(typeof(Camera))]
public class EnableCameraDepthInForward : MonoBehaviour {
	
	
	
	void Start () {
		Set();
	}
	
	
	/// <summary>
	/// Setter for this script. Called in Start.
	/// </summary>
	void Set() {
		// Only sets depth when no mode is on, so a mode another script already chose is left as it
		// is.
		if (camera.depthTextureMode == DepthTextureMode.None) {
			camera.depthTextureMode = DepthTextureMode.Depth;
		}
}
	
}
