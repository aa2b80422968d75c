/*
 * Adds one per ScoreUpdate call and shows the count in a UI text, with Instance set only in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreS2 : MonoBehaviour
{
    public int scoreShip2;
    public Text scoreText;
    public static ScoreS2 Instance;

    private void Start()
    {
        Instance = this;
    }

    public void ScoreUpdate()
    {
        scoreShip2++;
        scoreText.text = scoreShip2.ToString();
    }
}
