using UnityEngine;

public class ScorerTimeHUD : MonoBehaviour
{
    // The match clock, in match minutes.
    public float minutes;
    // Stops the clock: at half time here, at full time in GameController.Update.
    public static bool timeDelay;
    bool halfTime;

    void Start()
    {
        // Statics outlive the scene load, so the clock stopped at the last full time runs again.
        timeDelay = false;
    }

    void Update()
    {
        if (timeDelay)
            return;
        // 90 match minutes take the match length chosen in the menu plus one, in real minutes.
        minutes += Time.deltaTime * 90f / ((MainMenu.selectedTime + 1) * 60f);
        // Half time stops the clock once; GameController.NextHalf undoes each of these.
        if (minutes >= 45 && !halfTime)
        {
            halfTime = true;
            minutes = 45;
            timeDelay = true;
            Time.timeScale = 0;
            GameController.instance.halfTimePanel.SetActive(true);
        }
    }
}
