using UnityEngine;

/// <summary>
/// Shakes the camera object after a crash; the shake fades out and ends by itself.
/// </summary>
public class ShakeCamera : MonoBehaviour {
	
	public bool Shaking = false;
	public float duracion = 0.5f;
	
	private float fuerza;
	private float tiempoRestante;
	
	public void DoShake(float fuerzaShake){
		fuerza = fuerzaShake;
		tiempoRestante = duracion;
		Shaking = true;
	}
	
	// CarControl places the camera in Update, so the offset is added after it.
	void LateUpdate () {
		if(Shaking){
			tiempoRestante -= Time.deltaTime;
			if(tiempoRestante <= 0){
				Shaking = false;
			}else{
				transform.position += Random.insideUnitSphere * fuerza * tiempoRestante / duracion;
			}
		}
	}
}
