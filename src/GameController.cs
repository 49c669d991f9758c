/*
 * Runs one match scene: on start it sets the field and kit textures from menu choices, picks the
 * opponent badge and name next to the player's team, counts the match in PlayerPrefs and, outside
 * scene 3, plays a seven-second intro camera. Each frame it checks the HUD clock, and from 90
 * minutes on it opens the win, loss or draw panel by comparing scores or, in challenge mode, goals
 * scored against the target. The panel methods award coins, record world cup stages in PlayerPrefs
 * and freeze time, with the once and onceAd flags keeping coins and ads to a single payout.
 * NextHalf, Pause_Ftn, Restart and matchCompleted resume, pause, reload or leave the scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class GameController : MonoBehaviour {

	public Material Field_Mat;
	public Texture[] Field_Texture;
	public ScorerTimeHUD scorerTime;
	public GameObject startCamera,MainCamera;
	public GameObject[] players;
	/// <summary>
	/// Starts empty so NextHalf's loop does nothing in scene 3, where no opponents are looked up.
	/// </summary>
	GameObject[] opponents = new GameObject[0];
	public GameObject halfTimePanel,match_complete_Panel,fail_Panel,Pause_Panel,Draw_Panel;
	int goalsDone;
	public int coinsEarned;
	public Image Country_Selected,Opponent_Selected;
	/// <summary>
	/// Set in Start, so it refers to the controller of the scene that started last.
	/// </summary>
	public static GameController instance;
	public GameObject[] TeamToSelect;
	public Material Kit_Mat_opponent,Kit_Mat;
	public Texture[] Kits_Texture,Kits_Texture_O;
	public int matchesPlayed;
	
	public GameObject[] teamTexts;
	public Text playerText, oponentText;

	public int cupmatch;
	int cupwon;
	int target;
	
	// Use this for initialization
	void Start () {

		Time.timeScale =1f;


		target = MainMenu.target_goal;

		instance = this;

		// Scene 3 keeps the players list assigned in the Inspector and finds no opponents, keeps
		// its opponent kit and skips the intro camera.
		if(Application.loadedLevel != 3)
		{
			

		players = GameObject.FindGameObjectsWithTag("PlayerTeam1");
		opponents = GameObject.FindGameObjectsWithTag("OponentTeam");
		}
		// selected_stadium and kit_no are used directly as indexes, so they must be within their
		// texture arrays.
		Field_Mat.mainTexture = Field_Texture[MainMenu.selected_stadium];
		Kit_Mat.mainTexture = Kits_Texture[MainMenu.kit_no];

		if(Application.loadedLevel != 3){
		// The integer form of Random.Range excludes the upper bound, so the kit is one of indexes
		// 0 to 3.
		Kit_Mat_opponent.mainTexture = Kits_Texture_O[Random.Range(0,4)];
		
		}
	
		match_complete_Panel.SetActive(false);

		Country_Selected.sprite = TeamToSelect[PlayerPrefs.GetInt("teamselected")].GetComponent<Image>().sprite;

		// Runs on every Start, so a Restart counts as another match played.
		PlayerPrefs.SetInt("matchesplayed",PlayerPrefs.GetInt("matchesplayed")+1);
	
		select_opponent();
		SelectedTeamText();
		// With cupmatch at 0, each world cup match moves the stored stage up by one, for example
		// from 1 to 2. The panels read this stored stage.
		if(MainMenu.worldCupMode)
		PlayerPrefs.SetInt("cupmatch",PlayerPrefs.GetInt("cupmatch")+cupmatch+1);

		print("goals to score"+MainMenu.target_goal);

		if(Application.loadedLevel != 3){
		startCamera.SetActive(true);
		StartCoroutine(changeCam());
		}
		// Sound value 2 unpauses audio and 1 pauses it. Any other value leaves the listener as it
		// was.
		if(PlayerPrefs.GetInt("sound") ==2){
		AudioListener.pause =false;
		}
		else if(PlayerPrefs.GetInt("sound") ==1){
			AudioListener.pause =true;
		}



		


		adcall.instance.HideBanner();


	}

	
	// Update is called once per frame
	bool once=true;
	void Update () {
		
		// Mirrors the static counter, which survives scene loads.
		goalsDone = goalsScored;

		if(!MainMenu.challengeMode)
		{
		// From 90 minutes on, Update calls a panel method every frame. The panels guard their
		// coins and ads with once and onceAd so they are granted only once.
		if(scorerTime.minutes>=90.00f)
		{
			ScorerTimeHUD.timeDelay = true;
			if(InGameState_Script.instance.score_visiting < InGameState_Script.instance.score_local)
			{
				complete_panel();
			}
			
			else if(InGameState_Script.instance.score_visiting > InGameState_Script.instance.score_local)
			{
				Fail_Panel_Show();

			}
			else if(InGameState_Script.instance.score_visiting == InGameState_Script.instance.score_local)
			{
				DrawpanelFtn();
			}
			
		}
		 
		}

		
		if(MainMenu.challengeMode)
		{
			if(scorerTime.minutes>=90.00f)
			{
				ScorerTimeHUD.timeDelay = true;
				// The count must match exactly: with a target of 3, scoring 4 also fails.
				if(goalsDone != MainMenu.target_goal)
				{
					Fail_Panel_Show();

				}
				else
				{
					// A won challenge opens the locks up to its target; an easier one lowers nothing.
					complete_panel();
					if(PlayerPrefs.GetInt("challenge") < MainMenu.target_goal)
						PlayerPrefs.SetInt("challenge",MainMenu.target_goal);
				}
				
			}

		}

	
		
		
	}

	bool onceAd;
	public static bool worldCupRunning;
	public void DrawpanelFtn()
	{
		Draw_Panel.SetActive(true);
		if(once){
		once =false;
		// Each goal is worth 500 coins, so a 2–2 draw with 2 goals scored pays 1000.
		coinsEarned = goalsScored*500;
		PlayerPrefs.SetInt("coins",coinsEarned+PlayerPrefs.GetInt("coins"));
		}

		if(!onceAd)
		{
			
			onceAd =true;
			// Here time is frozen only on the first call, together with the ad.
			Time.timeScale = 0f;
			GoogleMobileAdsDemoScript.instance.Complete_Ad();
			
		}

		
		
	}
	
	public void complete_panel()
	{

		match_complete_Panel.SetActive(true);
		

		if(once){
		once =false;
		coinsEarned = goalsScored*500;
		PlayerPrefs.SetInt("coins",coinsEarned+PlayerPrefs.GetInt("coins"));
		PlayerPrefs.SetInt("matcheswon",PlayerPrefs.GetInt("matcheswon")+1);
		}

		if(MainMenu.worldCupMode)
		{
			worldCupRunning =true;
			// Stages 1 and 2 store won as 2 and 4. Stage 2 also sets knockout 1, stage 3 sets
			// knockout 2 and stage 4 sets final.
			if(PlayerPrefs.GetInt("cupmatch") == 1)
				PlayerPrefs.SetInt("won",2);
			if(PlayerPrefs.GetInt("cupmatch") == 2)
			{
				PlayerPrefs.SetInt("won",4);
				PlayerPrefs.SetInt("knockout",1);
			}
			if(PlayerPrefs.GetInt("cupmatch") == 3)
			{
				PlayerPrefs.SetInt("knockout",2);
			}
			if(PlayerPrefs.GetInt("cupmatch") == 4)
			{
				PlayerPrefs.SetInt("final",1);
			}
			
		}


			if(!onceAd){
				onceAd =true;
				
				GoogleMobileAdsDemoScript.instance.Complete_Ad();
				}
		
		Time.timeScale = 0f;
		
	}


	public void Fail_Panel_Show()
	{
		fail_Panel.SetActive(true);
		if(MainMenu.worldCupMode)
		{
			worldCupRunning =true;
			if(PlayerPrefs.GetInt("cupmatch") == 1)
				PlayerPrefs.SetInt("loss",1);
			if(PlayerPrefs.GetInt("cupmatch") == 2)
			{
				PlayerPrefs.SetInt("loss",2);
			}
			if(PlayerPrefs.GetInt("cupmatch") == 3)
			{
				PlayerPrefs.SetInt("knockout",3);
			}
			
		}
			if(!onceAd){
				onceAd = true;
				GoogleMobileAdsDemoScript.instance.Fail_Ad();
				}

		Time.timeScale = 0f;
	}

	public void Pause_Ftn(bool isPause)
	{
		
		// The argument is inverted first, so passing false pauses the game and passing true
		// resumes it.
		isPause = !isPause;
		if(isPause)
			{
				Pause_Panel.SetActive(true);
				GoogleMobileAdsDemoScript.instance.Pause_Ad();
				Time.timeScale = 0;
				
			}
		if(!isPause)
			{
				Time.timeScale = 1;
				Pause_Panel.SetActive(false);
			}
		
	}

	public IEnumerator changeCam(){
		// WaitForSeconds follows timeScale, so pausing during the intro stretches it.
		yield return new WaitForSeconds(7);
		startCamera.SetActive(false);
		MainCamera.SetActive(true);
		
	}

	
	public void NextHalf()
	{
		Time.timeScale = 1;
		halfTimePanel.SetActive(false);
		ScorerTimeHUD.timeDelay = false;


		// Each player restarts from its resetPosition with the rest animation and its script
		// re-enabled.
		foreach(GameObject p in players)
		{
			p.GetComponent<Animation>().Play("rest");
			 p.GetComponent<Player_Script>().enabled = true;
			p.transform.position = p.GetComponent<Player_Script>().resetPosition;
		}

		foreach(GameObject o in opponents)
		{
			o.GetComponent<Animation>().Play("rest");
			 o.GetComponent<Player_Script>().enabled = true;
			o.transform.position = o.GetComponent<Player_Script>().resetPosition;


		}
	}

	public void matchCompleted()
	{
		// Adds the stored match count to the field and saves the sum under a separate matches key.
		matchesPlayed = matchesPlayed + PlayerPrefs.GetInt("matchesplayed");
		PlayerPrefs.SetInt("matches",matchesPlayed);
		// goalsScored is static, so it is cleared here so the next match starts at zero.
		goalsScored = 0;
		MainMenu.target_goal = 0;
		Application.LoadLevel("Select_Team");
	}
	
	public void Restart()
	{
		goalsScored = 0;
Application.LoadLevel(Application.loadedLevel);
	}

	public void select_opponent()
	{
		// The Unity null check skips the opponent choice when no opponent image is assigned.
		if(Opponent_Selected)
		{

			
			// The opponent is the next team, except team 19, which faces team 18. For example,
			// team 5 faces team 6.
			if(PlayerPrefs.GetInt("teamselected")==0)
			{
				
				Opponent_Selected.sprite = TeamToSelect[PlayerPrefs.GetInt("teamselected") + 1].GetComponent<Image>().sprite;
				oponentText.text = teamTexts[PlayerPrefs.GetInt("teamselected") + 1].GetComponent<Text>().text;
			}
			else if(PlayerPrefs.GetInt("teamselected")==19)
			{
				Opponent_Selected.sprite = TeamToSelect[PlayerPrefs.GetInt("teamselected") - 1].GetComponent<Image>().sprite;
				oponentText.text = teamTexts[PlayerPrefs.GetInt("teamselected") - 1].GetComponent<Text>().text;	
			}
			else
			{
				Opponent_Selected.sprite = TeamToSelect[PlayerPrefs.GetInt("teamselected") + 1].GetComponent<Image>().sprite;
				oponentText.text = teamTexts[PlayerPrefs.GetInt("teamselected") + 1].GetComponent<Text>().text;
			}
		}

		
	}

	public static int goalsScored=0;
	
	public void SelectedTeamText()
	{
		foreach(GameObject g in teamTexts)
		{
			g.SetActive(false);
		}
		// Only the chosen team's text object stays active, and its text is copied to playerText.
		teamTexts[PlayerPrefs.GetInt("teamselected")].SetActive(true);
		playerText.text = teamTexts[PlayerPrefs.GetInt("teamselected")].GetComponent<Text>().text;
	}
	
}
