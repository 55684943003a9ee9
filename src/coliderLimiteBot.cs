using UnityEngine;

/// <summary>
/// Holds the shared flag true while the limit trigger overlaps this object.
/// </summary>
public class coliderLimiteBot : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	//cuando inicia el trigger
	void OnTriggerEnter(Collider collider){
		if(collider.tag == "coliderLimiteBot"){
			staticVars.detenerColiderLimite = true;
			
		}
	}
	
	//cuando termina el trigger
	void OnTriggerExit(Collider collider){
		if(collider.tag == "coliderLimiteBot"){
			staticVars.detenerColiderLimite = false;
		}
	}
}
