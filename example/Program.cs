/*
 * Builds a trailer scene or the game scene in code, then plays it from standard input. Each input
 * line becomes one 0.1-second frame and one printed status line. Build clears every object first,
 * so calling it again starts over. The static ship and np fields give Step and the tests the two
 * ships.
 */
using System;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;
using Object = UnityEngine.Object;

// The engine's part: builds the scene in code and plays frames from typed keys.
public static class Program
{
    public static ShipController ship;
    public static ShipNPController np;
    private static GameObject _arrowHead;
    private static Text _score;
    private static TextMeshProUGUI _dropdown;

    public static void Main(string[] args)
    {
        Build(args.Length > 0 ? args[0] : "Game");
        for (string line; (line = Console.ReadLine()) != null;)
            Console.WriteLine(Step(line));
    }

    public static void Build(string scene)
    {
        // Removes every existing object, sending OnDisable to started ones first, so nothing from
        // an earlier Build survives.
        SceneManager.LoadScene(scene);
        if (scene == "Trailer")
        {
            // With length 1, the player reports its end about ten 0.1-second frames after Play is
            // called.
            new GameObject("trailer", new VideoPlayer { length = 1 }, new Trailer());
            return;
        }
        // Bullet and asteroid stay inactive as templates, so Frame and FindObjectsOfType skip them
        // and only their Instantiate copies act or count.
        var bullet = new GameObject("bullet", new Rigidbody2D(), new Collider2D(), new Bullet { speed = 20, damage = 1, autoDestroy = 2 });
        bullet.SetActive(false);
        var asteroid = new GameObject("asteroid", new Rigidbody2D { isKinematic = true }, new Collider2D(), new MoveObj(), new AsteroidLife()) { tag = "Asteroid" };
        asteroid.SetActive(false);
        var som = new GameObject("som", new AudioSource());
        var player = new GameObject("ship", new Rigidbody2D(), new Collider2D(), ship = new ShipController(), new ShipInputHandler(),
            new FireBullet { rateOfFire = 4, shot = bullet, som = som, shotSpawnPoint = som.transform }) { layer = 10 };
        som.transform.SetParent(player.transform);
        // The spawn point sits 1.5 units along the ship's nose; with the ship at the origin turned
        // 90 degrees, it is at (-1.5, 0).
        som.transform.localPosition = new Vector3(0, 1.5f, 0);
        var second = new GameObject("second ship", new Collider2D(), np = new ShipNPController()) { layer = 10 };
        second.transform.position = new Vector3(0, 10, 0);
        new GameObject("spawner", new Spawner { asteroidPrefab = asteroid });
        new GameObject("pause", new PauseManager { pauseMenu = new GameObject("pause menu") });
        _arrowHead = new GameObject("arrow head");
        _arrowHead.transform.SetParent(new GameObject("arrow", new SetinhaAponta { target = second.transform, hideDistance = 5 }).transform);
        RenderSettings.skybox = new Material();
        new GameObject("skybox", new SkyboxSpin());
        new GameObject("score", new ScoreS2 { scoreText = _score = new Text() });
        var sample = new DropdownSample();
        // Writes a private field of the sample by reflection and returns the same component, so it
        // can be passed straight into the GameObject below.
        Component Set(string field, Component value)
        {
            sample.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(sample, value);
            return value;
        }
        new GameObject("dropdown sample", sample, Set("text", _dropdown = new TextMeshProUGUI()),
            Set("dropdownWithoutPlaceholder", new TMP_Dropdown()), Set("dropdownWithPlaceholder", new TMP_Dropdown { value = -1 }));
    }

    // Other words than keys go to every object, as a button's click.
    public static string Step(string line)
    {
        KeyCode[] keys = [];
        // Words are case-insensitive key names held for this frame. An empty line gives one empty
        // word, which matches no key and no method, so it just advances a frame.
        foreach (var word in line.Split())
            if (Enum.TryParse(word, true, out KeyCode key))
                keys = [.. keys, key];
            else
                foreach (var target in Object.FindObjectsOfType<Transform>())
                    target.gameObject.SendMessage(word);
        Engine.Frame(0.1f, keys);
        // Uses Object's bool test, so a destroyed ship prints gone; life below uses ?., which
        // checks only for a null reference and so keeps printing the last value.
        var at = ship ? ship.transform : null;
        return $"t={Time.time:0.###} scene={SceneManager.GetActiveScene().name} ship={(at ? $"{at.position.x},{at.position.y},{at.rotation.angle}" : "gone")} " +
            $"life={ship?.life} np={(np ? np.life : "gone")} bullets={Object.FindObjectsOfType<Bullet>().Length} asteroids={Object.FindObjectsOfType<MoveObj>().Length} " +
            $"paused={PauseManager.IsPaused} arrow={(!_arrowHead ? "" : _arrowHead.activeSelf ? _arrowHead.transform.rotation.angle : "hidden")} " +
            $"sky={RenderSettings.skybox?.GetFloat(Shader.PropertyToID("_Rotation")):0.###} score={_score?.text} dropdown={_dropdown?.text?.Replace('\n', ' ')}";
    }
}
