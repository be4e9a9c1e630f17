/*
 * Runs the level-select menu. Start sends every level button and the back button through one
 * MyClick handler, then showlock reads the saved LeveltoUnlock value to reveal buttons, hide locks
 * and write Level_N flags up to that level. Choosing a level stores its number under LevelNumber,
 * shows the loading panel and an ad, and starts an asynchronous load of scene index 1. The back
 * button swaps to the color panel instead. Update keeps the cash label in step with
 * ScoreController.totalScore.
 */
using UnityEngine;

public class levelSlectUI : MonoBehaviour {
	
	
	public GameObject L1Button;
	public GameObject L2Button;
	public GameObject L3Button;
	public GameObject L4Button;
	public GameObject L5Button;
	public GameObject L6Button;
	public GameObject L7Button;
	public GameObject L8Button;
	public GameObject L9Button;
	public GameObject L10Button;
	public UILabel _TotalCashLabel;
	
	
	public GameObject Lock2;
	public GameObject Lock3;
	public GameObject Lock4;
	public GameObject Lock5;
	public GameObject Lock6;
	public GameObject Lock7;
	public GameObject Lock8;
	public GameObject Lock9;
	public GameObject Lock10;
	public GameObject BackHomeButton;
	public GameObject LevelSelecPanel;
	public GameObject ColorSelectionPanel;
	public static int enemynumbers;
	/// <summary>
	/// Starts at 1, but showlock overwrites it from PlayerPrefs before it is used.
	/// </summary>
	private int levelID=1;
	public GameObject Loading_panel;
	AsyncOperation AsyOp;
	public bool loading;
	
	void Start () {
		
		
		// All eleven buttons share MyClick, which tells them apart by GameObject name.
		UIEventListener.Get(L1Button).onClick  += MyClick;
		UIEventListener.Get(L2Button).onClick  += MyClick;
		UIEventListener.Get(L3Button).onClick  += MyClick;
		UIEventListener.Get(L4Button).onClick  += MyClick;
		UIEventListener.Get(L5Button).onClick  += MyClick;
		UIEventListener.Get(L6Button).onClick  += MyClick;
		UIEventListener.Get(L7Button).onClick  += MyClick;
		UIEventListener.Get(L8Button).onClick  += MyClick;
		UIEventListener.Get(L9Button).onClick  += MyClick;
		UIEventListener.Get(L10Button).onClick  += MyClick;
		UIEventListener.Get(BackHomeButton).onClick+=MyClick;
		// Runs once, so the unlock state is only read again when this object starts again.
		showlock();
	}
	
	
	public void Loadlevel()
	{
		Loading_panel.SetActive(true);
		LevelSelecPanel.SetActive(false);
		// Scene index 1 is loaded for every level; the chosen level reaches that scene only
		// through the LevelNumber key, which PassngerWalk.GetOutBus reads to pick its drop-off
		// point.
		AsyOp=Application.LoadLevelAsync(1);
		// The ad is requested right after the load starts, while the loading panel is visible.
		AdsScript.AdsScriptIns._ADUnityShow();
	}
	
