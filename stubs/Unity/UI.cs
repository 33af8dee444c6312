// Stand-in for Unity's UI (UnityEngine.UI, UnityEngine.EventSystems, RectTransform, Canvas): components keep their
// values and draw nothing.

namespace UnityEngine
{
    public sealed class RectTransform : Transform
    {
        public Vector2 sizeDelta = new Vector2(100f, 100f);

        // anchoredPosition is simply the local position's x, y
        public Vector2 anchoredPosition { get => new Vector2(m_LocalPosition.x, m_LocalPosition.y); set => m_LocalPosition = new Vector3(value.x, value.y, m_LocalPosition.z); }
    }

    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : Behaviour
    {
    }
}

namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.EventSystems;

    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : UIBehaviour
    {
        [SerializeField] protected Color m_Color = Color.white;
        public virtual Color color { get => m_Color; set => m_Color = value; }
        public RectTransform rectTransform => transform as RectTransform;
        public virtual void SetNativeSize() { }
    }
    public abstract class MaskableGraphic : Graphic
    {
    }

    public class Image : MaskableGraphic
    {
        [SerializeField] Sprite m_Sprite;
        [SerializeField] float m_FillAmount = 1f;
        public float pixelsPerUnitMultiplier = 1f;
        public Sprite sprite { get => m_Sprite; set => m_Sprite = value; }
        public float fillAmount { get => m_FillAmount; set => m_FillAmount = Mathf.Clamp01(value); }
        /// <summary>
        /// Sizes the rect from the sprite rect divided only by pixelsPerUnitMultiplier (200x100
        /// with 2 gives 100x50), with no rounding and anchors left unchanged, unlike Unity's Image,
        /// which rounds and sets anchorMax to anchorMin.
        /// </summary>
        public override void SetNativeSize()
        {
            if (sprite == null || rectTransform == null) return;
            rectTransform.sizeDelta = new Vector2(sprite.rect.width, sprite.rect.height) / pixelsPerUnitMultiplier;
        }
    }

    public class Text : MaskableGraphic
    {
        [SerializeField] protected string m_Text = "";
        public Font font;
        public int fontSize = 14;
        public virtual string text { get => m_Text; set => m_Text = value ?? ""; }
    }

    public class Selectable : UIBehaviour
    {
    }

    public class Button : Selectable
    {
    }
}
