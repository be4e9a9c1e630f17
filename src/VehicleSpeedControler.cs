using UnityEngine;
using SWS;

/// <summary>
/// Drives the bus along its route from the throttle and direction that CarControles sets, and stops it while
/// BusStop holds it at a stop or the destination.
/// </summary>
public class VehicleSpeedControler : MonoBehaviour {
	public UILabel SpeedLabel;
	public bool BusStoppedAtRightPlace,BusReachedAtDestination;
	public float MotorTorque,SpeedBoost,SpeedValue;
	public bool MOve;
	splineMove _MoveScript;
	// Use this for initialization
	void Start () {
		_MoveScript=gameObject.GetComponent<splineMove>();
	}
	
	// Update is called once per frame
	void Update () {
		if(MOve && !BusStoppedAtRightPlace && !BusReachedAtDestination)
		SpeedValue=SpeedBoost;
		else
		SpeedValue=0;
		// MotorTorque -1 drives the route backwards; BusStop judges the arrival speed from this.
		_MoveScript.speed=SpeedValue*MotorTorque;
		SpeedLabel.text=" "+(int)SpeedValue;
	}
}
