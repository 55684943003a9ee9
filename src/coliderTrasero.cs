using UnityEngine;

/// <summary>
/// Blocks steering toward a limit; sinGiro 1 is set for the "der" side and 2 for the "izq" side.
/// </summary>
public class coliderTrasero : MonoBehaviour {

	public string tipo;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//cuando inicia el trigger
	void OnTriggerEnter(Collider collider){
		// The block is not set while drifting or crashing.
		if(!staticVars.enDerrape && !staticVars.enChoque){
			if(collider.tag == "coliderLimiteBot"){
				if(tipo == "der"){
					staticVars.sinGiro = 1;
				}else if(tipo == "izq"){
					staticVars.sinGiro = 2;
				}
			}
		}
	 }
	
	//cuando termina el trigger
	void OnTriggerExit(Collider collider){
		// Any exit clears the block, whatever side set it.
		if(collider.tag == "coliderLimiteBot"){
			staticVars.sinGiro = 0;
		}
	}
}
