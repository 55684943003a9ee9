using UnityEngine;

/// <summary>
/// Scores an overtake when a traffic car reaches this trigger, then moves that car.
/// </summary>
public class mataAuto : MonoBehaviour {

	public GameObject auto;
	private siguePath control;

	private AudioSource[] pass;

	// Use this for initialization
	void Start () {
		control = auto.GetComponent<siguePath>();
	
		pass = new AudioSource[2];
		pass[0] = GameObject.Find("pass1").GetComponent<AudioSource>();
		pass[1] = GameObject.Find("pass2").GetComponent<AudioSource>();
	}

	void OnTriggerEnter(Collider collider){
		if(collider.tag == "coliderAutoTop" || collider.tag == "coliderAutoBot"){
			// A crashed car gives no points.
			if(!control.getMuerte()){
				Debug.Log("trasladar!!");
				//se le agrega puntaje al pasar un auto
				if(!control.rival){
					staticVars.score += staticVars.pasarAuto;
				}else{
					staticVars.score += staticVars.pasarAutoRival;
				}
				
				//sonido de que paso un auto
				pass[Random.Range(0, 2)].Play();
				
				//se da formato a la puntuacion el texto: 0,000 se coloca solo donde el puntaje sea mayor a 1000
				staticVars.scoreMC.text = staticVars.configScore(staticVars.score.ToString());
				
				control.trasladar();
				
				//se anima el mensaje de q se ha pasado un auto
				staticVars.passMC[staticVars.indexPassMC].gotoAndPlay("ini");
				staticVars.passMCBool[staticVars.indexPassMC] = false;
				// Cycles through five messages, indices 0 to 4.
				staticVars.indexPassMC++;
				if(staticVars.indexPassMC > 4){
					staticVars.indexPassMC = 0;
				}
			}
		}
	}
}
