/*
 * Drives the bus colour screen. Start shows ScoreController.totalScore in two labels and hooks
 * every colour button, plus Back and Start, to myclik. myclik finds the clicked button by name. A
 * colour button tints the body's second material and saves an index in the "Color" pref: yellow 0,
 * blue 1, green 2, gray 3, cyan 4. Start and Back switch panels instead.
 */
using UnityEngine;
using UnityEngine.UI;
public class ColorChange : MonoBehaviour {
	public GameObject YellowButton,Body;
	public Material[] MetrialArray;
	public GameObject BlueButton,GreenButton,PerapalButton,CyanButton,GrayButton;
	public Material[] BodyMaterial;
	public GameObject StartButton,BackBUtton;
	public GameObject LevelSelectionPanel,MainManuePanel,ColorSelectioPanel;
	public GameObject MOneyEarneLabel;
	public UILabel ColorChangeCost,VehicelPriceText;
	// Use this for initialization
	void Start () {

			MOneyEarneLabel.GetComponent<UILabel>().text=string.Empty+ScoreController.totalScore;
			UIEventListener.Get (YellowButton).onClick += myclik;
			UIEventListener.Get (BlueButton).onClick += myclik;
			UIEventListener.Get (GreenButton).onClick += myclik;
			UIEventListener.Get (GrayButton).onClick += myclik;
			
			// Reading materials gives this renderer's own material instances, so tinting them
			// changes only this body. The body needs at least two materials, because index 1 is
			// the one tinted.
			BodyMaterial = Body.GetComponent<MeshRenderer>().materials;
			UIEventListener.Get(BackBUtton).onClick+=myclik;
			UIEventListener.Get(StartButton).onClick+=myclik;
			UIEventListener.Get(CyanButton).onClick+=myclik;
			VehicelPriceText.text=string.Empty+ScoreController.totalScore;
				
	}
	


	void myclik(GameObject btn)
	{
		// Buttons are matched by name, so they need distinct names, or the first matching branch
		// wins.
		if(btn.gameObject.name == YellowButton.name)
		{
			BodyMaterial[1].color = Color.yellow;
			PlayerPrefs.SetInt("Color",0);
		}
		
		else if(btn.gameObject.name == BlueButton.name)
		{
			BodyMaterial[1].color = Color.blue;
		
			PlayerPrefs.SetInt("Color",1);
		}
		
		else if(btn.gameObject.name == GreenButton.name)
		{
			BodyMaterial[1].color = Color.green;
			PlayerPrefs.SetInt("Color",2);
		}
		else if(btn.gameObject.name == GrayButton.name)
		{
			BodyMaterial[1].color = Color.gray;
			PlayerPrefs.SetInt("Color",3);
		}
		
		else if(btn.gameObject.name == StartButton.name)
		{
			// Start moves on to level selection; the colour has already been saved by the colour
			// clicks.
			LevelSelectionPanel.SetActive(true);
			ColorSelectioPanel.SetActive(false);
		}
		else if(btn.gameObject.name == BackBUtton.name)
		{
			ColorSelectioPanel.SetActive(false);
			MainManuePanel.SetActive(true);
			// Going back to the main menu also shows an interstitial ad.
			AdsScript.AdsScriptIns._ADInterstitialShow();
		}
		else if(btn.gameObject.name==CyanButton.name)
		{
			BodyMaterial[1].color=Color.cyan;
		
			PlayerPrefs.SetInt("Color",4);
		}
	}
	void Update () {
		
	}
}
