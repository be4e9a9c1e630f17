/*
 * Spins every wheel about its local X axis at twice wheelTurnSpeed degrees per second.
 */
using UnityEngine;

public class trafficCar : MonoBehaviour {


	public float speed;
	public Transform[] wheelObjs;
	public float wheelTurnSpeed;
	void Start () {
	
	}
	

	void Update () {
	
		foreach(Transform wheelObj in wheelObjs){
			wheelObj.Rotate(wheelTurnSpeed * Time.deltaTime*2, 0, 0);
		}
		}
	}
