/*
 * Flashes a caution panel while the vehicle's speed is over 10 near a stop it has not yet reached.
 * Update measures the distance to the tagged pick and drop points each frame. OncePlease starts
 * the blink coroutine only once for each entry into that state. Leaving the state stops the
 * coroutine and hides the panel.
 */
using UnityEngine;
using System.Collections;

public class SpeedReduceAlert : MonoBehaviour {

	public GameObject PickPoint;
	public GameObject DropPOint;
	public float PicPointDistnce;
	public float DropPointDistance;
	public VehicleSpeedControler _VehicelSpeedController;
	public GameObject CautionBg;
	bool OncePlease;

	public GameObject Bus;
	public BusStop _BusStop;
	void Start () {
		PickPoint = GameObject.FindGameObjectWithTag ("PickPoint");
		DropPOint = GameObject.FindGameObjectWithTag ("DropPoint");
		_VehicelSpeedController = gameObject.GetComponent<VehicleSpeedControler> ();
		_BusStop = Bus.GetComponent<BusStop> ();
	}
	

	void Update () {
		PicPointDistnce = Vector3.Distance (transform.position, PickPoint.transform.position);
		DropPointDistance = Vector3.Distance (transform.position, DropPOint.transform.position);

		// The drop zone is a ring, 30 < distance <= 60. At speed 12, 25 units from the drop point,
		// no alert shows.
		if (_VehicelSpeedController.SpeedValue > 10 && PicPointDistnce <=60 &&!_BusStop.ReachedAtpickpoint ||_VehicelSpeedController.SpeedValue > 10 && DropPointDistance <= 60 && DropPointDistance > 30 &&!_BusStop.ReachedAtDropPoint) {
			if(!OncePlease)
			{
				OncePlease=true;
				StartCoroutine ("BlinkAlert");
			}
		}else {
			StopCoroutine ("BlinkAlert");
			OncePlease=false;
			CautionBg.SetActive (false);
		}
	}
	public IEnumerator BlinkAlert()
	{
		while(true){
			CautionBg.SetActive (true);
			yield return new WaitForSeconds (0.25f);
			CautionBg.SetActive (false);
			yield return new WaitForSeconds (0.25f);
			CautionBg.SetActive (true);
			yield return null;
		}
	
	}
}
