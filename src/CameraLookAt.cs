/*
 * After each frame's updates, turns toward target, slerping by Time.deltaTime times
 * factorRotacion, so the turn rate follows frame time.
 */
using UnityEngine;


public class CameraLookAt : MonoBehaviour {
	public Transform target;
	public float factorRotacion = 6f;
	
	
	void Update () 
	{
		
	}
	
	void LateUpdate()
	{
		Quaternion rotation = Quaternion.LookRotation(target.position - transform.position);
		transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * factorRotacion);
    }
}
