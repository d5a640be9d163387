// Stand-in for TextMeshPro: a label keeps its settings and its text; nothing is drawn.
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    public class TMP_FontAsset : Object { }

    public enum TextAlignmentOptions { BottomRight }

    public class TextMeshProUGUI : Graphic
    {
        public TMP_FontAsset font { get; set; }
        public TextAlignmentOptions alignment { get; set; }
        public float fontSize { get; set; }
        public string text { get; set; }

        public void UpdateFontAsset() { }
    }
}
