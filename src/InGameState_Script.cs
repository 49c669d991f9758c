using UnityEngine;

public class InGameState_Script : MonoBehaviour
{
    public static InGameState_Script instance;
    public int score_local, score_visiting;

    void Start()
    {
        instance = this;
    }

    /// <summary>
    /// A goal line's trigger calls this when the ball crosses it, with "local" or "visiting" for
    /// the side that scored. The local side's goals also count for coins, a challenge and "goals".
    /// </summary>
    public void Goal_Ftn(string side)
    {
        if (side == "local")
        {
            score_local++;
            GameController.goalsScored++;
            PlayerPrefs.SetInt("goals", PlayerPrefs.GetInt("goals") + 1);
        }
        if (side == "visiting")
        {
            score_visiting++;
        }
    }
}
