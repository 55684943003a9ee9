/*
 * Each LateUpdate, unless detenerColiderLimite is set, moves the limite object along
 * staticVars.path by a fraction that grows with car speed. It keeps that fraction from falling
 * behind the shared porcentajeActual and writes the fraction back there.
 */
using UnityEngine;

public class limiteGiroAuto : MonoBehaviour {
	
	public GameObject limite;
	private float porcentaje;
	private float velocidad;
	public float factorRotacion = 6f;
	public bool restarPorcentaje = false;


	// Use this for initialization
	void Start () {
		porcentaje = 0.001f;
		restarPorcentaje = false;
	}

	/// <summary>
	/// Maps speed 0 to velMax linearly onto a step from dminsp to dmaxsp. At deltaTime 1/60 the
	/// range is about 7.7e-7 to 1.15e-4, so half of velMax gives about 5.8e-5.
	/// </summary>
	float calculaVelocidad(){

	float dminsp = 1e-6f * staticVars.deltaTime*60.0f/1.3f;
    float dmaxsp = 1.5e-4f * staticVars.deltaTime*60.0f/1.3f;
    float vmin = 0f;
    float vmax = staticVars.velMax;
    float velSlope = (dmaxsp - dminsp) / (vmax - vmin);
    float velVal = velSlope * (staticVars.velocidadAuto - vmin) + dminsp;
    return velVal;
	}
	
	// Update is called once per frame
	void LateUpdate () {
		if(!staticVars.detenerColiderLimite){

			Vector3 puntoAModificar = staticVars.path.getPointOnPath(porcentaje);
			
			// LookAt is called before the move, so the object faces its new point from the old
			// one, along the path.
			limite.transform.LookAt(puntoAModificar);
			limite.transform.position = puntoAModificar;
			
			if(staticVars.porcentajeActual > porcentaje){
				porcentaje = staticVars.porcentajeActual;
			}
		
			porcentaje = porcentaje + calculaVelocidad();
		
			staticVars.porcentajeActual = porcentaje;
			restarPorcentaje = false;

		}else{

		}
	}
}
