// Stand-in for the Unity engine, not Unity.
using System;

namespace UnityEngine.InputSystem;

// Keyboard bindings only, such as "<Keyboard>/a".
public class InputAction(string name = null, string binding = null)
{
    public string name = name;
    private KeyCode _key = Enum.Parse<KeyCode>(binding.Split('/')[1], true);
    private bool _enabled;

    public bool triggered => _enabled && Engine._down.Contains(_key);

    public void Enable() => _enabled = true;

    public void Disable() => _enabled = false;

    public T ReadValue<T>() => (T)(object)(_enabled && Engine._held.Contains(_key) ? 1f : 0f);
}
