/*
 * Runs the football game's front-end menu as a Unity component. It opens and closes panels in
 * response to button strings, and keeps coins, progress, unlocks and the chosen team, kit, stadium
 * and match time in PlayerPrefs. Start rebuilds every panel, lock and progress bar from those
 * saved keys. Update refreshes coin and stat labels each frame and cycles an idle player animation
 * on a 30-second clock. The button, purchase and selection handlers write PlayerPrefs and a few
 * static fields, which the match scene reads after Stadium_Selection or the "ready" button loads
 * it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{
    public int power = 30;

    /// <summary>
    /// Btn_Ftn opens these panels and its "back" branch closes them, so which ones are active
    /// decides where the back button leads.
    /// </summary>
    public GameObject Main_Panel, Mode_Panel, Teams_Panel, Progress_Panel, Kits_Panel, Setting_Panel, Stadium_Panel, Challenge_Panel, vs_Panel,worldCup_panel,select_Team,select_Kit;

    /// <summary>
    /// Flipped by Setting_Sound_funt. When true, audio is paused and "sound" is saved as 1. When
    /// false, audio plays and "sound" is saved as 2.
    /// </summary>
    public bool issound;

    public GameObject soundOn, soundOff;
    public Material mat_kit;
    public Texture[] kit_textures;
    /// <summary>
    /// Static so the chosen kit index outlives the menu when the match scene loads. Kits_Selection
    /// sets it.
    /// </summary>
    public static int kit_no = 0;
	/// <summary>
	/// Lock overlays, one per purchasable kit. Start hides the first "kitno" of them, and Kit_Buy
	/// hides entry kit_index - 1.
	/// </summary>
	public GameObject[] lockBtnk;

	/// <summary>
	/// Indexed by the kit index passed to Kit_Buy and compared against the saved "coins".
	/// </summary>
	public int[] kits_price;

    /// <summary>
    /// Set by Teams_selection and read by Selected_Team. The persistent choice is the
    /// "teamselected" key.
    /// </summary>
    public static int team_no;
    public Image[] team_Image;
    public Text Team_Selected_Text;
    public Image Selected_Team_Image, Selected_Team_Imagep, Selected_Team_Image_wc;
    /// <summary>
    /// Team badge objects indexed by "teamselected". SelectOpponent reads up to three neighbours of
    /// the chosen index, so it expects indices 0 to 19.
    /// </summary>
    public GameObject[] teams;
    /// <summary>
    /// Name labels parallel to teams. SelectedTeamText shows only the one at the selected index.
    /// </summary>
    public GameObject[] teamTexts;
    public GameObject[] teamTextsp;

    /// <summary>
    /// Statics that the match scene reads after load. Chellenge_Time sets them, and the "modes"
    /// button resets them.
    /// </summary>
    public static int target_goal;
    public static bool challengeMode;

    public GameObject PrevButton, nextButton;
    /// <summary>
    /// Index of the stadium child currently shown by nextprev, kept within 0..4. Stadium_Buy also
    /// overwrites it.
    /// </summary>
    public int stadiumIndex;
    public static int selected_stadium;
	/// <summary>
	/// Lock overlays for stadiums 1 and up. Entry n - 1 covers stadium n, because stadium 0 is
	/// always owned.
	/// </summary>
	public GameObject[] lockBtnS;
    public GameObject stadium;
    public int[] stadium_price;
    public GameObject selectButton;
    public GameObject BuyButton;
    public GameObject notEnoughCoins, notEnoughCoinsKits;

    public GameObject[] lockBtnC;

    /// <summary>
    /// Start adds the saved coin count to whatever value the inspector gave this field.
    /// </summary>
    public int coins_earned;
    public Text coinsText,coinsTextp;

    public Text matchedPlayed_Text, matchesWon, GoalsScoredText;
    /// <summary>
    /// Whole-number win percentage computed in Start.
    /// </summary>
    public int matchesWonPerc;
    public Text matchPercText;
    public Image progressImage;
    public Text matchPercText2;

    /// <summary>
    /// Match-time option shown by nextprevTime, kept within 0..5 and copied into the static
    /// selectedTime.
    /// </summary>
    public int timeIndex;
    /// <summary>
    /// Counts down from 30 seconds in Update. Each 6-second window of it picks the idle animation
    /// clip.
    /// </summary>
    private float timerAnim = 30f;
    public static int selectedTime;
    public GameObject timeTable;

    public GameObject nextT, prevT;

    public Image Selected_Team_Image_vs, OpponentTeam, OpponentTeam_wc, OpponentTeam2, OpponentTeam3;
    public Text VsPanelText,VsPanelTextOponent;



	//World Cup
	public static bool worldCupMode;
	/// <summary>
	/// World-cup result labels and controls, filled by the "worldcup" branch of Btn_Ftn from the
	/// saved won, loss, knockout and final keys.
	/// </summary>
	public Text loseText,wonText,bpText;
	public GameObject next_btn_Wc,cupLosePanel;
	public Text wc_status_Text;



	//stats
	public Text attackText,speedText,powerText;
	public Text attackText1,speedText1,powerText1;

	/// <summary>
	/// Team_Stats raises these only for the current session. The lasting values are the "attack"
	/// and "speed" PlayerPrefs keys.
	/// </summary>
	public int attack,speed;
	public Image attackImg,speedImg,powerImg;
	public Image attackImg1, speedImg1, powerImg1;


	public int statPrice= 500;

	public Text possession,passing,attacking;
	public Image possess,pass,attacki;

    public bool penalty_mode;
    public GameObject playerAnims;
    public GameObject loadingPanel;
    /// <summary>
    /// When set, the next Update clears it and zeroes the world-cup keys once.
    /// </summary>
    private bool noCongrats;


    public Text RequiredText;
    public Text RequiredTextKits;
    /// <summary>
    /// Coins still missing for the last failed purchase, shown in RequiredText or RequiredTextKits.
    /// For example, a price of 1000 with 600 coins gives 400.
    /// </summary>
    private int require;
    /// <summary>
    /// Ten kit buttons. The button of the saved "kit" shows its sprite from high, and all the
    /// others show their sprite from high1.
    /// </summary>
    public GameObject[] kits_btn;
    /// <summary>
    /// Assigned in Start, so other scripts reach the menu that started most recently.
    /// </summary>
    public static MainMenu instance;
    public Sprite[] high;
    public Sprite[] high1;
    void Start()
    {
        // Restores normal time. A scene that left timeScale at 0 would otherwise freeze the menu
        // animations and the scaled WaitForSeconds in loadingAd.
        Time.timeScale = 1;
        instance = this;
        matchesWon.text = PlayerPrefs.GetInt("matcheswon")+"";


		// These bars fill at 100, 50 and 30 wins. For example, 25 wins gives 0.25, 0.5 and 0.83,
		// shown as 25%, 50% and 83%.
		// fillAmount is clamped to 0..1, so the bars stay full beyond those counts.
		passing.text = (PlayerPrefs.GetInt ("matcheswon") * 100 / 100).ToString()+"%";
		// The fill uses float division, while the label above uses integer division, so the text
		// truncates. For example, 7 wins shows "7%" and fills 0.07.
		pass.fillAmount = PlayerPrefs.GetInt("matcheswon")/100f;
		attacking.text = (PlayerPrefs.GetInt ("matcheswon") * 100 / 50).ToString()+"%";
		attacki.fillAmount = PlayerPrefs.GetInt("matcheswon")/50f;
		possession.text = (PlayerPrefs.GetInt ("matcheswon") * 100 / 30).ToString()+"%";
		possess.fillAmount = PlayerPrefs.GetInt("matcheswon")/30f;


        matchedPlayed_Text.text = PlayerPrefs.GetInt("matches") + "";
        GoalsScoredText.text = PlayerPrefs.GetInt("goals") + "";
		int played = PlayerPrefs.GetInt ("matches");
		// The guard avoids dividing by zero before any match is played. For example, 7 wins out of
		// 10 played gives 70, and the bar fills to 0.7.
		matchesWonPerc = played > 0 ? PlayerPrefs.GetInt ("matcheswon")*100/played : 0;
        matchPercText.text = matchesWonPerc+"%";
        matchPercText2.text = matchesWonPerc + "%";
        progressImage.fillAmount = matchesWonPerc / 100f;


        // Start with these sub-panels hidden, so the menu opens with none of them showing.
        Mode_Panel.SetActive(false);
        Teams_Panel.SetActive(false);
        Kits_Panel.SetActive(false);
        Stadium_Panel.SetActive(false);

        select_Team.SetActive(false);
        select_Kit.SetActive(false);
        // Stadium 0 is always marked owned, so nextprev offers Select rather than Buy for it.
        PlayerPrefs.SetInt("stadium0", 1);


        // "teamselected" reads 0 when unset, so a fresh install shows team 0.
        teams[PlayerPrefs.GetInt("teamselected")].SetActive(true);

        Selected_Team_Image.sprite = teams[0].GetComponent<Image>().sprite;
        Selected_Team_Image.sprite = teams[PlayerPrefs.GetInt("teamselected")].GetComponent<Image>().sprite;

        // Update replaces this sprite every frame with the selected team's badge.
        Selected_Team_Imagep.sprite = teams[0].GetComponent<Image>().sprite;


		Selected_Team_Image_wc.sprite = teams[PlayerPrefs.GetInt("teamselected")].GetComponent<Image>().sprite;
		SelectedTeamText();

        coins_earned = coins_earned + PlayerPrefs.GetInt("coins");

        print("challenge " + PlayerPrefs.GetInt("challenge"));

        // "challenge" counts unlocked challenges. The first that many locks are hidden, so
        // lockBtnC needs at least that many entries.
        for (int i = 0; i < PlayerPrefs.GetInt ("challenge"); i++)
        {
            lockBtnC[i].SetActive(false);
            print ("challenge " + PlayerPrefs.GetInt ("challenge"));
        }
        // "stadium" holds the highest stadium index bought. The lock for stadium n is lockBtnS[n -
        // 1], so every lock up to that index is hidden.
        for (int i = 1; i <= PlayerPrefs.GetInt ("stadium"); i++)
        {
            lockBtnS[i-1].SetActive(false);
        }

		// This static lets Start detect a return from a world-cup match. In that case the mode
		// panel reopens with the current opponent already filled in.
		if (GameController.worldCupRunning) {
			Mode_Panel.SetActive (true);
			select_Kit.SetActive(true);
			Selected_Team_Image_vs.sprite = teams [PlayerPrefs.GetInt ("teamselected")].GetComponent<Image> ().sprite;
			Selected_Team_Image_wc.sprite = teams [PlayerPrefs.GetInt ("teamselected")].GetComponent<Image> ().sprite;
			SelectOpponent ();
		}
			print ("knockout" + PlayerPrefs.GetInt ("knockout"));
	

		// Stats are stored as 0..100 and shown as a fraction of a full bar.
		attackImg.fillAmount = PlayerPrefs.GetInt("attack") / 100f;
        attackImg1.fillAmount = PlayerPrefs.GetInt("attack") / 100f;
        speedImg.fillAmount = PlayerPrefs.GetInt("speed") / 100f;
        speedImg1.fillAmount = PlayerPrefs.GetInt("speed") / 100f;
        powerImg.fillAmount = PlayerPrefs.GetInt("power") / 100f;
        powerImg1.fillAmount = PlayerPrefs.GetInt("power") / 100f;

		// "kitno" is the highest kit index bought. Hiding locks 0 to kitno - 1 matches the
		// kit_index - 1 entry that Kit_Buy hides.
		for (int i = 0; i < PlayerPrefs.GetInt ("kitno"); i++) {
			lockBtnk [i].SetActive (false);
		}
        // Shows the banner and preloads a rewarded video each time the menu scene starts.
        adcall.instance.showbanner();
        GoogleMobileAdsDemoScript.instance.RequestRewardBasedVideo();
    }

	/// <summary>
	/// Hides every name label and then shows the selected one in both label sets. It also copies
	/// that name into the versus panel, so teamTexts and teamTextsp each need an entry at the saved
	/// index.
	/// </summary>
	public void SelectedTeamText(){
		foreach (GameObject go in teamTexts) {
			go.SetActive(false);
		}
		teamTexts [PlayerPrefs.GetInt ("teamselected")].SetActive(true);
		VsPanelText.text = teamTexts [PlayerPrefs.GetInt ("teamselected")].GetComponent<Text>().text;
		foreach (GameObject go in teamTextsp) {
			go.SetActive(false);
		}
		teamTextsp [PlayerPrefs.GetInt ("teamselected")].SetActive(true);
	}
    public void unlock()
    {
    }

    /// <summary>
    /// Closes the cup result panel and zeroes every world-cup progress key, so the next "worldcup"
    /// visit starts with no wins, losses or knockout stage.
    /// </summary>
    public void OkayCongrats()
    {
        cupLosePanel.SetActive(false);
        PlayerPrefs.SetInt("knockout", 0);
        PlayerPrefs.SetInt("won", 0);
        PlayerPrefs.SetInt("loss", 0);
        PlayerPrefs.SetInt("final", 0);
        PlayerPrefs.SetInt ("cupmatch", 0);

        if (PlayerPrefs.GetInt("final") == 1)
        {
            PlayerPrefs.DeleteKey("won");
            PlayerPrefs.DeleteKey("loss");
            PlayerPrefs.DeleteKey("knockout");
            PlayerPrefs.DeleteKey("final");
            PlayerPrefs.DeleteKey("cupmatch");
            noCongrats = true;
        }
    }
    void Update()
    {
        // Kept in sync every frame, so a team change made anywhere shows at once.
        Selected_Team_Imagep.sprite = teams[PlayerPrefs.GetInt("teamselected")].GetComponent<Image>().sprite;
        coinsText.text = PlayerPrefs.GetInt("coins")+"";
        coinsTextp.text = PlayerPrefs.GetInt("coins") + "";

		attackText.text = PlayerPrefs.GetInt ("attack") + "%";
		speedText.text = PlayerPrefs.GetInt ("speed") + "%";
		powerText.text = PlayerPrefs.GetInt ("power") + "%";


		attackText1.text = PlayerPrefs.GetInt ("attack") + "%";
		speedText1.text = PlayerPrefs.GetInt ("speed") + "%";
		powerText1.text = PlayerPrefs.GetInt ("power") + "%";

        // The clock runs 30 down to 0. The windows 24-30, 18-24, 12-18, 6-12 and 0-6 play "stadium
        // stand", "running", "runtired", "3D_step_s2" and "rest" in that order, and reaching 0
        // restarts at 30. Each window starts its clip only while the clip of the window before it
        // is not playing. For example, at 20 seconds left "running" waits until "stadium stand"
        // has stopped.
        timerAnim -= Time.deltaTime;

        if (timerAnim <= 0)
        {
            timerAnim = 30;
        }
        else if (timerAnim > 0 && timerAnim <= 6)
        {
            if (!playerAnims.GetComponent<Animation>().IsPlaying("3D_step_s2"))
            {
                playerAnims.GetComponent<Animation>().Play("rest");
            }
        }
        else if (timerAnim > 6 && timerAnim <= 12)
        {
            if (!playerAnims.GetComponent<Animation>().IsPlaying("runtired"))
            {
                playerAnims.GetComponent<Animation>().Play("3D_step_s2");
            }
        }
        else if (timerAnim > 12 && timerAnim <= 18)
        {
            if (!playerAnims.GetComponent<Animation>().IsPlaying("running"))
            {
                playerAnims.GetComponent<Animation>().Play("runtired");
            }
        }
        else if (timerAnim > 18 && timerAnim <= 24)
        {
            if (!playerAnims.GetComponent<Animation>().IsPlaying("stadium stand"))
            {
                playerAnims.GetComponent<Animation>().Play("running");
            }
        }
        else if (timerAnim > 24 && timerAnim <= 30)
        {
            if (!playerAnims.GetComponent<Animation>().IsPlaying("rest"))
            {
                playerAnims.GetComponent<Animation>().Play("stadium stand");
            }
        }

        // This repeats the reset from OkayCongrats and runs once, because the flag is cleared
        // first.
        if (noCongrats)
        {
            noCongrats = false;
            PlayerPrefs.SetInt("knockout", 0);
            PlayerPrefs.SetInt("won", 0);
            PlayerPrefs.SetInt("loss", 0);
            PlayerPrefs.SetInt("final", 0);
            PlayerPrefs.SetInt("cupmatch", 0);

            if (PlayerPrefs.GetInt("final") == 1)
            {
                PlayerPrefs.DeleteKey("won");
                PlayerPrefs.DeleteKey("loss");
                PlayerPrefs.DeleteKey("knockout");
                PlayerPrefs.DeleteKey("final");
                PlayerPrefs.DeleteKey("cupmatch");

            }
        }

		// Escape, the Android back key, quits the app only from the main panel. On any other
		// panel, back navigation goes through Btn_Ftn("back").
		if(Main_Panel.activeSelf && Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
    }


    /// <summary>
    /// Keeps the loading panel up for three seconds of scaled time while an interstitial shows.
    /// Every branch that calls LoadingInterstitial starts it.
    /// </summary>
    public IEnumerator loadingAd()
    {
        yield return new WaitForSeconds(3);
        loadingPanel.SetActive(false);
    }

    /// <summary>
    /// Dispatches every menu button by its string. The branches are separate ifs with distinct
    /// strings, so one call runs one branch. The kit highlight is refreshed on every press.
    /// </summary>
    public void Btn_Ftn(string name_arg)
    {
        print(PlayerPrefs.GetInt("kit"));
        // Assumes exactly ten kits, so kits_btn, high and high1 each need at least ten entries.
        for (int i = 0; i < 10; i++)
        {
            kits_btn[i].GetComponent<Image>().sprite = high1[i];
        }

        for (int i = 0; i < 10; i++)
        {
            if (i == PlayerPrefs.GetInt("kit"))
            {
                kits_btn[i].GetComponent<Image>().sprite = high[i];
            }
        }

        // A normal match. This branch clears penalty and world-cup modes, fills in the opponent
        // and team name, then opens the versus panel with the team and kit pickers.
        if (name_arg == "quickmatch")
        {
            penalty_mode = false;
            worldCupMode = false;

            vs_Panel.SetActive(true);
            select_Team.SetActive(true);
            select_Kit.SetActive(true);

			SelectOpponent ();

			Selected_Team_Image_vs.sprite = teams [PlayerPrefs.GetInt ("teamselected")].GetComponent<Image>().sprite;
			Selected_Team_Image_wc.sprite = teams [PlayerPrefs.GetInt ("teamselected")].GetComponent<Image> ().sprite;

			SelectedTeamText ();

            LoadingInterstitial();
            StartCoroutine(loadingAd());
        }

        // Same flow as quickmatch, but with penalty_mode set, so Stadium_Selection later loads
        // build scene 3 instead of Football_match.
        if (name_arg == "penalty")
        {
            penalty_mode = true;
            worldCupMode = false;

            vs_Panel.SetActive(true);
            select_Team.SetActive(true);
            select_Kit.SetActive(true);

            SelectOpponent();

            Selected_Team_Image_vs.sprite = teams[PlayerPrefs.GetInt("teamselected")].GetComponent<Image>().sprite;
            Selected_Team_Image_wc.sprite = teams[PlayerPrefs.GetInt("teamselected")].GetComponent<Image>().sprite;

            SelectedTeamText();

            LoadingInterstitial();
            StartCoroutine(loadingAd());
        }

        // Opens the challenge list. Chellenge_Time then sets the target goal count and moves on to
        // the versus panel.
        if (name_arg == "challenge")
        {
			worldCupMode = false;
			challengeMode = true;

            Teams_Panel.SetActive(false);
            select_Team.SetActive(false);
            select_Kit.SetActive(false);
            Challenge_Panel.SetActive(true);

			SelectOpponent ();

			Selected_Team_Image_vs.sprite = teams [PlayerPrefs.GetInt ("teamselected")].GetComponent<Image>().sprite;
			Selected_Team_Image_wc.sprite = teams [PlayerPrefs.GetInt ("teamselected")].GetComponent<Image> ().sprite;

			SelectedTeamText ();

            LoadingInterstitial();
            StartCoroutine(loadingAd());
        }
        if (name_arg == "teamselect")
        {
            Kits_Panel.SetActive(true);
            LoadingInterstitial();
            StartCoroutine(loadingAd());
        }
        if (name_arg == "rateus")
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.footballgame");
        }
        if (name_arg == "more")
        {
            Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
        }

        // Builds the world-cup screen from saved progress keys that the match scene is expected to
        // update after each cup game.
        if (name_arg == "worldcup")
        {
            Mode_Panel.SetActive(false);
            worldCup_panel.SetActive(true);
            worldCupMode = true;
            select_Kit.SetActive(true);

            Selected_Team_Image_vs.sprite = teams[PlayerPrefs.GetInt("teamselected")].GetComponent<Image>().sprite;
            Selected_Team_Image_wc.sprite = teams[PlayerPrefs.GetInt("teamselected")].GetComponent<Image>().sprite;

            SelectOpponent();

			// wonText shows won halved with integer division, and bpText shows the raw count. For
			// example, won = 4 shows "2" and "4".
			wonText.text = (PlayerPrefs.GetInt ("won") / 2)+"";
			bpText.text = (PlayerPrefs.GetInt ("won")) +"";


			// These checks run in order, so a later match overwrites the button state and status
			// text set by an earlier one. For example, knockout 3 hides the next button even after
			// a loss check showed it.
			if (PlayerPrefs.GetInt ("won") == 2 || PlayerPrefs.GetInt ("won") == 4) {
				next_btn_Wc.SetActive (true);
				cupLosePanel.SetActive (false);
				wc_status_Text.text = "Sorry Try Again";
			}
			if (PlayerPrefs.GetInt ("loss") == 1) {
				loseText.text = "1";
				next_btn_Wc.SetActive (true);
				cupLosePanel.SetActive (false);
				wc_status_Text.text = "Sorry Try Again";
			}
			if (PlayerPrefs.GetInt ("loss") == 2) {
				next_btn_Wc.SetActive (true);
				loseText.text = "2";

			}
			if (PlayerPrefs.GetInt ("knockout") == 1) {
				next_btn_Wc.SetActive (true);
			}
			if (PlayerPrefs.GetInt ("knockout") == 2) {
				next_btn_Wc.SetActive (true);

			}
			else if (PlayerPrefs.GetInt ("knockout") == 3) {
				// The lose panel only opens while the world-cup panel is visible, which it is here
				// because this branch activated it above.
				next_btn_Wc.SetActive (false);
				if(worldCup_panel.activeSelf)
				{
					cupLosePanel.SetActive (true);
				}
				wc_status_Text.text = "Sorry Try Again";
			}

			// Reaching knockout 2 together with a finished final counts as winning the cup, and
			// the status text switches to the success message.
			if (PlayerPrefs.GetInt ("knockout") == 2 && PlayerPrefs.GetInt ("final") == 1) {
				Debug.Log ("worldcup won");
				if(worldCup_panel.activeSelf)
				{
					cupLosePanel.SetActive (true);
				}
				wc_status_Text.text = "Great Job";
			}
			// Once a final is recorded, every cup key is deleted after its result is shown. GetInt
			// then reads 0 for each, so the next cup starts fresh.
			if (PlayerPrefs.GetInt ("final") == 1) {
				PlayerPrefs.DeleteKey ("won");
				PlayerPrefs.DeleteKey ("loss");
				PlayerPrefs.DeleteKey ("knockout");
				PlayerPrefs.DeleteKey ("final");
				PlayerPrefs.DeleteKey ("cupmatch");

			}

			LoadingInterstitial();
			StartCoroutine(loadingAd());
        }

        if (name_arg == "ready")
        {
            // Copies the stadium currently browsed into the static read by the match scene, then
            // loads that scene by name.
            selected_stadium = stadiumIndex;
            Application.LoadLevel("Football_match");
        }

        if (name_arg == "kitselect")
        {
            Kits_Panel.SetActive(false);
            Stadium_Panel.SetActive(true);
            LoadingInterstitial();
            StartCoroutine(loadingAd());
        }

        if (name_arg == "modes")
        {
            Mode_Panel.SetActive(true);
            Main_Panel.SetActive(false);
			// Entering the modes list clears any challenge left from an earlier visit.
			target_goal = 0;
			challengeMode = false;
            LoadingInterstitial();
            StartCoroutine(loadingAd());

        }
        if (name_arg == "teams")
        {
            Teams_Panel.SetActive(true);
            Main_Panel.SetActive(false);
            LoadingInterstitial();
            StartCoroutine(loadingAd());
        }

        if (name_arg == "progress")
        {
            Progress_Panel.SetActive(true);
            Main_Panel.SetActive(false);

        }

        if (name_arg == "kits")
        {
            vs_Panel.SetActive(false);
            Kits_Panel.SetActive(true);
            Main_Panel.SetActive(false);
        }

        if (name_arg == "setting")
        {
            Setting_Panel.SetActive(true);
            Main_Panel.SetActive(false);
            LoadingInterstitial();
            StartCoroutine(loadingAd());
        }
		if (name_arg == "worlcup_next") {
			vs_Panel.SetActive (true);

			LoadingInterstitial ();
			StartCoroutine (loadingAd ());
		}
        //back button
        if (name_arg == "back")
        {
            if (Mode_Panel.activeSelf)
            {
                Mode_Panel.SetActive(false);
                Main_Panel.SetActive(true);

                select_Team.SetActive(false);
                select_Kit.SetActive(false);
            }

            if (Teams_Panel.activeSelf)
            {
                Teams_Panel.SetActive(false);
                Main_Panel.SetActive(true);
            }

            if (vs_Panel.activeSelf)
            {
                vs_Panel.SetActive(false);
                Mode_Panel.SetActive(true);
                // The mode panel stays open under this one, and its block above showed the main panel.
                Main_Panel.SetActive(false);
                penalty_mode = false;
            }

            if (Progress_Panel.activeSelf)
            {
                Progress_Panel.SetActive(false);
                Main_Panel.SetActive(true);
            }

            // Leaving the challenge list returns to the mode list and drops challenge mode, so a
            // later quick match is not treated as a challenge.
            if (Challenge_Panel.activeSelf)
            {
                Challenge_Panel.SetActive(false);
                Mode_Panel.SetActive(true);
                challengeMode = false;
            }


            if (Kits_Panel.activeSelf)
            {
                Kits_Panel.SetActive(false);
                Main_Panel.SetActive(true);
                penalty_mode = false;
            }

            // Backing out of stadium choice returns to the kit step with the kit picker shown
            // again.
            if (Stadium_Panel.activeSelf)
            {
                Stadium_Panel.SetActive(false);
                Kits_Panel.SetActive(true);
                select_Kit.SetActive(true);
            }

            if (Setting_Panel.activeSelf)
            {
                Setting_Panel.SetActive(false);
                Main_Panel.SetActive(true);
            }

            if (worldCup_panel.activeSelf)
            {
                worldCup_panel.SetActive(false);
                Mode_Panel.SetActive(true);
            }

        }
    }


    /// <summary>
    /// Closes both not-enough-coins popups, whichever one is open.
    /// </summary>
    public void cross()
    {
        notEnoughCoinsKits.SetActive(false);
        notEnoughCoins.SetActive(false);
    }
    /// <summary>
    /// Toggles issound and applies it. The two ifs are exclusive because issound does not change
    /// between them.
    /// </summary>
    public void Setting_Sound_funt()
    {
        issound = !issound;
        if (issound)
        {
            soundOff.SetActive(true);
            soundOn.SetActive(false);

            AudioListener.pause = true;
            PlayerPrefs.SetInt("sound", 1);
        }
        if (!issound)
        {
            soundOff.SetActive(false);
            soundOn.SetActive(true);

            AudioListener.pause = false;
            PlayerPrefs.SetInt("sound", 2);
        }
    }

    /// <summary>
    /// Picks three neighbouring teams as opponents, keeping every index inside 0..19. Indices 0 to
    /// 16 use the next three, and 17 to 19 use the previous three. For example, team 5 faces 6, 7
    /// and 8, and team 18 faces 17, 16 and 15.
    /// </summary>
    public void SelectOpponent()
    {
		// A Unity object converts to false when unassigned or destroyed, so this runs if at least
		// one opponent image is set.
		if (OpponentTeam || OpponentTeam_wc) {

			if (PlayerPrefs.GetInt ("teamselected") == 0) {
				OpponentTeam.sprite = teams [PlayerPrefs.GetInt ("teamselected") + 1].GetComponent<Image> ().sprite;
				OpponentTeam_wc.sprite = teams [PlayerPrefs.GetInt ("teamselected") + 1].GetComponent<Image> ().sprite;
				VsPanelTextOponent.text = teamTexts [PlayerPrefs.GetInt ("teamselected") + 1].GetComponent<Text> ().text;
				OpponentTeam2.sprite = teams [PlayerPrefs.GetInt ("teamselected") + 2].GetComponent<Image> ().sprite;
				OpponentTeam3.sprite = teams [PlayerPrefs.GetInt ("teamselected") + 3].GetComponent<Image> ().sprite;
			} else if (PlayerPrefs.GetInt ("teamselected") == 19) {
				OpponentTeam.sprite = teams [PlayerPrefs.GetInt ("teamselected") - 1].GetComponent<Image> ().sprite;
				VsPanelTextOponent.text = teamTexts [PlayerPrefs.GetInt ("teamselected") - 1].GetComponent<Text> ().text;
				OpponentTeam_wc.sprite = teams [PlayerPrefs.GetInt ("teamselected") - 1].GetComponent<Image> ().sprite;
				OpponentTeam2.sprite = teams [PlayerPrefs.GetInt ("teamselected") - 2].GetComponent<Image> ().sprite;
				OpponentTeam3.sprite = teams [PlayerPrefs.GetInt ("teamselected") - 3].GetComponent<Image> ().sprite;
			} else if (PlayerPrefs.GetInt ("teamselected") == 18 || PlayerPrefs.GetInt ("teamselected") == 17) {
				OpponentTeam.sprite = teams [PlayerPrefs.GetInt ("teamselected") - 1].GetComponent<Image> ().sprite;
				VsPanelTextOponent.text = teamTexts [PlayerPrefs.GetInt ("teamselected") - 1].GetComponent<Text> ().text;
				OpponentTeam_wc.sprite = teams [PlayerPrefs.GetInt ("teamselected") - 1].GetComponent<Image> ().sprite;
				OpponentTeam2.sprite = teams [PlayerPrefs.GetInt ("teamselected") - 2].GetComponent<Image> ().sprite;
				OpponentTeam3.sprite = teams [PlayerPrefs.GetInt ("teamselected") - 3].GetComponent<Image> ().sprite;
			} else {
				OpponentTeam.sprite = teams [PlayerPrefs.GetInt ("teamselected") + 1].GetComponent<Image> ().sprite;
				VsPanelTextOponent.text = teamTexts [PlayerPrefs.GetInt ("teamselected") + 1].GetComponent<Text> ().text;
				OpponentTeam_wc.sprite = teams [PlayerPrefs.GetInt ("teamselected") + 1].GetComponent<Image> ().sprite;
				OpponentTeam2.sprite = teams [PlayerPrefs.GetInt ("teamselected") + 2].GetComponent<Image> ().sprite;
				OpponentTeam3.sprite = teams [PlayerPrefs.GetInt ("teamselected") + 3].GetComponent<Image> ().sprite;
			}
		}
    }
	public void Kits_Selection(int current_kit)
    {
        kit_no = current_kit;
        // Changing the shared material's texture recolours every renderer that uses mat_kit, with
        // no per-object update.
        mat_kit.mainTexture = kit_textures[kit_no];
        PlayerPrefs.SetInt("kit", current_kit);
        // Besides saving the current kit, this marks kit n as chosen under its own "kit" + n key.
        PlayerPrefs.SetInt("kit"+kit_no, 1);

        for (int i = 0; i < 10; i++)
        {
            kits_btn[i].GetComponent<Image>().sprite = high1[i];
        }

        for (int i = 0; i < 10; i++)
        {
            if (i == PlayerPrefs.GetInt("kit"))
            {
                kits_btn[i].GetComponent<Image>().sprite = high[i];
            }
        }
	}
	/// <summary>
	/// Buys a kit when the saved coins cover its price, otherwise shows the shortfall. "kitno" only
	/// ever rises, so buying a lower kit later keeps the higher unlock count.
	/// </summary>
	public void Kit_Buy(int kit_index)
	{
		if (PlayerPrefs.GetInt ("coins") >= kits_price [kit_index]) {
			if (PlayerPrefs.GetInt ("kitno") < kit_index)
				PlayerPrefs.SetInt ("kitno", kit_index);
			PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - kits_price [kit_index]);
			print ("kits_price no " + PlayerPrefs.GetInt ("kitno"));
			// Expects kit_index of 1 or more, because lock n - 1 covers kit n.
			lockBtnk [kit_index-1].SetActive (false);
			print ("ball select");
		}else{
            notEnoughCoinsKits.SetActive(true);
            require = kits_price[kit_index] - PlayerPrefs.GetInt("coins");
            RequiredTextKits.text = require + "";
            print("rquire "+require);

		}
	}
    /// <summary>
    /// Saves the chosen team and refreshes both preview badges and all name labels, so the choice
    /// persists into Start and the match.
    /// </summary>
    public void Teams_selection(int current_team)
    {
        team_no = current_team;
        teams[team_no].SetActive(true);
        PlayerPrefs.SetInt("teamselected", team_no);
        Selected_Team_Image.sprite = teams[PlayerPrefs.GetInt("teamselected")].GetComponent<Image>().sprite;
        Selected_Team_Imagep.sprite = teams[PlayerPrefs.GetInt("teamselected")].GetComponent<Image>().sprite;
        SelectedTeamText();
    }

    /// <summary>
    /// Enables the badge image of the team last chosen through Teams_selection in this session.
    /// </summary>
    public void Selected_Team()
    {
        team_Image[team_no].enabled = true;
    }

    /// <summary>
    /// Records the stadium in the static, shows the loading panel and loads the match. The scene is
    /// chosen by penalty_mode: Football_match by name, or build index 3 for penalties.
    /// </summary>
    public void Stadium_Selection(int stadium_index)
    {
        selected_stadium = stadium_index;



		loadingPanel.SetActive (true);
		if(!penalty_mode){
			Application.LoadLevel ("Football_match");
		}else if(penalty_mode){
			Application.LoadLevel (3);
		}
		LoadingInterstitial();

    }

    /// <summary>
    /// Shows the loading panel and then requests an interstitial. loadingAd is what hides the panel
    /// again.
    /// </summary>
    public void LoadingInterstitial()
    {
        loadingPanel.SetActive(true);
        adcall.instance.ineter();
    }
    /// <summary>
    /// Ownership here is the running maximum in "stadium", which Start uses to hide locks. nextprev
    /// instead reads the per-stadium "stadium" + n flags that stadium_select writes.
    /// </summary>
    public void Stadium_Buy(int stadium_index)
    {
        stadiumIndex = stadium_index;
		if (PlayerPrefs.GetInt ("coins") >= stadium_price [stadiumIndex]) {
			if (PlayerPrefs.GetInt ("stadium") < stadium_index)
				PlayerPrefs.SetInt ("stadium", stadium_index);
			PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - stadium_price [stadiumIndex]);
			print ("Stadium no " + PlayerPrefs.GetInt ("stadium"));
			lockBtnS [stadium_index-1].SetActive (false);
			print ("ball select");
		}else{
            notEnoughCoins.SetActive(true);
            require =  stadium_price[stadiumIndex] - PlayerPrefs.GetInt("coins");
			RequiredText.text = require+"";
            print("rquire " + require);
		}
    }

    /// <summary>
    /// Hides the current stadium child, steps the index within 0..4, then shows the new child. At
    /// either end the matching arrow is hidden. For example, pressing next at 4 stays at 4.
    /// </summary>
    public void nextprev(string name)
    {
        stadium.transform.GetChild(stadiumIndex).gameObject.SetActive(false);
        if (name == "next")
        {
            stadiumIndex++;
            PrevButton.SetActive(true);
            if (stadiumIndex >= 4)
            {
                stadiumIndex = 4;
                nextButton.SetActive(false);
            }
        }
        else if (name == "prev")
        {
            stadiumIndex--;
            nextButton.SetActive(true);
            if (stadiumIndex <= 0)
            {
                stadiumIndex = 0;
                PrevButton.SetActive(false);
            }
        }
        // A stadium counts as owned only if its own "stadium" + n flag is 1, and that flag decides
        // whether Select or Buy is shown.
        if (PlayerPrefs.GetInt("stadium" + stadiumIndex) == 1)
        {
            selectButton.SetActive(true);
            BuyButton.SetActive(false);
        }
        else
        {
            selectButton.SetActive(false);
            BuyButton.SetActive(true);
        }
        stadium.transform.GetChild(stadiumIndex).gameObject.SetActive(true);
    }

    /// <summary>
    /// With buy true, this charges for the browsed stadium and flips the buttons to Select. With
    /// buy false, it only records that stadium as the match stadium.
    /// </summary>
    public void stadium_select(bool buy)
    {
        if (buy)
        {
            print("1");
            print("purchasing product");
			if (PlayerPrefs.GetInt ("coins") >= stadium_price [stadiumIndex]) {
				PlayerPrefs.SetInt ("stadium"+stadiumIndex,1);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - stadium_price [stadiumIndex]);
	            BuyButton.SetActive(false);
	            selectButton.SetActive(true);
				print ("ball select");
			}else{
                notEnoughCoins.SetActive(true);
			}
        }
        else
        {
            selected_stadium = stadiumIndex;
        }
    }
    /// <summary>
    /// target_goal and challengeMode are statics read after the match scene loads.
    /// </summary>
    public void Chellenge_Time(int challenge_target)
    {
        target_goal = challenge_target;
        vs_Panel.SetActive(true);
        select_Team.SetActive(true);
        select_Kit.SetActive(true);
        Challenge_Panel.SetActive(false);
        challengeMode = true;
    }

    /// <summary>
    /// Works like nextprev over six time options, 0..5. The result is saved in the static
    /// selectedTime for the match scene.
    /// </summary>
    public void nextprevTime(string name)
    {
        timeTable.transform.GetChild(timeIndex).gameObject.SetActive(false);
        if (name == "next")
        {
            timeIndex++;
            prevT.SetActive(true);
            if (timeIndex >= 5)
            {
                timeIndex = 5;
                nextT.SetActive(false);
            }
        }
        else if (name == "prev")
        {
            timeIndex--;
            nextT.SetActive(true);
            if (timeIndex <= 0)
            {
                timeIndex = 0;
                prevT.SetActive(false);
            }
        }
        timeTable.transform.GetChild(timeIndex).gameObject.SetActive(true);
        selectedTime = timeIndex;
    }

	/// <summary>
	/// Each purchase costs statPrice (500 by default) and adds 10, so ten purchases take a bar from
	/// 0 to full, and a full bar sells no more.
	/// </summary>
	public void Team_Stats(string stat_name){


		// Each stat is sold only while below 100. For example, with 300 coins a purchase fails and
		// RequiredText shows 200.
		if (stat_name == "attack" && PlayerPrefs.GetInt ("attack") < 100) {
			if (PlayerPrefs.GetInt ("coins") >= statPrice){
				attack = attack + 10;
				PlayerPrefs.SetInt ("attack", PlayerPrefs.GetInt("attack")+10);
	            attackImg.fillAmount = PlayerPrefs.GetInt("attack")/100f;
				attackImg1.fillAmount = PlayerPrefs.GetInt ("attack") / 100f;
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - statPrice);
			}else{
                notEnoughCoins.SetActive(true);
                require = statPrice - PlayerPrefs.GetInt("coins");
                RequiredText.text = require + "";
			}
		}
		if(stat_name == "speed" && PlayerPrefs.GetInt ("speed") < 100) {
			if (PlayerPrefs.GetInt ("coins") >= statPrice){
				speed = speed + 10;
				PlayerPrefs.SetInt ("speed", PlayerPrefs.GetInt("speed")+10);
				speedImg.fillAmount = PlayerPrefs.GetInt("speed")/100f;
				speedImg1.fillAmount = PlayerPrefs.GetInt ("speed") / 100f;
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - statPrice);
			}else{
                notEnoughCoins.SetActive(true);
                require = statPrice - PlayerPrefs.GetInt("coins");
                RequiredText.text = require+"";
			}
        }
		if (stat_name == "power" && PlayerPrefs.GetInt ("power") < 100) {
			if (PlayerPrefs.GetInt ("coins") >= statPrice) {
				PlayerPrefs.SetInt ("power", PlayerPrefs.GetInt("power")+10);
				powerImg.fillAmount = PlayerPrefs.GetInt ("power")/100f;
				powerImg1.fillAmount =PlayerPrefs.GetInt ("power") / 100f;
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - statPrice);
			}else {
                notEnoughCoins.SetActive(true);
                require = statPrice - PlayerPrefs.GetInt("coins");
                RequiredText.text = require + "";
            }
        }
	}



    /// <summary>
    /// Shows the rewarded video that Start preloaded.
    /// </summary>
    public void RewardedAdFtn()
    {
        GoogleMobileAdsDemoScript.instance.ShowRewardBasedVideo();
    }
}
