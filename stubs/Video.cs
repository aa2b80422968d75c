// Stand-in for the Unity engine, not Unity.
namespace UnityEngine.Video;

public class VideoPlayer : MonoBehaviour
{
    public delegate void EventHandler(VideoPlayer source);

    public event EventHandler loopPointReached;
    public double length; // (host) seconds
    private double? _played;

    public void Play() => _played = 0;

    private void Update()
    {
        // Playback here is only a deltaTime timer; Unity plays real video.
        if ((_played += Time.deltaTime) >= length)
        {
            _played = null;
            loopPointReached?.Invoke(this);
        }
    }
}
