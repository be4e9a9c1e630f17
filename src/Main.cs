using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Swaps the main menu panel for the loading panel.
/// </summary>
public class Main : MonoBehaviour {
	public GameObject LoadingPanel,MainManuePanel;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void Play()
	{
		LoadingPanel.SetActive(true);
		MainManuePanel.SetActive(false);
	}
}
