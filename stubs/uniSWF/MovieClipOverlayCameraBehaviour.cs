// Stand-in for uniSWF (not its code): the behaviour that puts a stage over a camera and plays
// its clips, one timeline frame per engine frame.
using UnityEngine;

public class MovieClipOverlayCameraBehaviour : MonoBehaviour
{
	public static string overlayCameraName = "Main Camera";

	public pumpkin.display.Stage stage = new pumpkin.display.Stage();
	public bool multitouch;

	/// <summary>The behaviour on the camera object of that name in the scene, added on first use.</summary>
	public static MovieClipOverlayCameraBehaviour instance
	{
		get
		{
			GameObject camera = GameObject.Find(overlayCameraName);
			if (camera == null) return null;
			MovieClipOverlayCameraBehaviour found = camera.GetComponent<MovieClipOverlayCameraBehaviour>();
			return found != null ? found : camera.AddComponent<MovieClipOverlayCameraBehaviour>();
		}
	}

	void Update()
	{
		stage.Advance();
	}
}
