// Stands in for the Unity engine's UI text: it keeps its string for the host's screen description.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }
}
