/*
 * Moves one passenger onto the bus and later off it at a level-specific stop. Start finds the bus,
 * conductor and score objects by tag. Update watches the bus's stop and destination flags and,
 * after a 2.5 second Invoke delay, sets MoveIn or MoveOut. From then on, each frame GetInBus or
 * GetOutBus walks the character with its CharacterController and notifies the conductor by
 * SendMessage.
 */
using UnityEngine;

public class PassngerWalk : MonoBehaviour {
	public Animation _AnimationController;
	public GameObject CommingBus;
	public VehicleSpeedControler BusShedulegScript;
	public Transform EndPOint_In;
	public Transform[] EndPOint_Out;
	public Transform EndPOint_OutIntstance;
	public int Endpointout;
	public float MoveSpeed;
	/// <summary>
	/// MoveIn and MoveOut are only ever set here, never cleared; GetIn and GetOut make each
	/// conductor message fire once.
	/// </summary>
	public bool MoveIn=false, MoveOut=false,GetIn=false,GetOut=false;
	public GameObject DumyPassengers;
	public GameObject BusConductor;
	public GameObject _ScoreController;
	public BusStop _BusStopScript;
	
	void Start () {
		CommingBus = GameObject.FindGameObjectWithTag ("Bus");
		BusShedulegScript = CommingBus.GetComponent<VehicleSpeedControler>();
		_AnimationController = gameObject.GetComponent<Animation>();
		BusConductor=GameObject.FindGameObjectWithTag("Conductor");
		_ScoreController=GameObject.FindGameObjectWithTag("ScoreController");
	}
	

	void Update () {
		// Objects on layer 9 never start boarding, but they still react to the destination flag
		// below.
		if(this.gameObject.layer!=9)
		{
			if(Time.timeScale!=0&&BusShedulegScript.BusStoppedAtRightPlace)
			{
				// While the flag stays true, a new Invoke is queued every frame; each one only
				// sets MoveIn again.
				Invoke("MoveTowardTarget",2.5f);
			}
		}
		
		if(Time.timeScale!=0&&BusShedulegScript.BusReachedAtDestination)
		{
			Invoke("MoveTowardStop",2.5f);
		}
		
		if(MoveIn)
		{
			GetInBus();
		}else if(MoveOut)
		{
			GetOutBus();
		}
		

	}
	
	public void MoveTowardTarget()
	{
		if(!MoveIn)
		{
			MoveIn=true;
		}
	}
	
	public void MoveTowardStop()
	{
		if(!MoveOut)
		{
			MoveOut=true;
		}
	}
	
	public void GetInBus()
	{
		CharacterController _characterController=this.gameObject.GetComponent<CharacterController>();
		Vector3 movedirection=EndPOint_In.position-this.transform.position;
		this.transform.LookAt(EndPOint_In);
		
		// Within 0.6 units the passenger counts as boarded; for example, 0.5 units away takes the
		// else branch.
		if(movedirection.magnitude>0.6f)
		{
			if(this.gameObject.tag=="male"){
				_AnimationController.Play("maleWalk");
			}else{
				_AnimationController.Play("walk");
			}
			movedirection=movedirection.normalized*MoveSpeed;
			_characterController.Move(movedirection*Time.deltaTime);

		}else if(movedirection.magnitude<=0.6f){
			if(!GetIn)
			{
				GetIn=true;
				BusConductor.SendMessage("PassengerIn",SendMessageOptions.DontRequireReceiver);
			}
			// The walking figure is swapped for DumyPassengers, and deactivating it also stops its
			// own Update.
			DumyPassengers.SetActive(true);
			this.gameObject.SetActive(false);
			
		}
		
	}
	
	public void GetOutBus()
	{
		// LevelNumber N picks EndPOint_Out[N-1], so level 1 uses index 0 and the array needs at
		// least as many entries as levels.
		Endpointout=PlayerPrefs.GetInt("LevelNumber");
		EndPOint_OutIntstance=EndPOint_Out[Endpointout-1];
		this.gameObject.GetComponent<CharacterController>().enabled=true;
		CharacterController _characterController=this.gameObject.GetComponent<CharacterController>();
		Vector3 movedirection=EndPOint_OutIntstance.position-this.transform.position;
		this.transform.LookAt(EndPOint_OutIntstance);
		
		if(movedirection.magnitude>1.5f)
		{
			if(this.gameObject.tag=="male"){
				_AnimationController.Play("maleWalk");
			}else{
				_AnimationController.Play("walk");
			}
			// The offset is not normalized, so speed scales with distance: 10 units away moves at
			// 10 units per second, slowing until the 1.5 unit radius.
			_characterController.Move(movedirection*Time.deltaTime);

		}else if(!GetOut)
		{	if(this.gameObject.tag=="male"){
				_AnimationController.Play("maleIdle");
			}else{
				_AnimationController.Play("idle");
			}
			this.gameObject.transform.LookAt(EndPOint_In);
			// Setting GetOut makes arrival run once, giving one PassengerOut message and one
			// AddScore(50).
			GetOut=true;
			BusConductor.SendMessage("PassengerOut",SendMessageOptions.DontRequireReceiver);
			ScoreController.AddScore(50);
			this.gameObject.GetComponent<CharacterController>().enabled=false;
		}
		
	}
	

}
