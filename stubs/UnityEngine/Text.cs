// A stand-in for the Unity engine's UI text: it holds the string that it shows.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
