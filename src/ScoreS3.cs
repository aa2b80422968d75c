/*
 * Adds one per ScoreUpdate call and shows the count in a UI text, with Instance set only in Start.
 */
using UnityEngine;
using UnityEngine.UI;
public class ScoreS3 : MonoBehaviour
{
    public int scoreShip3;
    public Text scoreText;
    public static ScoreS3 Instance;

    private void Start()
    {
        Instance = this;
    }

    public void ScoreUpdate()
    {
        scoreShip3++;
        scoreText.text = scoreShip3.ToString();
    }
}
