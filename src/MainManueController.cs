/*
 * Runs the main menu. Start makes sure time is running, hooks every button to Myclick and shows
 * the music and sound buttons that match the stored prefs. Myclick finds the clicked button by
 * name. It opens bus selection, opens external store and social pages, flips the Music and Sound
 * prefs, or drives the exit confirmation. Update opens the exit panel on Escape and starts or
 * stops the menu music each frame from the Music pref, so a toggle takes effect on the next frame.
 */
using UnityEngine;
public class MainManueController : MonoBehaviour {
	public GameObject PlayButton, MoreGamesButton, RateUsButton, MusicOnButton, MusicOffButton;
	public GameObject SoundOnButton, SoundOFFButton,TwitterButton,FacebookButton;
	public GameObject BusSelectionPanel,MainMenuePanel;
	AudioSource MainMenuMusic;
	public GameObject UIRoot;
	public GameObject ExitPanel;
	public GameObject YesButton, NoButton;
	public GameObject PlayButtonPanel;
	public GameObject ExitButton;
	

	void Start () {
		// Time.timeScale carries over from a gameplay scene left while frozen, so it is reset
		// here.
		if (Time.timeScale == 0)
			Time.timeScale = 1;
		
		UIEventListener.Get (PlayButton).onClick += Myclick;
		UIEventListener.Get (MoreGamesButton).onClick += Myclick;
		UIEventListener.Get (MusicOnButton).onClick += Myclick;
		UIEventListener.Get (MusicOffButton).onClick += Myclick;
		UIEventListener.Get (SoundOnButton).onClick += Myclick;
		UIEventListener.Get (SoundOFFButton).onClick += Myclick;
		UIEventListener.Get (RateUsButton).onClick += Myclick;
		MainMenuMusic = UIRoot.gameObject.GetComponent<AudioSource>();


		// 0 means on and shows the On button, 1 means off; an unset pref reads as 0, so music and
		// sound both start on.
		if(PlayerPrefs.GetInt("Music")==0)
		{
			MusicOffButton.SetActive(false);
			MusicOnButton.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("Music")==1)
		{
			MusicOffButton.SetActive(true);
			MusicOnButton.SetActive(false);
		}
		if(PlayerPrefs.GetInt("Sound")==1)
		{
			SoundOFFButton.SetActive(true);
			SoundOnButton.SetActive(false);
		}
		else if(PlayerPrefs.GetInt("Sound")==0)
		{
			SoundOnButton.SetActive(true);
			SoundOFFButton.SetActive(false);
		}

		UIEventListener.Get (YesButton).onClick += Myclick;
		UIEventListener.Get (NoButton).onClick += Myclick;
		UIEventListener.Get (ExitButton).onClick += Myclick;
		UIEventListener.Get(FacebookButton).onClick+=Myclick;
		UIEventListener.Get(TwitterButton).onClick+=Myclick;

	}

	public void Myclick(GameObject btn)
	{

		// Buttons are matched by name, so each needs a distinct name.
		if(btn.gameObject.name==PlayButton.name)
		{
			MainMenuePanel.SetActive(false);
			BusSelectionPanel.SetActive(true);
			AdsScript.AdsScriptIns._ADInterstitialShow();
			AdsScript.AdsScriptIns._ADBannerShow();
		}
		else if (btn.gameObject.name==MoreGamesButton.name)
		{
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
		}

		else if(btn.gameObject.name==MusicOnButton.name)
		{
			// Pressing the On button switches to off: the Off button is shown and 1 is stored, so
			// Update stops the music.
			MusicOnButton.SetActive(false);
			MusicOffButton.SetActive(true);
			PlayerPrefs.SetInt("Music",1);
			
		}
		else if(btn.gameObject.name==MusicOffButton.name)
		{
			MusicOnButton.SetActive(true);
			MusicOffButton.SetActive(false);
			PlayerPrefs.SetInt("Music",0);
		}

		else if(btn.gameObject.name==SoundOnButton.name)
		{
			SoundOFFButton.SetActive(true);
			SoundOnButton.SetActive(false);
			// BusStop and CarControles read this value and play no door or reverse audio when it
			// is 1.
			PlayerPrefs.SetInt("Sound",1);
		}
		else if(btn.gameObject.name==SoundOFFButton.name)
		{
			SoundOFFButton.SetActive(false);
			SoundOnButton.SetActive(true);
			PlayerPrefs.SetInt("Sound",0);
		}
	
		else if(btn.gameObject.name==RateUsButton.name)
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.busgame");
		}
		
		else if(btn.gameObject.name==FacebookButton.name)
		{
			Application.OpenURL("https://www.facebook.com/examplestudio");
		}
		else if(btn.gameObject.name==TwitterButton.name)
		{
			Application.OpenURL("https://twitter.com/examplestudio");
		}
		
		else if(btn.gameObject.name==YesButton.name)
		{
			Time.timeScale=1;
			Application.Quit();
			ExitPanel.SetActive(false);
		}
		else if(btn.gameObject.name==NoButton.name)
		{
			// Declining exit puts the play panel back and makes sure time runs.
			ExitPanel.SetActive(false);
			Time.timeScale=1;
			PlayButtonPanel.SetActive(true);
		}
		else if(btn.gameObject.name==ExitButton.name)
		{
			ExitPanel.SetActive(true);
			PlayButtonPanel.SetActive(false);
			AdsScript.AdsScriptIns._ADInterstitialShow();

		}

	}
	// Update is called once per frame
	void Update () {
		// Escape also matches the Android back key. The activeInHierarchy check stops repeated
		// presses from reopening the panel and showing more ads.
		if (Input.GetKeyDown(KeyCode.Escape) && Time.timeScale != 0 && !ExitPanel.activeInHierarchy)
		{
			ExitPanel.SetActive(true);
			PlayButtonPanel.SetActive(false);
			AdsScript.AdsScriptIns._ADInterstitialShow();
		}
		
		

		// Checked every frame, so a change made by Myclick is picked up on the next frame.
		if(PlayerPrefs.GetInt("Music")==0)
		{
			if(!MainMenuMusic.isPlaying)
			{
				MainMenuMusic.Play();
			}
		}
		else if(PlayerPrefs.GetInt("Music")==1)
		{
			if(MainMenuMusic.isPlaying)
			{
				MainMenuMusic.Stop();
			}
		}
		
		
	}
}
