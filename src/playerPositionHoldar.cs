/*
 * Sets up the level chosen by the "LevelNumber" PlayerPrefs value. It gives the splineMove on this
 * object a named path from SWS.WaypointManager.Paths and switches on that level's entry in
 * LevelScontent. Start applies levels 1 to 10 at once. Update re-reads the value every frame but
 * acts only while Next_Level is true, and every branch clears that flag, so a level change needs a
 * new stored value plus Next_Level set back to true. LevelUp keeps a running score.
 */
using UnityEngine;

public class playerPositionHoldar : MonoBehaviour {

	/// <summary>
	/// Copy of the stored level number; Update overwrites it every frame, so a value typed in the
	/// inspector does not stay.
	/// </summary>
	public int PlayerPathIndex;
	public GameObject Player;
	public string[] PlayerPaths;
	/// <summary>
	/// Level n uses element n - 1, so level 10 needs at least ten elements; a shorter array throws
	/// IndexOutOfRangeException when that level is applied.
	/// </summary>
	public GameObject[] LevelScontent;
	/// <summary>
	/// True asks Update to apply the current level once. Start leaves it true only when the stored
	/// value is outside 1 to 10. With 0 or a negative value no Update branch matches either, so it
	/// stays true until a valid level is stored.
	/// </summary>
	public bool Next_Level=true;
	/// <summary>
	/// Incremented by LevelUp; only Start resets it to zero, so it carries over when Update applies
	/// a new level.
	/// </summary>
	public int Scores;

