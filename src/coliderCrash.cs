/*
 * Runs the crash response when an AI car's side or rear trigger ("izq", "der" or "bot" in lado)
 * touches a collider tagged coliderAutoTop or coliderAutoBot. OnTriggerEnter records the contact
 * and raises the shared staticVars.enChoqueAuto from 0 to 1. Update then takes that 1, sets it to
 * 2 and writes the response into the shared staticVars: speed scale, velVector, lado, tipoChoque
 * and velChoqueBorde. OnTriggerExit sets enChoqueAuto back to 0, so each contact goes enter, then
 * one or more responses, then exit.
 */
using UnityEngine;

public class coliderCrash : MonoBehaviour {

	public string lado;
	private bool enChoque;
	public GameObject auto;
	private siguePath control;
	private string tipoColider;
	private Transform autoPlayer;
	private bool choqueEjecutado;

	// Use this for initialization
	void Start () {
		autoPlayer = staticVars.carReal;
		control = auto.GetComponent<siguePath>();
		enChoque = false;
		choqueEjecutado = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Acts only while this trigger is in contact and the shared velVector.x is zero; every
		// side response sets x to a nonzero value, which keeps later frames out of this block
		// until x is zero again.
		if (staticVars.velVector.x == 0 && enChoque){//para el auto cuando se choca
			// carReal is read again here if it was still null at Start, because the side responses
			// rotate it.
			if(autoPlayer == null){
				autoPlayer = staticVars.carReal;
			}

			//si se choca en un lado izquierdo la varible enChoqueAuto cambia a 0 para q saque la velocidad del player y volta a 1 para que saque la velocidad a este
			if(staticVars.enChoqueAuto == 2 && lado != "bot" && !choqueEjecutado){
				staticVars.enChoqueAuto = 1;
			}
			// Setting the state to 2 before choosing the response means one arming gives one
			// response; lado is cleared so each branch sets its own.
			if(staticVars.enChoqueAuto == 1){
				staticVars.enChoqueAuto = 2;
				staticVars.lado = string.Empty;
				//detefine la velocidad en cada tipo de choque
				if(lado == "izq"){
					// Drifting into a left-side hit cuts speed hard (100 becomes 65) and pushes
					// sideways by -6; the y push is -70 or +70, depending on whether a top or bot
					// collider armed the crash.
					if(staticVars.enDerrape){
						staticVars.velocidadAuto *= 0.65f;
						staticVars.velVector.x = -6;
						if(tipoColider == "top"){
							staticVars.velVector.y = -70;
						}else if(tipoColider == "bot"){
							staticVars.velVector.y = 70;
						}
						staticVars.velVector.z = 0;
						staticVars.lado = "der";
						staticVars.tipoChoque = 5;
						staticVars.velChoqueBorde = 25f;
					}else{
						// A plain scrape barely slows (100 becomes 99.7) and aligns the player
						// car's rotation with this car; "espDer" is changed to "der" by
						// OnTriggerExit.
						staticVars.velocidadAuto *= 0.997f;
						staticVars.velVector.x = -0.1f;
						staticVars.velVector.y = 0;
						staticVars.velVector.z = 0;
						staticVars.lado = "espDer";
						staticVars.velChoqueBorde = 10f;
						staticVars.tipoChoque = 1;
						autoPlayer.rotation = auto.transform.rotation;
					}
				}else if(lado == "der"){
					// Mirror of the left side with the signs flipped; note the lower
					// velChoqueBorde of 20 against 25 on the left.
					if(staticVars.enDerrape){
						staticVars.velocidadAuto *= 0.65f;
						staticVars.velVector.x = 6;
						if(tipoColider == "top"){
							staticVars.velVector.y = 70;
						}else if(tipoColider == "bot"){
							staticVars.velVector.y = -70;
						}
						staticVars.velVector.z = 0;
						staticVars.lado = "izq";
						staticVars.tipoChoque = 5;
						staticVars.velChoqueBorde = 20f;
					}else{
						staticVars.velocidadAuto *= 0.997f;
						staticVars.velVector.x = 0.1f;
						staticVars.velVector.y = 0;
						staticVars.velVector.z = 0;
						staticVars.lado = "espIzq";
						staticVars.tipoChoque = 1;
						staticVars.velChoqueBorde = 10f;
						autoPlayer.rotation = auto.transform.rotation;
					}
				}else if(lado == "bot"){
					staticVars.lado = "bot";

					// Rear hits are graded by speed as a fraction of velMax. With velMax 200:
					// drifting gives type 5; 160 (at least 150) gives type 4 and 120; 100 (at
					// least 80) gives type 3 and 65; 40 (at least 30) gives type 2 and 26; 20
					// gives type 1 and 11.
					if(staticVars.enDerrape){
						staticVars.velocidadAuto *= 0.75f;
						staticVars.velVector.x = 0;
						staticVars.velVector.y = 70;
						staticVars.velVector.z = 0;
						staticVars.lado = "bot";
						staticVars.tipoChoque = 5;
						staticVars.velChoqueBorde = 20f;
						choqueEjecutado = true;
						// Only the drifting and top-speed tiers call autoChocado on this car's
						// siguePath.
						control.autoChocado();
					}else if(staticVars.velocidadAuto >= (staticVars.velMax * 0.75f)){
						staticVars.velocidadAuto *= 0.75f;
						staticVars.velVector.x = 0;
						staticVars.velVector.y = 60;
						staticVars.velVector.z = 0;
						staticVars.lado = "bot";
						staticVars.tipoChoque = 4;
						staticVars.velChoqueBorde = 20f;
						choqueEjecutado = true;
						control.autoChocado();

					}else if(staticVars.velocidadAuto >= (staticVars.velMax * 0.4f)){
						staticVars.velocidadAuto *= 0.65f;
						staticVars.velVector.x = 0;
						staticVars.velVector.y = 60;
						staticVars.velVector.z = 0;
						staticVars.lado = "bot";
						staticVars.tipoChoque = 3;
						staticVars.velChoqueBorde = 20f;
						choqueEjecutado = true;

					}else if(staticVars.velocidadAuto >= (staticVars.velMax * 0.15f)){
						staticVars.velocidadAuto *= 0.65f;
						staticVars.velVector.x = 0;
						staticVars.velVector.y = 60;
						staticVars.velVector.z = 0;
						staticVars.lado = "bot";
						staticVars.tipoChoque = 2;
						staticVars.velChoqueBorde = 15f;
						choqueEjecutado = true;


					}else{//si la velocidad es minima
						staticVars.velocidadAuto *= 0.55f;
						staticVars.velVector.x = 0;
						staticVars.velVector.y = 60;
						staticVars.velVector.z = 0;
						staticVars.lado = "bot";
						staticVars.tipoChoque = 1;
						staticVars.velChoqueBorde = 10f;
						choqueEjecutado = true;
					}
				}

				// Raised after every response that is written.
				staticVars.cambiarVelocidad = true;

			}
		}
	}

