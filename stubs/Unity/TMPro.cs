// Stand-in for TextMesh Pro (namespace TMPro, a Unity package not rebuilt here): TMP_Text, TextMeshPro -- they keep
// their text and draw nothing.
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    public abstract class TMP_Text : MaskableGraphic
    {
        [SerializeField] protected string m_text = "";
        public virtual string text { get => m_text; set => m_text = value ?? ""; }
    }

    public class TextMeshPro : TMP_Text
    {
    }
}
