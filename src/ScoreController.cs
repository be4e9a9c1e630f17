/*
 * Holds the session score and the lifetime total in static fields, so callers such as PassngerWalk
 * use it without an instance; Start resets score and loads the saved totals.
 */
using UnityEngine;

public class ScoreController : MonoBehaviour{

	
	public static int score=0;
	public static int totalScore;
	
	public int highscore;
	public int LastScore;
	
	AudioClip money;
	void Start () {
		score=0;
		highscore=PlayerPrefs.GetInt("HighScore");
		totalScore=PlayerPrefs.GetInt("TotalScore");
		
	}
	
	// Update is called once per frame
	void Update () {
		// Checked every frame, so any rise in score is saved as HighScore.
		if(score>highscore)
		{
			highscore=score;

			PlayerPrefs.SetInt("HighScore",highscore);
		}
	}
	
	

	public static void AddScore(int PointValue)
	{
		Debug.Log("this code is Running in Score Value");
		 score=score+50;
		totalScore=totalScore+PointValue;
		PlayerPrefs.SetInt("TotalScore",totalScore);
		
	}
	 public static void DeduceScore(int PurchasesdCost)
	{
		
		 score=score-PurchasesdCost;
		totalScore=totalScore-PurchasesdCost;
		
	}

}
