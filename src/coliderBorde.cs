/*
 * Slows the car and knocks it back when one of its side colliders touches a track border. Trigger
 * callbacks record which border is being touched, choosing the flag from this collider's lado and
 * from whether the car is drifting. Update checks those flags every frame. When a flag is set and
 * the shared velVector.x is zero, the car's speed is cut. staticVars then gets a push vector, a
 * side, a crash type and a bounce speed that depend on how fast the car was going.
 */
using UnityEngine;

public class coliderBorde : MonoBehaviour
{	
	/// <summary>
	/// Set when entering a border trigger and cleared when leaving either border; they stay set
	/// while contact lasts, so the response can repeat once velVector.x is back at zero.
	/// </summary>
	private bool enLadoIzq;
	private bool enLadoDer;
	/// <summary>
	/// Which side of the car this collider sits on, "der" or "izq"; with any other value the
	/// triggers set no flag.
	/// </summary>
	public string lado;
	
	// Use this for initialization
	void Start () {
		enLadoIzq=false;
		enLadoDer=false;
		// Each instance's Start zeroes these shared staticVars values.
		staticVars.delta=0;
		staticVars.vectorGiro.x=0;
		staticVars.vectorGiro.y=0;
		staticVars.vectorGiro.z=0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		compruebaColisiones();
		
	}
	
	private float ROTACION;
	
	private void compruebaRotacion()
	{
		
		float angleChanged=staticVars.deltaTime*240f;
		
		if(ROTACION>=angleChanged){
			staticVars.carReal.Rotate(0.0f, angleChanged, 0.0f);
			ROTACION-=angleChanged;
		}else if(ROTACION<=-angleChanged){
			staticVars.carReal.Rotate(0.0f, -angleChanged, 0.0f);
			ROTACION+=angleChanged;
		}else{
			ROTACION=0;
		}
		
	}
	
