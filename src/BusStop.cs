/*
 * Runs the stop sequence at the pick point and the drop point. OnTriggerEnter judges each point
 * once, using the oncePlease flags and the spline speed. A speed of 10 or less marks the bus as
 * being at the point, and anything faster calls LevelFail. Each frame, Update reads the BusEmpty
 * and BusFull flags from PassengerConductor. From them it opens or closes the door, swaps the
 * cameras, toggles this object's BoxCollider and sets the stop flags on VehicleSpeedControler that
 * CarControles uses to hold the bus. Start must fetch the components from ParentObject, UIRoot and
 * the object tagged "Conductor" before either callback can work.
 */
using UnityEngine;
using SWS;
using UnityEngine.UI;
public class BusStop : MonoBehaviour {
	public bool BusStoppedAtRightPlace, BusReachedAtDestination;
	public splineMove _MoveScript;
	public GameObject ParentObject;
	public VehicleSpeedControler _CarControleSpeedScript;
	public GameObject UIRoot;
	public GameplayUIController _GamePlayUIControlller;
	public GameObject Target;
	public GameObject Door,Camera_1,Camera_2;
	bool oncePlease_AtStop,oncePlease_AtDest;
	public PassengerConductor _PassengerConductor;
	public bool BusatPickPoint,BusatPDropPoint;
	public bool ReachedAtpickpoint,ReachedAtDropPoint;
	public GameObject DoorOpeningAudio;
	// Use this for initialization
	void Start () {
		// Both movement components come from ParentObject, so any value set for them in the
		// inspector is replaced here.
		_MoveScript= ParentObject.gameObject.GetComponent<splineMove>();	
		_CarControleSpeedScript=ParentObject.gameObject.GetComponent<VehicleSpeedControler>();
		_GamePlayUIControlller = UIRoot.GetComponent<GameplayUIController>();
		_PassengerConductor = GameObject.FindGameObjectWithTag("Conductor").GetComponent<PassengerConductor>();
	}
	
	// Update is called once per frame
	void Update () {
		Target=GameObject.FindGameObjectWithTag ("PickPoint");
		// Branches are tested in order, so at a pick point an empty bus is held with its doors
		// open until PassengerConductor reports full.
		if(BusatPickPoint && _PassengerConductor.BusEmpty)
		{
			_CarControleSpeedScript.SpeedLabel.text=" "+0;
			_CarControleSpeedScript.BusStoppedAtRightPlace=true;
			Camera_1.SetActive(false);
			Camera_2.SetActive(true);
			Door.GetComponent<Animator>().SetBool("OpenDoor",true);
			Door.GetComponent<Animator>().SetBool("CloseDoor",false);
			// With the collider off, this object gets no trigger events while the doors are open.
			this.gameObject.GetComponent<BoxCollider>().enabled=false;
			// A Sound pref of 0 means sound is on, because MainManueController stores 1 for off;
			// no door audio starts while time is frozen.
			if(PlayerPrefs.GetInt("Sound")==0 && Time.timeScale!=0)
			DoorOpeningAudio.SetActive(true);
			
		}

		else if(BusatPickPoint && _PassengerConductor.BusFull)
		{
			
			// Clearing this flag lets CarControles drive again once the player pushes the
			// throttle.
			_CarControleSpeedScript.BusStoppedAtRightPlace=false;
			Camera_1.SetActive(true);
			Camera_2.SetActive(false);
			Door.GetComponent<Animator>().SetBool("OpenDoor",false);
			Door.GetComponent<Animator>().SetBool("CloseDoor",true);
			this.gameObject.GetComponent<BoxCollider>().enabled=true;
			DoorOpeningAudio.SetActive(false);
			// oncePlease_AtStop is already true, so entering the pick point again does not restart
			// the stop.
			BusatPickPoint=false;
		}

		else if(BusatPDropPoint && _PassengerConductor.BusFull)
		{
			// BusReachedAtDestination is also what PassangerAtstop waits for before releasing its
			// passenger.
			_CarControleSpeedScript.BusReachedAtDestination=true;
			Camera_1.SetActive(false);
			Camera_2.SetActive(true);
			Door.GetComponent<Animator>().SetBool("OpenDoor",true);
			Door.GetComponent<Animator>().SetBool("CloseDoor",false);
			this.gameObject.GetComponent<BoxCollider>().enabled=false;
			if(PlayerPrefs.GetInt("Sound")==0 && Time.timeScale!=0)
			DoorOpeningAudio.SetActive(true);
			
		}

		else if(BusatPDropPoint && _PassengerConductor.BusEmpty)
		{
		
			// The flag stays true after the bus empties, so the bus stays halted; the level-up
			// call comes from PassengerConductor.PassengerOut.
			_CarControleSpeedScript.BusReachedAtDestination=true;
			Camera_1.SetActive(true);
			Camera_2.SetActive(false);
			Door.GetComponent<Animator>().SetBool("OpenDoor",true);
			Door.GetComponent<Animator>().SetBool("CloseDoor",false);
			this.gameObject.GetComponent<BoxCollider>().enabled=false;
			DoorOpeningAudio.SetActive(false);
			
		}
	}

	void OnTriggerEnter(Collider other)
	{
		// Triggers that happen while time is frozen (paused or ended) are ignored.
		if(other.gameObject.tag=="PickPoint" && Time.timeScale!=0)
		
		{	
			// This is set on every entry, repeats included, unlike BusatPickPoint.
			ReachedAtpickpoint=true;
			if (!oncePlease_AtStop)
			{
				// For example, a speed of 10 passes the check, while 10.5 calls LevelFail, which
				// shows the fail panel 1.5 s later.
				if(_MoveScript.speed<=10)
				{
					BusatPickPoint=true;	
					_CarControleSpeedScript.SpeedLabel.text=" "+0;
					
				}	
				
				else if(_MoveScript.speed>10)
				{
					_GamePlayUIControlller.LevelFail();
					
				}
				oncePlease_AtStop=true;
			}
			else 
			{
				return;
			}
		}

		 // An object has only one tag, so at most one of the two checks matches a given collider.
		 if(other.gameObject.tag=="DropPoint" && Time.timeScale!=0)
		{
			ReachedAtDropPoint=true;
			if(!oncePlease_AtDest)
			{
				if(_MoveScript.speed<=10)
				{
					_CarControleSpeedScript.SpeedLabel.text=" "+0;
					BusatPDropPoint=true;
					
				}
				else if(_MoveScript.speed>10)
				{
					_GamePlayUIControlller.LevelFail();
					
				}
				oncePlease_AtDest=true;
			}
			else 
			{
				return;
			}
		}
	}
}