	public void MyClick(GameObject btn )
	{
		// Buttons are matched by name, so each needs a distinct name; a duplicate would always
		// resolve to the earliest branch.
		if(btn.gameObject.name==L1Button.name)
		{
			PlayerPrefs.SetInt("LevelNumber",1);
			Loadlevel();
		}
		else if(btn.gameObject.name==L2Button.name)
		{
			// Both the guarded write and the unguarded write store 2, so LevelNumber ends as 2
			// whether or not Level_2 is 1; the same holds for levels 3 through 10.
			if(PlayerPrefs.GetInt("Level_2")==1)
			{
				PlayerPrefs.SetInt("LevelNumber",2);
			}
			PlayerPrefs.SetInt("LevelNumber",2);
			Loadlevel();
		}
		else if(btn.gameObject.name==L3Button.name)
		{
			if(PlayerPrefs.GetInt("Level_3")==1)
			{
				PlayerPrefs.SetInt("LevelNumber",3);
			}
			PlayerPrefs.SetInt("LevelNumber",3);
			Loadlevel();
		}
		else if(btn.gameObject.name==L4Button.name)
		{
			if(PlayerPrefs.GetInt("Level_4")==1)
			{
				PlayerPrefs.SetInt("LevelNumber",4);
			}
			PlayerPrefs.SetInt("LevelNumber",4);
			Loadlevel();
		}
		else if(btn.gameObject.name==L5Button.name)
		{
			if(PlayerPrefs.GetInt("Level_5")==1)
			{
				PlayerPrefs.SetInt("LevelNumber",5);
			}
			PlayerPrefs.SetInt("LevelNumber",5);
			Loadlevel();
		}
		else if(btn.gameObject.name==L6Button.name)
		{
			if(PlayerPrefs.GetInt("Level_6")==1)
			{
				PlayerPrefs.SetInt("LevelNumber",6);
			}
			PlayerPrefs.SetInt("LevelNumber",6);
			Loadlevel();
		}
		else if(btn.gameObject.name==L7Button.name)
		{
			if(PlayerPrefs.GetInt("Level_7")==1)
			{
				PlayerPrefs.SetInt("LevelNumber",7);
			}
			PlayerPrefs.SetInt("LevelNumber",7);
			Loadlevel();
		}
		else if(btn.gameObject.name==L8Button.name)
		{
			if(PlayerPrefs.GetInt("Level_8")==1)
			{
				PlayerPrefs.SetInt("LevelNumber",8);
			}
			PlayerPrefs.SetInt("LevelNumber",8);
			Loadlevel();
		}
		else if(btn.gameObject.name==L9Button.name)
		{
			// Here LevelNumber is written before Loadlevel; because the scene loads
			// asynchronously, the flag check after it still runs in this frame.
			PlayerPrefs.SetInt("LevelNumber",9);
			Loadlevel();
			if(PlayerPrefs.GetInt("Level_9")==1)
			{
				PlayerPrefs.SetInt("LevelNumber",9);
			}
		}
		else if(btn.gameObject.name==L10Button.name)
		{
			PlayerPrefs.SetInt("LevelNumber",10);
			Loadlevel();
			if(PlayerPrefs.GetInt("Level_10")==1)
			{
				PlayerPrefs.SetInt("LevelNumber",10);
			}
		}
		else if(btn.gameObject.name==BackHomeButton.name)
		{	
			// Back loads nothing; it only swaps panels and shows an interstitial ad.
			LevelSelecPanel.SetActive(false);
			ColorSelectionPanel.SetActive(true);
			AdsScript.AdsScriptIns._ADInterstitialShow();
		}

	}
	
	void Update()
	{
		// Refreshed every frame from the static total, which ScoreController.Start loads from
		// TotalScore and which AddScore and DeduceScore change.
		_TotalCashLabel.text=string.Empty+ScoreController.totalScore;
	}
	
