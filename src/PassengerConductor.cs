/*
 * Counts riders and sets BusFull and BusEmpty, which BusStop reads. PassengerIn marks the bus full
 * once the count reaches TargetPassenger. PassengerOut counts down and, at zero, marks it empty
 * and calls LevelUP.
 */
using UnityEngine;

public class PassengerConductor : MonoBehaviour {

	
	public int TotatalPassenger,TargetPassenger;
	public GameObject GameplayUI;
	/// <summary>
	/// Only BusEmpty starts true; BusFull defaults to false.
	/// </summary>
	public bool BusFull,BusEmpty = true;
	public GameplayUIController _GamePlayUIController;
	// Use this for initialization
	void Start () {
		
		_GamePlayUIController = GameplayUI.GetComponent<GameplayUIController>();
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void PassengerIn()
	{
		TotatalPassenger=TotatalPassenger+1;
		if(TotatalPassenger>=TargetPassenger)
		{
			BusFull=true;
			BusEmpty=false;
		}
	}
	public void PassengerOut()
	{
		if(TotatalPassenger!=0)
		{
			
			TotatalPassenger=TotatalPassenger-1;
		}
		// This check also runs when the count was already 0, so that call still calls LevelUP.
		if(TotatalPassenger==0)
		{
			BusFull = false;
			BusEmpty = true;
			_GamePlayUIController.LevelUP();
		}
	}
}
