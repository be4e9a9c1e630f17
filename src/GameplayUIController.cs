/*
 * Runs the in-level UI and music. Start sets time running, reads LevelNumber, hooks the pause,
 * level-fail and level-up buttons to MyClick and sets unlock progress on first play. Other scripts
 * call LevelFail and LevelUP; after a delay these freeze time, show the result panel, hide the
 * gameplay UI and show an ad. Time.timeScale is shared state: 0 marks pause or level end, and
 * BusStop, CarControles and this class all check it. Update plays the level music only when the
 * Music pref is on, time is running and StopSound is clear.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class GameplayUIController : MonoBehaviour {
	public AudioSource GameplayMusic;
	public UILabel _ScoreLabel;
	public GameObject PauseButton,GameManager;
	public bool Fire;public GameObject PausePanel,Home_pause,Resume_pause,replay_pause;
	public GameObject levelUpPanel,Home_LevelUP,Next_LevelUP,Replay_LevelUP;
	public GameObject levelFailPanel,Home_LevelFail,Retry_LevelFail;
	AsyncOperation AsyOp;
	public GameObject LoadingPanel;
	public int LevelNumber;
	public GameObject GameplayUI;
	public bool StopSound;
	// Use this for initialization
	
	
	void Start () {
		GameplayMusic=this.gameObject.GetComponent<AudioSource>();
		LevelNumber=PlayerPrefs.GetInt("LevelNumber");
		// Time.timeScale carries over between scene loads, so a level left from a frozen panel
		// would otherwise start frozen.
		Time.timeScale=1;
		UIEventListener.Get(PauseButton).onClick+=MyClick;
		UIEventListener.Get (Resume_pause).onClick+=MyClick;
		UIEventListener.Get(replay_pause).onClick+=MyClick;
		UIEventListener.Get(Home_pause).onClick+=MyClick;
		UIEventListener.Get(Retry_LevelFail).onClick+=MyClick;
		UIEventListener.Get(Home_LevelFail).onClick+=MyClick;
		UIEventListener.Get(Next_LevelUP).onClick+=MyClick;
		UIEventListener.Get(Replay_LevelUP).onClick+=MyClick;
		UIEventListener.Get(Home_LevelUP).onClick+=MyClick;
		// On the first game DontRepeate is still 0: LeveltoUnlock starts at 1, once.
		if(PlayerPrefs.GetInt("DontRepeate")==0)
		{
			PlayerPrefs.SetInt("DontRepeate",1);
			PlayerPrefs.SetInt("LeveltoUnlock",1);
		}
		
		
	}
	public void Loadlevel()
	{
		
		LoadingPanel.SetActive(true);
		// Replay and Retry reload build index 1 without changing LevelNumber.
		AsyOp=Application.LoadLevelAsync(1);
	}
	
	// Update is called once per frame	
	void Update () {
		// A Music pref of 0 means on; the else branch stops the music in every other case.
		if(PlayerPrefs.GetInt("Music")==0 && Time.timeScale>0 && !StopSound)
		{
			if(!GameplayMusic.isPlaying)
			{
				GameplayMusic.Play();
			}
		}
		else if(PlayerPrefs.GetInt("Music")==1 || Time.timeScale<=0 || StopSound)
		{
			if(GameplayMusic.isPlaying)
			{
				GameplayMusic.Stop();
			}
		}
		// Re-read each frame, but the Next branch reads the field before the new value arrives.
		LevelNumber=PlayerPrefs.GetInt("LevelNumber");
		
	}

	public void MyClick(GameObject btn)
	{
		// Pausing works only while time runs at exactly 1.
		if(btn.gameObject.name==PauseButton.name&& Time.timeScale==1)
		{
			PauseMethod();
		}

		else if (btn.gameObject.name==Resume_pause.name)
		{
			ResumeMethod();
		}

		else if(btn.gameObject.name==Home_pause.name)
		{
			Application.LoadLevel(0);
			PlayerPrefs.SetInt("MainMenuePanleActive",1);
			AdsScript.AdsScriptIns._ADInterstitialShow();

		}
		
		else if (btn.gameObject.name==replay_pause.name)
		{
			Loadlevel();
			PausePanel.SetActive(false);
		}
		
		else if (btn.gameObject.name==Retry_LevelFail.name)
		{
			Loadlevel();
			levelFailPanel.SetActive(false);
		}

		else if (btn.gameObject.name==Home_LevelFail.name)
		{
			PlayerPrefs.SetInt("MainMenuePanleActive",1);
			Application.LoadLevel(0);
			AdsScript.AdsScriptIns._ADInterstitialShow();
		}
		
		else if(btn.gameObject.name==Replay_LevelUP.name)
		{
			Loadlevel();
			levelUpPanel.SetActive(false);
		}
		
		else if(btn.gameObject.name==Home_LevelUP.name)
		{
			Application.LoadLevel(0);
			// For example, with LevelNumber 2 and LeveltoUnlock 2, this unlocks 3; replaying level
			// 1 when 3 is already unlocked leaves it at 3.
			if(PlayerPrefs.GetInt("LeveltoUnlock")<=LevelNumber)
			PlayerPrefs.SetInt("LeveltoUnlock",PlayerPrefs.GetInt("LeveltoUnlock")+1);
			AdsScript.AdsScriptIns._ADInterstitialShow();
		}

		else if(btn.gameObject.name==Next_LevelUP.name)
		{
			LoadingPanel.SetActive(true);
			PlayerPrefs.SetInt("MainMenuePanleActive",0);
			// For example, with LevelNumber 3 and LeveltoUnlock 3, the pref LevelNumber becomes 4,
			// and since the field still holds 3, LeveltoUnlock becomes 4.
			PlayerPrefs.SetInt("LevelNumber",PlayerPrefs.GetInt("LevelNumber")+1);
			if(PlayerPrefs.GetInt("LeveltoUnlock")<=LevelNumber)
			PlayerPrefs.SetInt("LeveltoUnlock",PlayerPrefs.GetInt("LeveltoUnlock")+1);
			Application.LoadLevel(1);
			levelUpPanel.SetActive(false);
		}
		
	}
	public void LevelFail()
	{
		// A fail reported while time is frozen is ignored, so a finished or paused level cannot
		// also fail.
		if(Time.timeScale!=0)
		Invoke("LevelFailPanelActive",1.5f);
		else
		return;
	}
	public void LevelFailPanelActive()
	{
		// StopSound makes Update stop the music even after time runs again.
		StopSound=true;
		Time.timeScale=0;
		levelFailPanel.SetActive(true);
		PauseButton.gameObject.SetActive(false);
		GameplayUI.SetActive(false);
		AdsScript.AdsScriptIns._ADInterstitialShow();

	}
	public void LevelUP()
	{
		// Unlike LevelFail, this has no timeScale check before scheduling the panel 2 s later.
		Invoke("LevelUPPanelActive",2f);
		
	}

	public void LevelUPPanelActive()
	{
		StopSound=true;
		Time.timeScale=0;
		levelUpPanel.SetActive(true);
		PauseButton.gameObject.SetActive(false);
		GameplayUI.SetActive(false);
		AdsScript.AdsScriptIns._ADUnityShow();
	}
	

	public void PauseMethod()
	{
		StopSound=true;
		// Only freezes from normal speed; ResumeMethod always sets the speed back to 1.
		if(Time.timeScale==1)
		Time.timeScale=0;
		PausePanel.SetActive(true);
		PauseButton.gameObject.SetActive(false);	
		GameplayUI.SetActive(false);
		AdsScript.AdsScriptIns._ADInterstitialShow();
		
	}
	
	public void ResumeMethod()
	{
		StopSound=false;
		Time.timeScale=1;
		PausePanel.SetActive(false);
		PauseButton.SetActive(true);
		GameplayUI.SetActive(true);
	}
}
