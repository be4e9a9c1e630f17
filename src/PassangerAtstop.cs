/*
 * Waits until the bus tagged "Bus" reports BusReachedAtDestination, then after 1.5 s replaces this
 * waiting passenger with PassengerOut.
 */
using UnityEngine;

public class PassangerAtstop : MonoBehaviour {
	public GameObject PassengerOut,CommingBus;
	VehicleSpeedControler BusShedulegScript;
	bool onceplease;
	public Transform ExitPoint;
	// Use this for initialization
	void Start () {
		CommingBus = GameObject.FindGameObjectWithTag("Bus");
		BusShedulegScript = CommingBus.GetComponent<VehicleSpeedControler>();
	}
	
	// Update is called once per frame
	void Update () {
		
		if(BusShedulegScript.BusReachedAtDestination && !onceplease)
		{
			Invoke("SetActiveDummy", 1.5f );
			
		}
	}
	
	public void SetActiveDummy()
	{
		PassengerOut.SetActive(true);
		// PassengerOut is detached first so that deactivating this object does not hide it too.
		PassengerOut.transform.SetParent(null);
		this.gameObject.SetActive(false);
	}
}
