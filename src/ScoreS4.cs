/*
 * Adds one per ScoreUpdate call and shows the count in a UI text, with Instance set only in Start.
 */
using UnityEngine;
using UnityEngine.UI;
public class ScoreS4 : MonoBehaviour
{
    public int scoreShip4;
    public Text scoreText;
    public static ScoreS4 Instance;

    private void Start()
    {
        Instance = this;
    }

    public void ScoreUpdate()
    {
        scoreShip4++;
        scoreText.text = scoreShip4.ToString();
    }
}
