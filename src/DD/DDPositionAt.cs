/*
 * Turns fractions of the canvas into an offset from the canvas centre.
 */
using UnityEngine;

namespace DD
{
    /*##画布上按比例取锚点位置：(0,0) 左下角，(1,1) 右上角，(0.5,0.5) 中心（= Vector2.zero）*/
    public static class DDPositionAt
    {
        public static Vector2 getPositionAt(float x, float y)
        {
            Vector2 size = new Vector2(Screen.width, Screen.height);
            RectTransform canvas = UIManager.Instance != null ? UIManager.Instance.canvas as RectTransform : null;
            // The canvas size is used only when the UIManager canvas exists and both of its sides
            // are positive; otherwise screen pixels are used. Example: x 1, y 0.5 on a 1080×1920
            // canvas gives (540, 0).
            if (canvas != null && canvas.sizeDelta.x > 0 && canvas.sizeDelta.y > 0)
            {
                size = canvas.sizeDelta;
            }
            return new Vector2((x - 0.5f) * size.x, (y - 0.5f) * size.y);
        }
    }
}

namespace DD.UI
{
    // the namespace Bar_Address.cs imports; nothing in it is used
    internal static class DDUI
    {
    }
}
