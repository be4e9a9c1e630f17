using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Logs the slider value every frame.
/// </summary>
public class LaodinScene : MonoBehaviour {
	public Slider _SliderValue;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log("Silder Value=="+_SliderValue.value);
	}
}