	//cuando inicia el trigger
	void OnTriggerEnter(Collider collider){
		// Ignores contacts once control.getMuerte() is true, and while any crash is still armed or
		// applied, so only one trigger at a time can start a crash.
		if(!control.getMuerte() && staticVars.enChoqueAuto == 0){
			if(collider.tag == "coliderAutoTop"){
				if(!enChoque){
					enChoque = true;
					tipoColider = "top";
					if(staticVars.enChoqueAuto == 0){
						staticVars.enChoqueAuto = 1;
					}
				}

			}else if(collider.tag == "coliderAutoBot"){
				if(!enChoque){
					enChoque = true;
					tipoColider = "bot";
					if(staticVars.enChoqueAuto == 0){
						staticVars.enChoqueAuto = 1;
					}
				}
			}
		}
	}

	//cuando termina el trigger
	void OnTriggerExit(Collider collider){
		// Exit resets the shared state to 0 whatever trigger armed it; the "espDer" and "espIzq"
		// values become "der" and "izq" only when contact ends.
		if(collider.tag == "coliderAutoTop"){
			if(enChoque){
				staticVars.enChoqueAuto = 0;
				enChoque = false;
				tipoColider = string.Empty;
				if(lado == "bot"){
					choqueEjecutado = false;
				}else if(staticVars.lado == "espDer"){
					staticVars.lado = "der";
				}else if(staticVars.lado == "espIzq"){
					staticVars.lado = "izq";
				}
			}
		}else if(collider.tag == "coliderAutoBot"){
			if(enChoque){
				staticVars.enChoqueAuto = 0;
				enChoque = false;
				tipoColider = string.Empty;
				if(lado == "bot"){
					choqueEjecutado = false;
				}else if(staticVars.lado == "espDer"){
					staticVars.lado = "der";
				}else if(staticVars.lado == "espIzq"){
					staticVars.lado = "izq";
				}
			}

		}
	}
}
