// Stand-in for the Unity engine: the UI components the game's scripts use.
namespace UnityEngine.UI
{
    public class Button : Component
    {
        public bool interactable = true;
    }

    public class Text : Component
    {
        public string text;
    }
}
