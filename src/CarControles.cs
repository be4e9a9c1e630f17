/*
 * Turns two UISliders into driving input for VehicleSpeedControler each frame. R_DSlider sets the
 * direction around its centre of 0.5, and Race_Slider sets the throttle. While BusStop has flagged
 * a stop, the bus is kept still and both sliders are reset.
 */
using UnityEngine;
using SWS;

public class CarControles : MonoBehaviour {
	public VehicleSpeedControler _carMove;
	public GameObject Car;
	public GameObject R_DSlider,Race_Slider;
	public float R_DSliderValue,Race_SliderValue;
	public GameObject ReverseAudio;
	// Use this for initialization
	void Start () {
		_carMove = Car.gameObject.GetComponent<VehicleSpeedControler>();

	}
	
	// Update is called once per frame
	void Update () {

		R_DSliderValue=  R_DSlider.GetComponent<UISlider>().sliderValue;
		Race_SliderValue = Race_Slider.GetComponent<UISlider>().sliderValue;
		
		
		// Only an exact 0.5 is neutral; for example, 0.7 gives torque 1 and 0.3 gives -1.
		if(R_DSliderValue==0.5f)
		{
			_carMove.MotorTorque=0;
			ReverseAudio.SetActive(false);
		}
		
		
		else if(R_DSliderValue>0.5f)
		{		
			_carMove.MotorTorque=1;
			ReverseAudio.SetActive(false);
			
			
		}
		
		else if(R_DSliderValue<0.5f)
		{
			_carMove.MotorTorque=-1;			
			// The reverse sound plays only with sound on, the game running and the bus above speed 2.
			if(PlayerPrefs.GetInt("Sound")==0 && Time.timeScale!=0 && _carMove.SpeedValue>2)
			ReverseAudio.SetActive(true);
			else
			ReverseAudio.SetActive(false);

		}

		 
		 
		// The bus does not move with zero throttle, in neutral, or during a stop.
		if(Race_SliderValue<=0 ||R_DSliderValue==0.5f||_carMove.BusStoppedAtRightPlace||_carMove.BusReachedAtDestination)
		{
			_carMove.MOve=false;

		}
		else if(Race_SliderValue >0 )
		{
			_carMove.MOve=true;
			// The boost is the throttle times 24, so 0.5 gives 12 and full throttle gives 24.
			_carMove.SpeedBoost=Race_SliderValue*12*2;
		}

		if(_carMove.BusStoppedAtRightPlace||_carMove.BusReachedAtDestination)
		{
			// The sliders are reset, so after the stop ends the player has to push the throttle
			// again.
			R_DSlider.GetComponent<UISlider>().sliderValue=0.5f;
			Race_Slider.GetComponent<UISlider>().sliderValue=0;
			
		}


		
	}
}
