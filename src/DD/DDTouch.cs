/*
 * Carries one finger's movement this frame to DDTouchSingle's callbacks.
 */
using UnityEngine;

namespace DD
{
    /*##一根手指这一帧的移动（屏幕像素）*/
    public class DDTouch
    {
        public Vector2 DeltaPosition;
    }
}
