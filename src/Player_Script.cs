using UnityEngine;

public class Player_Script : MonoBehaviour
{
    // Where the player stands when the match starts; GameController.NextHalf puts the player back.
    public Vector3 resetPosition;

    void Start()
    {
        resetPosition = transform.position;
    }
}