	private void compruebaColisiones(){
		
		
		// A new response is applied only while velVector.x is exactly 0; every tier below sets it
		// to a nonzero value, so no further response runs until something resets x to 0.
		if(staticVars.velVector.x==0){
		
			// enLadoDer is tested first, so if both flags are set the right-border response runs.
			if(enLadoDer){
				
				if(lado=="der"){
					// Drifting into a border is the harshest case at any speed: speed is
					// multiplied by 0.6, with crash type 5.
					if(staticVars.enDerrape){
						
						staticVars.velocidadAuto*=0.6f;
						staticVars.velVector.x=-9;
					    staticVars.velVector.y=-70;
					    staticVars.velVector.z=0;
						staticVars.lado="der";
						staticVars.tipoChoque=5;
						staticVars.velChoqueBorde=25;
						
					}else{
						// Non-drift tiers are picked by fraction of velMax. With velMax 200, a
						// speed of 170 clears 160 and becomes 110.5 with type 4, while 90 falls
						// into the 0.25 tier (50) and becomes 72 with type 2.
						if(staticVars.velocidadAuto>=staticVars.velMax*0.8f){
							staticVars.velocidadAuto*=0.65f;
							staticVars.velVector.x=-6;
						    staticVars.velVector.y=-60;
						    staticVars.velVector.z=0;
							staticVars.lado="der";
							staticVars.tipoChoque=4;
							staticVars.velChoqueBorde=20;
						}else if(staticVars.velocidadAuto>=staticVars.velMax*0.50f){
							staticVars.velocidadAuto*=0.75f;
							staticVars.velVector.x=-5;
						    staticVars.velVector.y=-60;
						    staticVars.velVector.z=0;
							staticVars.lado="der";
							staticVars.tipoChoque=3;
							staticVars.velChoqueBorde=20;
						}else if(staticVars.velocidadAuto>=staticVars.velMax*0.25f){
							staticVars.velocidadAuto*=0.8f;
							staticVars.velVector.x=-3;
						    staticVars.velVector.y=-60;
						    staticVars.velVector.z=0;
							staticVars.lado="der";
							staticVars.tipoChoque=2;
							staticVars.velChoqueBorde=15;
						}else{
							// Below a quarter of velMax the hit is mild: speed is multiplied by
							// 0.9 and x gets only a small push.
							staticVars.velocidadAuto*=0.9f;
							staticVars.velVector.x=-0.25f;
						    staticVars.velVector.y=-60;
						    staticVars.velVector.z=0;
							staticVars.lado="der";
							staticVars.velChoqueBorde=10;
							staticVars.tipoChoque=1;
						}
					}
				}else if(lado=="izq"){
					if(staticVars.enDerrape){
						staticVars.velocidadAuto*=0.6f;
						staticVars.velVector.x=-9;
					    staticVars.velVector.y=70;
					    staticVars.velVector.z=0;
						staticVars.lado="der";
						staticVars.tipoChoque=5;
						staticVars.velChoqueBorde=25;
					}else{
						if(staticVars.velocidadAuto>=staticVars.velMax*0.8f){
							staticVars.velocidadAuto*=0.65f;
							staticVars.velVector.x=-6;
							staticVars.velVector.y=-60;
						    staticVars.velVector.z=0;
							staticVars.lado="der";
							staticVars.tipoChoque=4;
							staticVars.velChoqueBorde=20;
						}else if(staticVars.velocidadAuto>=staticVars.velMax*0.50f){
							staticVars.velocidadAuto*=0.75f;
							staticVars.velVector.x=-5;
						    staticVars.velVector.y=-60;
						    staticVars.velVector.z=0;
							staticVars.lado="der";
							staticVars.tipoChoque=3;
							staticVars.velChoqueBorde=20;
						}else if(staticVars.velocidadAuto>=staticVars.velMax*0.25f){
							staticVars.velocidadAuto*=0.8f;
							staticVars.velVector.x=-3;
						    staticVars.velVector.y=-60;
						    staticVars.velVector.z=0;
							staticVars.lado="der";
							staticVars.tipoChoque=2;
							staticVars.velChoqueBorde=15;
						}else{
							staticVars.velocidadAuto*=0.9f;
							staticVars.velVector.x=-0.25f;
						    staticVars.velVector.y=60;
						    staticVars.velVector.z=0;
							staticVars.lado="der";
							staticVars.velChoqueBorde=10;
							staticVars.tipoChoque=1;
						}
					}
				}
				// Raised after any right-border response, whichever tier ran.
				staticVars.cambiarVelocidad=true;
				
			}else if(enLadoIzq){
				
				if(lado=="der"){
					if(staticVars.enDerrape){
						staticVars.velocidadAuto*=0.6f;
						staticVars.velVector.x=-9;
					    staticVars.velVector.y=-70;
					    staticVars.velVector.z=0;
						staticVars.lado="izq";
						staticVars.tipoChoque=5;
						staticVars.velChoqueBorde=20;
						
					}else{
						// Left-border tiers use lower cut-offs of 0.75, 0.40 and 0.15 of velMax.
						// With velMax 200, a speed of 80 already reaches the 0.40 tier and drops
						// to 60 with type 3.
						if(staticVars.velocidadAuto>=staticVars.velMax*0.75f){
							staticVars.velocidadAuto*=0.65f;
							// Non-drift left-border pushes use a positive x, the mirror of the
							// negative x set for every right-border hit.
							staticVars.velVector.x=6;
						    staticVars.velVector.y=60;
						    staticVars.velVector.z=0;
							staticVars.lado="izq";
							staticVars.tipoChoque=4;
							staticVars.velChoqueBorde=20;
						}else if(staticVars.velocidadAuto>=staticVars.velMax*0.40f){
							staticVars.velocidadAuto*=0.75f;
							staticVars.velVector.x=5;
						    staticVars.velVector.y=60;
						    staticVars.velVector.z=0;
							staticVars.lado="izq";
							staticVars.tipoChoque=3;
							staticVars.velChoqueBorde=20;
						}else if(staticVars.velocidadAuto>=staticVars.velMax*0.15f){
							staticVars.velocidadAuto*=0.8f;
							staticVars.velVector.x=3;
						    staticVars.velVector.y=60;
						    staticVars.velVector.z=0;
							staticVars.lado="izq";
							staticVars.tipoChoque=2;
							staticVars.velChoqueBorde=15;
						}else{
							staticVars.velocidadAuto*=0.9f;
							staticVars.velVector.x=0.25f;
						    staticVars.velVector.y=60;
						    staticVars.velVector.z=0;
							staticVars.lado="izq";
							staticVars.tipoChoque=1;
							staticVars.velChoqueBorde=10;
						}
					}
				}else if(lado=="izq"){
					if(staticVars.enDerrape){
						staticVars.velocidadAuto*=0.6f;
						staticVars.velVector.x=9;
					    staticVars.velVector.y=70;
					    staticVars.velVector.z=0;
						staticVars.lado="izq";
						staticVars.tipoChoque=5;
						staticVars.velChoqueBorde=20;
						
					}else{
						if(staticVars.velocidadAuto>=staticVars.velMax*0.75f){
							staticVars.velocidadAuto*=0.65f;
							staticVars.velVector.x=6;
						    staticVars.velVector.y=60;
						    staticVars.velVector.z=0;
							staticVars.lado="izq";
							staticVars.tipoChoque=4;
							staticVars.velChoqueBorde=20;
						}else if(staticVars.velocidadAuto>=staticVars.velMax*0.40f){
							UnityEngine.Debug.Log("ENTRE AL CHOQUEEE POOO!!!! 2 Colider IZQ ");
							
							staticVars.velocidadAuto*=0.75f;
							staticVars.velVector.x=5;
						    staticVars.velVector.y=60;
						    staticVars.velVector.z=0;
							staticVars.lado="izq";
							staticVars.tipoChoque=3;
							staticVars.velChoqueBorde=20;
						}else if(staticVars.velocidadAuto>=staticVars.velMax*0.15f){
							staticVars.velocidadAuto*=0.8f;
							staticVars.velVector.x=2;
						    staticVars.velVector.y=60;
						    staticVars.velVector.z=0;
							staticVars.lado="izq";
							staticVars.tipoChoque=2;
							staticVars.velChoqueBorde=15;
						}else{
							staticVars.velocidadAuto*=0.9f;
							staticVars.velVector.x=0.25f;
						    staticVars.velVector.y=60;
						    staticVars.velVector.z=0;
							staticVars.lado="izq";
							staticVars.tipoChoque=1;
							staticVars.velChoqueBorde=10;
						}
					}
				}
				staticVars.cambiarVelocidad=true;
				
			}
		}
		
	}
	
	/// <summary>
	/// Touching the right border sets the right flag for a right-side collider; a left-side
	/// collider sets the right flag normally but the left flag while drifting. The left border
	/// below mirrors this.
	/// </summary>
	void OnTriggerEnter (Collider collider) {
	    if (collider.tag == "bordeDer") {
			if(lado=="der"){
				enLadoDer=true;
			}else if(lado=="izq"){
				if(staticVars.enDerrape){
					enLadoIzq=true;
				}else{
					enLadoDer=true;
				}
			}
			
	    }else if(collider.tag == "bordeIzq"){
			if(lado=="der"){
				if(staticVars.enDerrape){
					enLadoDer=true;
				}else{
					enLadoIzq=true;
				}
			}else if(lado=="izq"){
				enLadoIzq=true;
			}
		}
	}
	
	void OnTriggerExit (Collider collider) {
	    // Leaving either border clears both flags, so there is no border response until the car
	    // enters one again.
	    if (collider.tag == "bordeDer" || collider.tag == "bordeIzq") {
			enLadoDer=false;
			enLadoIzq=false;
		}
	}
	
}
