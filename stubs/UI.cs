// Stand-in for the Unity engine's UI (UnityEngine.UI) and ads (UnityEngine.Advertisements) namespaces.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
    }

    public class Scrollbar : Component
    {
        public float value;
    }
}

namespace UnityEngine.Advertisements
{
    // yooeffect1 names this namespace and calls nothing in it.
    public static class Advertisement
    {
    }
}
