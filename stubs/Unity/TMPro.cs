// Stand-in for TextMesh Pro (namespace TMPro, a Unity package not rebuilt here): TMP_Text, TextMeshPro,
// TextMeshProUGUI, TMP_FontAsset -- they keep their text and style values and draw nothing.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    public enum TextAlignmentOptions
    {
        TopLeft = 257, Top = 258, TopRight = 260, TopJustified = 264,
        Left = 513, Center = 514, Right = 516, Justified = 520,
        BottomLeft = 1025, Bottom = 1026, BottomRight = 1028,
        BaselineLeft = 2049, Baseline = 2050, BaselineRight = 2052,
        MidlineLeft = 4097, Midline = 4098, MidlineRight = 4100,
        CaplineLeft = 8193, Capline = 8194, CaplineRight = 8196,
    }
    [Flags] public enum FontStyles { Normal = 0, Bold = 1, Italic = 2, Underline = 4, LowerCase = 8, UpperCase = 16, SmallCaps = 32, Strikethrough = 64, Superscript = 128, Subscript = 256, Highlight = 512 }
    public enum TextOverflowModes { Overflow, Ellipsis, Masking, Truncate, ScrollRect, Page, Linked }
    public enum TextWrappingModes { NoWrap, Normal, PreserveWhitespace, PreserveWhitespaceNoWrap }
    public enum VertexSortingOrder { Normal, Reverse }

    public class TMP_Asset : ScriptableObject { }
    public class TMP_FontAsset : TMP_Asset
    {
        public Material material;
        public TMP_FontAsset() { }
        public TMP_FontAsset(string name) { this.name = name; }
        public static TMP_FontAsset CreateFontAsset(Font font) => new TMP_FontAsset(font != null ? font.name : "");
        public bool HasCharacter(char c) => true;
    }
    public class TMP_SpriteAsset : TMP_Asset { }

    public abstract class TMP_Text : MaskableGraphic
    {
        [SerializeField] protected string m_text = "";
        public TMP_FontAsset font;
        public Material fontSharedMaterial, fontMaterial;
        public float fontSize = 36f, fontSizeMin = 18f, fontSizeMax = 72f;
        public bool enableAutoSizing, richText = true, isRightToLeftText, enableKerning = true, extraPadding, parseCtrlCharacters = true, isOrthographic = true;
        public FontStyles fontStyle;
        public TextAlignmentOptions alignment = TextAlignmentOptions.TopLeft;
        public float characterSpacing, wordSpacing, lineSpacing, paragraphSpacing;
        public float outlineWidth;
        public Color32 outlineColor = new Color32(0, 0, 0, 255);
        public Color32 faceColor = new Color32(255, 255, 255, 255);
        public bool enableWordWrapping = true;
        public TextWrappingModes textWrappingMode = TextWrappingModes.Normal;
        public TextOverflowModes overflowMode;
        public int maxVisibleCharacters = 99999, maxVisibleWords = 99999, maxVisibleLines = 99999, pageToDisplay = 1;
        public Vector4 margin;
        public TMP_SpriteAsset spriteAsset;
        public float alpha { get => color.a; set { var c = color; c.a = value; color = c; } }
        public virtual string text { get => m_text; set => m_text = value ?? ""; }
        public void SetText(string sourceText) => text = sourceText;
        public void SetText(string sourceText, bool syncTextInputBox) => text = sourceText;
        public void SetText(string sourceText, float arg0) => text = Format(sourceText, arg0);
        public void SetText(string sourceText, float arg0, float arg1) => text = Format(sourceText, arg0, arg1);
        public void SetText(string sourceText, float arg0, float arg1, float arg2) => text = Format(sourceText, arg0, arg1, arg2);
        public void SetText(System.Text.StringBuilder sb) => text = sb.ToString();
        public void SetCharArray(char[] sourceText) => text = new string(sourceText);
        static string Format(string s, params float[] args) { try { return string.Format(s, Array.ConvertAll(args, a => (object)a)); } catch (FormatException) { return s; } }
        public string GetParsedText() => m_text;
        public void ForceMeshUpdate(bool ignoreActiveState = false, bool forceTextReparsing = false) { }
        public void UpdateMeshPadding() { }
        public float preferredWidth => (m_text?.Length ?? 0) * fontSize * 0.6f;
        public float preferredHeight => fontSize * 1.2f;
        public Vector2 GetPreferredValues() => new Vector2(preferredWidth, preferredHeight);
        public Vector2 GetPreferredValues(string t) => new Vector2((t?.Length ?? 0) * fontSize * 0.6f, fontSize * 1.2f);
        public bool isTextOverflowing => false;
        public int textInfoCharacterCount => m_text?.Length ?? 0;
        public Bounds bounds => new Bounds(Vector3.zero, new Vector3(preferredWidth, preferredHeight, 0));
        public Bounds textBounds => bounds;
        public override Texture mainTexture => null;
    }

    public class TextMeshPro : TMP_Text
    {
        public int sortingOrder, sortingLayerID;
        public Renderer renderer => GetComponent<Renderer>();
        public bool autoSizeTextContainer;
    }
    public class TextMeshProUGUI : TMP_Text
    {
        public bool autoSizeTextContainer;
    }
    public class TMP_InputField : Selectable
    {
        [Serializable] public class OnChangeEvent : UnityEngine.Events.UnityEvent<string> { }
        [SerializeField] string m_Text = "";
        public TMP_Text textComponent;
        public OnChangeEvent onValueChanged = new OnChangeEvent(), onEndEdit = new OnChangeEvent();
        public string text { get => m_Text; set { m_Text = value ?? ""; onValueChanged.Invoke(m_Text); } }
    }
}