	public void showlock()
	{
		// GetInt gives 0 when the key is missing; 0 or a negative value matches no case, so no
		// button is shown, no lock is hidden and no flag is written.
		levelID=PlayerPrefs.GetInt("LeveltoUnlock");
		// Stored values above 10 are read as 10.
		if(levelID>10)
		{
			levelID=10;
		}
		// Each case N shows L1Button through LN, hides Lock2 through LockN and sets Level_1
		// through Level_N to 1; for example, 4 shows four buttons, hides Lock2 to Lock4 and writes
		// four flags.
		switch(levelID)
		{
			case 1:
				L1Button.SetActive(true);
				
			
			
			
				// Level 1 has no lock object, so this case only shows its button and writes its
				// flag.
				PlayerPrefs.SetInt("Level_1",1);
				
				break;
			
			// Every later case repeats all the earlier steps rather than falling through, because
			// C# forbids fall-through between non-empty cases.
			case 2:
				L1Button.SetActive(true);
				L2Button.SetActive(true);
				Lock2.SetActive(false);
				PlayerPrefs.SetInt("Level_1",1);
				PlayerPrefs.SetInt("Level_2",1);
				break;
			case 3:
				L1Button.SetActive(true);
				L2Button.SetActive(true);
				L3Button.SetActive(true);
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				PlayerPrefs.SetInt("Level_1",1);
				PlayerPrefs.SetInt("Level_2",1);
				PlayerPrefs.SetInt("Level_3",1);
				break;
				// Buttons and locks above N keep whatever state the scene gave them.
				case 4:
				L1Button.SetActive(true);
				L2Button.SetActive(true);
				L3Button.SetActive(true);
				L4Button.SetActive(true);
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				PlayerPrefs.SetInt("Level_1",1);
				PlayerPrefs.SetInt("Level_2",1);
				PlayerPrefs.SetInt("Level_3",1);
				PlayerPrefs.SetInt("Level_4",1);
				break;
			case 5:
				L1Button.SetActive(true);
				L2Button.SetActive(true);
				L3Button.SetActive(true);
				L4Button.SetActive(true);
				L5Button.SetActive(true);
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				PlayerPrefs.SetInt("Level_1",1);
				PlayerPrefs.SetInt("Level_2",1);
				PlayerPrefs.SetInt("Level_3",1);
				PlayerPrefs.SetInt("Level_4",1);
				PlayerPrefs.SetInt("Level_5",1);
				
				break;
			// Flags are only ever set to 1 here and never cleared, so a lower LeveltoUnlock later
			// leaves the higher Level_N keys at 1.
			case 6:
				L1Button.SetActive(true);
				L2Button.SetActive(true);
				L3Button.SetActive(true);
				L4Button.SetActive(true);
				L5Button.SetActive(true);
				L6Button.SetActive(true);
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				PlayerPrefs.SetInt("Level_1",1);
				PlayerPrefs.SetInt("Level_2",1);
				PlayerPrefs.SetInt("Level_3",1);
				PlayerPrefs.SetInt("Level_4",1);
				PlayerPrefs.SetInt("Level_5",1);
				PlayerPrefs.SetInt("Level_6",1);
				break;
			case 7:
				L1Button.SetActive(true);
				L2Button.SetActive(true);
				L3Button.SetActive(true);
				L4Button.SetActive(true);
				L5Button.SetActive(true);
				L6Button.SetActive(true);
				L7Button.SetActive(true);
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				PlayerPrefs.SetInt("Level_1",1);
				PlayerPrefs.SetInt("Level_2",1);
				PlayerPrefs.SetInt("Level_3",1);
				PlayerPrefs.SetInt("Level_4",1);
				PlayerPrefs.SetInt("Level_5",1);
				PlayerPrefs.SetInt("Level_6",1);
				PlayerPrefs.SetInt("Level_7",1);
				break;
			case 8:
				L1Button.SetActive(true);
				L2Button.SetActive(true);
				L3Button.SetActive(true);
				L4Button.SetActive(true);
				L5Button.SetActive(true);
				L6Button.SetActive(true);
				L7Button.SetActive(true);
				L8Button.SetActive(true);
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				PlayerPrefs.SetInt("Level_1",1);
				PlayerPrefs.SetInt("Level_2",1);
				PlayerPrefs.SetInt("Level_3",1);
				PlayerPrefs.SetInt("Level_4",1);
				PlayerPrefs.SetInt("Level_5",1);
				PlayerPrefs.SetInt("Level_6",1);
				PlayerPrefs.SetInt("Level_7",1);
				PlayerPrefs.SetInt("Level_8",1);
				break;
			case 9:
				L1Button.SetActive(true);
				L2Button.SetActive(true);
				L3Button.SetActive(true);
				L4Button.SetActive(true);
				L5Button.SetActive(true);
				L6Button.SetActive(true);
				L7Button.SetActive(true);
				L8Button.SetActive(true);
				L9Button.SetActive(true);
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				PlayerPrefs.SetInt("Level_1",1);
				PlayerPrefs.SetInt("Level_2",1);
				PlayerPrefs.SetInt("Level_3",1);
				PlayerPrefs.SetInt("Level_4",1);
				PlayerPrefs.SetInt("Level_5",1);
				PlayerPrefs.SetInt("Level_6",1);
				PlayerPrefs.SetInt("Level_7",1);
				PlayerPrefs.SetInt("Level_8",1);
				PlayerPrefs.SetInt("Level_9",1);
				break;
			// Values above 10 were clamped to 10, so this case also serves any larger saved
			// progress.
			case 10:
				L1Button.SetActive(true);
				L2Button.SetActive(true);
				L3Button.SetActive(true);
				L4Button.SetActive(true);
				L5Button.SetActive(true);
				L6Button.SetActive(true);
				L7Button.SetActive(true);
				L8Button.SetActive(true);
				L9Button.SetActive(true);
				L10Button.SetActive(true);
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				// Lock10 is the last lock object, and it is hidden only in this case.
				Lock10.SetActive(false);
				PlayerPrefs.SetInt("Level_1",1);
				PlayerPrefs.SetInt("Level_2",1);
				PlayerPrefs.SetInt("Level_3",1);
				PlayerPrefs.SetInt("Level_4",1);
				PlayerPrefs.SetInt("Level_5",1);
				PlayerPrefs.SetInt("Level_6",1);
				PlayerPrefs.SetInt("Level_7",1);
				PlayerPrefs.SetInt("Level_8",1);
				PlayerPrefs.SetInt("Level_9",1);
				PlayerPrefs.SetInt("Level_10",1);
				break;
		}
	}
}
