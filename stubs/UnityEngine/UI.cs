// A plain stand-in for the Unity engine's UI text: it holds the string a label would draw.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
