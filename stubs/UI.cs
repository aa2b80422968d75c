// Stand-in for the Unity engine, not Unity.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Component
    {
        public string text;
    }

    public class TMP_Dropdown : UnityEngine.Component
    {
        public int value;
    }
}
