using UnityEngine;

/// <summary>
/// Marks whether a traffic car is inside this lane zone; carril identifies the lane.
/// </summary>
public class coliderDetectaAuto : MonoBehaviour {

	public int carril;
	public bool libre = true;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//cuando inicia el trigger
	void OnTriggerEnter(Collider collider){
		if(collider.tag == "coliderAuto"){
			libre = false;
		}
	}
	
	//cuando termina el trigger
	void OnTriggerExit(Collider collider){
		if(collider.tag == "coliderAuto"){
			libre = true;
		}
	}

}
