/*
 * Clones prefabs onto every child of positionsParent in the editor when createObjects is ticked,
 * and groups the clones under one container object. The work runs in OnDrawGizmos, so it fires on
 * the next gizmo repaint. The flag is cleared straight away, so each tick rebuilds only once, and
 * the clones from the previous run are destroyed first.
 */
using UnityEngine;

public class addObjects : MonoBehaviour {

	public bool createObjects;
	public bool clonePosition = true;
	public bool cloneRotation = true;
	public GameObject positionsParent;
	public GameObject [] objectsToClone;
	public bool cloneRandom;


	GameObject [] currentObjects;
	GameObject objectsContainer;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnDrawGizmos(){

		if(objectsToClone!=null &&positionsParent!=null && createObjects){
		
			// Cleared before building, so the rebuild is not repeated on every later repaint.
			createObjects =false;
			if(currentObjects!=null){
				for (int i = 0;i <currentObjects.Length ;i ++ ){
					DestroyImmediate(currentObjects [i]);
				}
			}
		
			currentObjects = new GameObject[positionsParent.transform.childCount];
		
			if(objectsContainer==null){
				objectsContainer =new GameObject();
				objectsContainer.name = "objectsAdded";
			}
			// Starts at -1 so the first child takes index 0; with 3 prefabs and 5 children the
			// order is 0,1,2,0,1. In random mode, the next sequential pick continues from the last
			// random index.
			int curr =-1;
			for (int i = 0;i <positionsParent.transform.childCount ; i++) {
			
				curr++;
				if(curr>=objectsToClone.Length){
					curr=0;
				}
			
				if(cloneRandom){
					curr =Random.Range(0,objectsToClone.Length);	
				}
				currentObjects[i] = Instantiate(objectsToClone[curr]) as GameObject;
				if(clonePosition){
					currentObjects[i].transform.position = positionsParent.transform.GetChild(i).transform.position;
				}
				if(cloneRotation){
					currentObjects[i].transform.rotation =positionsParent.transform.GetChild(i).transform.rotation;
				}
				currentObjects[i].transform.parent = objectsContainer.transform;
			}
		}
	}
}