	/// <summary>
	/// Taken from this GameObject in Start, so a splineMove component must sit beside this script
	/// before Update runs.
	/// </summary>
	public SWS.splineMove _CurrentPathScript;
	public string pathName1;
	public string pathName2;
	bool onceplease;
	void Start () {
		Scores = 0;
		_CurrentPathScript = gameObject.GetComponent<SWS.splineMove> ();
		// GetInt yields 0 when the key has never been saved, which matches no branch below and
		// leaves the level unset.
		PlayerPathIndex = PlayerPrefs.GetInt ("LevelNumber");




		// Level 1 only switches element 0 on; nothing is switched off here.
		if (PlayerPathIndex == 1) {
			// Clearing the flag stops Update from applying the same level again on the next frame.
			Next_Level = false;
			LevelScontent [0].SetActive (true);
			// Level 1's key is "Level_1_Path", unlike the "LevelN_BusPath" form used by levels 2
			// to 10, so keep both spellings exactly.
			_CurrentPathScript.SetPath (SWS.WaypointManager.Paths ["Level_1_Path"]);
			}
		else if (PlayerPathIndex == 2){
			Next_Level = false;
			_CurrentPathScript.SetPath (SWS.WaypointManager.Paths ["Level2_BusPath"]);
			LevelScontent [0].SetActive (false);
			LevelScontent [1].SetActive (true);
		}
		else if (PlayerPathIndex == 3){
			Next_Level = false;
			_CurrentPathScript.SetPath (SWS.WaypointManager.Paths ["Level3_BusPath"]);
			LevelScontent [0].SetActive (false);
			LevelScontent [1].SetActive (false);
			LevelScontent [2].SetActive (true);

		}
		else if (PlayerPathIndex == 4){
			Next_Level = false;
			_CurrentPathScript.SetPath (SWS.WaypointManager.Paths ["Level4_BusPath"]);
			LevelScontent [0].SetActive (false);
			LevelScontent [1].SetActive (false);
			LevelScontent [2].SetActive (false);
			LevelScontent [3].SetActive (true);

		}
		else if (PlayerPathIndex == 5){
			Next_Level = false;
			_CurrentPathScript.SetPath (SWS.WaypointManager.Paths ["Level5_BusPath"]);
			LevelScontent [0].SetActive (false);
			LevelScontent [1].SetActive (false);
			LevelScontent [2].SetActive (false);
			LevelScontent [3].SetActive (false);
			LevelScontent [4].SetActive (true);

		}
		else if (PlayerPathIndex == 6){
			Next_Level = false;
			_CurrentPathScript.SetPath (SWS.WaypointManager.Paths ["Level6_BusPath"]);
			LevelScontent [0].SetActive (false);
			LevelScontent [1].SetActive (false);
			LevelScontent [2].SetActive (false);
			LevelScontent [3].SetActive (false);
			LevelScontent [4].SetActive (false);
			LevelScontent [5].SetActive (true);

		}
		else if (PlayerPathIndex == 7){
			Next_Level = false;
			_CurrentPathScript.SetPath (SWS.WaypointManager.Paths ["Level7_BusPath"]);
			LevelScontent [0].SetActive (false);
			LevelScontent [1].SetActive (false);
			LevelScontent [2].SetActive (false);
			LevelScontent [3].SetActive (false);
			LevelScontent [4].SetActive (false);
			LevelScontent [5].SetActive (false);
			LevelScontent [6].SetActive (true);


		}
		else if (PlayerPathIndex == 8){
			Next_Level = false;
			_CurrentPathScript.SetPath (SWS.WaypointManager.Paths ["Level8_BusPath"]);
			LevelScontent [0].SetActive (false);
			LevelScontent [1].SetActive (false);
			LevelScontent [2].SetActive (false);
			LevelScontent [3].SetActive (false);
			LevelScontent [4].SetActive (false);
			LevelScontent [5].SetActive (false);
			LevelScontent [6].SetActive (false);
			LevelScontent [7].SetActive (true);

		}
		else if (PlayerPathIndex == 9){
			Next_Level = false;
			_CurrentPathScript.SetPath (SWS.WaypointManager.Paths ["Level9_BusPath"]);
			LevelScontent [0].SetActive (false);
			LevelScontent [1].SetActive (false);
			LevelScontent [2].SetActive (false);
			LevelScontent [3].SetActive (false);
			LevelScontent [4].SetActive (false);
			LevelScontent [5].SetActive (false);
			LevelScontent [6].SetActive (false);
			LevelScontent [7].SetActive (false);
			LevelScontent [8].SetActive (true);
		}
		else if (PlayerPathIndex == 10){
			Next_Level = false;
			_CurrentPathScript.SetPath (SWS.WaypointManager.Paths ["Level10_BusPath"]);
			LevelScontent [0].SetActive (false);
			LevelScontent [1].SetActive (false);
			LevelScontent [2].SetActive (false);
			LevelScontent [3].SetActive (false);
			LevelScontent [4].SetActive (false);
			LevelScontent [5].SetActive (false);
			LevelScontent [6].SetActive (false);
			LevelScontent [7].SetActive (false);
			LevelScontent [8].SetActive (false);
			LevelScontent [9].SetActive (true);
		}



	
	}
	/// <summary>
	/// Runs every frame: the PlayerPrefs read happens each time, while the branch work happens only
	/// on frames where Next_Level is true.
	/// </summary>
	void Update () {
		PlayerPathIndex = PlayerPrefs.GetInt ("LevelNumber");




		// Example: the stored value is 3 and Next_Level is set true elsewhere. The next frame
		// picks Level3_BusPath, switches off elements 0 and 1, switches on 2 and clears the flag.
		if (PlayerPathIndex == 1&&Next_Level) {
			Next_Level = false;
			LevelScontent [0].SetActive (true);
			_CurrentPathScript.SetPath (SWS.WaypointManager.Paths ["Level_1_Path"]);
		}
		else if (PlayerPathIndex == 2&&Next_Level){
			Next_Level = false;
			_CurrentPathScript.SetPath (SWS.WaypointManager.Paths ["Level2_BusPath"]);
			LevelScontent [0].SetActive (false);
			LevelScontent [1].SetActive (true);
		}
		else if (PlayerPathIndex == 3&&Next_Level){
			Next_Level = false;
			_CurrentPathScript.SetPath (SWS.WaypointManager.Paths ["Level3_BusPath"]);
			LevelScontent [0].SetActive (false);
			LevelScontent [1].SetActive (false);
			LevelScontent [2].SetActive (true);

		}
		else if (PlayerPathIndex == 4&&Next_Level){
			Next_Level = false;
			_CurrentPathScript.SetPath (SWS.WaypointManager.Paths ["Level4_BusPath"]);
			LevelScontent [0].SetActive (false);
			LevelScontent [1].SetActive (false);
			LevelScontent [2].SetActive (false);
			LevelScontent [3].SetActive (true);

		}
		else if (PlayerPathIndex == 5&&Next_Level){
			Next_Level = false;
			_CurrentPathScript.SetPath (SWS.WaypointManager.Paths ["Level5_BusPath"]);
			LevelScontent [0].SetActive (false);
			LevelScontent [1].SetActive (false);
			LevelScontent [2].SetActive (false);
			LevelScontent [3].SetActive (false);
			LevelScontent [4].SetActive (true);

		}
		else if (PlayerPathIndex == 6&&Next_Level){
			Next_Level = false;
			_CurrentPathScript.SetPath (SWS.WaypointManager.Paths ["Level6_BusPath"]);
			LevelScontent [0].SetActive (false);
			LevelScontent [1].SetActive (false);
			LevelScontent [2].SetActive (false);
			LevelScontent [3].SetActive (false);
			LevelScontent [4].SetActive (false);
			LevelScontent [5].SetActive (true);

		}
		else if (PlayerPathIndex == 7&&Next_Level){
			Next_Level = false;
			_CurrentPathScript.SetPath (SWS.WaypointManager.Paths ["Level7_BusPath"]);
			LevelScontent [0].SetActive (false);
			LevelScontent [1].SetActive (false);
			LevelScontent [2].SetActive (false);
			LevelScontent [3].SetActive (false);
			LevelScontent [4].SetActive (false);
			LevelScontent [5].SetActive (false);
			LevelScontent [6].SetActive (true);


		}
		else if (PlayerPathIndex == 8&&Next_Level){
			Next_Level = false;
			_CurrentPathScript.SetPath (SWS.WaypointManager.Paths ["Level8_BusPath"]);
			LevelScontent [0].SetActive (false);
			LevelScontent [1].SetActive (false);
			LevelScontent [2].SetActive (false);
			LevelScontent [3].SetActive (false);
			LevelScontent [4].SetActive (false);
			LevelScontent [5].SetActive (false);
			LevelScontent [6].SetActive (false);
			LevelScontent [7].SetActive (true);

		}
		else if (PlayerPathIndex == 9&&Next_Level){
			Next_Level = false;
			_CurrentPathScript.SetPath (SWS.WaypointManager.Paths ["Level9_BusPath"]);
			LevelScontent [0].SetActive (false);
			LevelScontent [1].SetActive (false);
			LevelScontent [2].SetActive (false);
			LevelScontent [3].SetActive (false);
			LevelScontent [4].SetActive (false);
			LevelScontent [5].SetActive (false);
			LevelScontent [6].SetActive (false);
			LevelScontent [7].SetActive (false);
			LevelScontent [8].SetActive (true);
		}
		else if (PlayerPathIndex == 10&&Next_Level){
			Next_Level = false;
			_CurrentPathScript.SetPath (SWS.WaypointManager.Paths ["Level10_BusPath"]);
			LevelScontent [0].SetActive (false);
			LevelScontent [1].SetActive (false);
			LevelScontent [2].SetActive (false);
			LevelScontent [3].SetActive (false);
			LevelScontent [4].SetActive (false);
			LevelScontent [5].SetActive (false);
			LevelScontent [6].SetActive (false);
			LevelScontent [7].SetActive (false);
			LevelScontent [8].SetActive (false);
			LevelScontent [9].SetActive (true);
		}
		else if (PlayerPathIndex >10&&Next_Level) {
			Next_Level = false;
		}

	}
	/// <summary>
	/// Adds one to Scores and compares it with the target for the current level: level 3 matches
	/// when Scores reaches 14, and level 10 at 49. The test is ==, so it matches once and not for
	/// larger counts.
	/// </summary>
	public void LevelUp()
	{
		Scores++;
		if (PlayerPathIndex == 1) {
			if (Scores == 5) {
				
			}
		} else if (PlayerPathIndex == 2) {
			if (Scores == 10) {

			}
		} else if (PlayerPathIndex == 3) {
			if (Scores == 14) {

			}
		} else if (PlayerPathIndex == 4) {
			if (Scores == 13) {

			}
		} else if (PlayerPathIndex == 5) {
			if (Scores == 24) {

			}
		} else if (PlayerPathIndex == 6) {
			if (Scores == 25) {

			}
		} else if (PlayerPathIndex == 7) {
			if (Scores == 27) {

			}
		} else if (PlayerPathIndex == 8) {
			if (Scores == 27) {

			}
		} else if (PlayerPathIndex == 9) {
			if (Scores == 32) {

			}
		} else if (PlayerPathIndex == 10) {
			if (Scores == 49) {
			}
		}
	}


}
