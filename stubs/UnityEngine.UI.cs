// Stand-in for Unity's UI (UnityEngine.UI) and event system (UnityEngine.EventSystems): the members
// the game's scripts call. Not Unity's code; written from the callers.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = string.Empty;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }
}
