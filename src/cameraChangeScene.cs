/*
 * Swaps cameras while an object named Cube is inside this object's trigger: entering shows
 * Camera_02 and hides Camera_01, and leaving reverses it.
 */
using UnityEngine;

public class cameraChangeScene : MonoBehaviour {
	
	public GameObject Camera_01;
	public GameObject Camera_02;
	
	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider other){
		
		Debug.Log("other GameObject Name=="+ other.gameObject.name);
		
		// Matching is by exact name; other colliders are only logged.
		if(other.gameObject.name=="Cube")
		{
			Camera_01.SetActive(false);
			Camera_02.SetActive(true);
		}
	}
	
	
	void OnTriggerExit(Collider other){
		
		Debug.Log("other GameObject Name=="+ other.gameObject.name);
		
		if(other.gameObject.name=="Cube")
		{
			Camera_01.SetActive(true);
			Camera_02.SetActive(false);
		}
	}
	
}
