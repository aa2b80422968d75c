/*
 * Plays the video on this object and loads the Main Menu scene when it finishes or when Escape or
 * Return is pressed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

public class Trailer : MonoBehaviour
{
    private VideoPlayer _video;

    private void Awake()
    {
        _video = GetComponent<VideoPlayer>();
        _video.Play();
        // loopPointReached fires when playback reaches the end.
        _video.loopPointReached += CheckOver;
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Return))
        {
            SceneManager.LoadScene("Main Menu");
        }
    }

    void CheckOver(VideoPlayer vp)
    {
        SceneManager.LoadScene("Main Menu");
    }
}
