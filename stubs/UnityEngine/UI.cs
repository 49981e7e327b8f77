// Stand-in for Unity's UI and TextMeshPro text: the text is kept, nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public enum CanvasUpdate { Prelayout, Layout, PostLayout, PreRender, LatePreRender }
}

namespace UnityEngine.TextCore { }

namespace UnityEngine.Serialization { }

namespace TMPro
{
    public class TextMeshPro : UnityEngine.Behaviour
    {
        public string text;
        public int sortingOrder;
    }

    public class TMP_FontAsset : UnityEngine.Object { }
}
