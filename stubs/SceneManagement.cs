// Stand-in for the Unity engine, not Unity.
using System.Linq;

namespace UnityEngine.SceneManagement;

public record struct Scene(string name);

public static class SceneManager
{
    private static Scene _active;

    public static Scene GetActiveScene() => _active; // (host)

    // Clears the scene, then makes the named one active.
    public static void LoadScene(string name)
    {
        Engine._objects.ToList().ForEach(Engine.Remove);
        _active = new(name);
    }
}
