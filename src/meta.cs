/*
 * Finish-line trigger. When a collider tagged coliderTop enters, it marks car.ganaste, switches
 * from the two gameplay cameras to camaraEnd and fixes the speed at 42.5. From then on, Update
 * keeps the end camera aimed at the car and circling it while speed stays above zero.
 */
using UnityEngine;

public class meta : MonoBehaviour {


	public string nombreNivel = string.Empty;
	public CarControl car;
	private GameObject cameraEnd;
	private GameObject camaraFin;
	private bool fin;

	// Use this for initialization
	void Start () {
		cameraEnd = GameObject.Find("camaraEnd");
		camaraFin = GameObject.Find("camaraFinContainer");
	}
	
	// Update is called once per frame
	void Update () {
		if(fin){
			cameraEnd.transform.LookAt(car.transform);
			if(staticVars.velocidadAuto > 0){
				// The local sideways and forward drift, combined with LookAt each frame, circles
				// the car, and the container follows the car's position.
				cameraEnd.transform.Translate(staticVars.deltaTime * 4f, 0f, staticVars.deltaTime);
				camaraFin.transform.position = car.transform.position;
			}
		}
	}

	void OnTriggerEnter(Collider collider){
		Debug.Log("Q CTM PASA PO!! "+collider.tag);
		if(collider.tag == "coliderTop"){
			fin = true;
			
			car.ganaste = true;
			
			cameraEnd.camera.enabled = true;
			GameObject.Find("Camara Ambiente").camera.enabled = false;
			GameObject.Find("Camara Car").camera.enabled = false;
			
			//detiene adelantar el auto
			car.velActual = 42.5f;
			// The shared speed is set to match car.velActual, so code that reads velocidadAuto
			// sees the same value.
			staticVars.velocidadAuto = car.velActual;
		}
	}
	
	//cuando termina el trigger
	void OnTriggerExit(Collider collider){
		
	}
}
