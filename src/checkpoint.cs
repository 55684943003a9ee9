/*
 * When the car's top collider passes this trigger, adds time through the UniSwfControl found on
 * "camara2D" at Start.
 */
using UnityEngine;

public class checkpoint : MonoBehaviour {
	private UniSwfControl swfControl;
	// Use this for initialization
	void Start () {
		swfControl=GameObject.Find("camara2D").GetComponent<UniSwfControl>();
	}
	
	void OnTriggerEnter (Collider collider) {
	    if (collider.tag == "coliderAutoTop") {
			swfControl.sumaTiempo();
	    }
	}
	
}
