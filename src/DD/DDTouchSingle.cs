/*
 * Each frame, while exactly one finger touches the screen, it measures that finger's movement
 * since the previous frame. When the finger has moved, it passes the movement to every registered
 * callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DD
{
    /*##单指拖动：只有一根手指在移动时，把它的位移交给各回调*/
    public class DDTouchSingle : MonoBehaviour
    {
        readonly List<Func<DDTouch, bool>> callbacks = new List<Func<DDTouch, bool>>();
        bool down;
        Vector2 last;

        public void AddCallback(Func<DDTouch, bool> callback)
        {
            callbacks.Add(callback);
        }

        void Update()
        {
            if (Input.touchCount != 1)
            {
                down = false;
                return;
            }
            Touch touch = Input.GetTouch(0);
            // The delta comes from the position stored last frame, so the first frame of a touch
            // gives zero. Any other finger count clears down.
            Vector2 delta = down ? touch.position - last : Vector2.zero;
            down = true;
            last = touch.position;
            if (touch.phase != TouchPhase.Moved)
            {
                return;
            }
            var finger = new DDTouch { DeltaPosition = delta };
            // The bool each callback returns is ignored. Looping over a copy lets a callback
            // register other callbacks mid-loop.
            foreach (var callback in callbacks.ToArray())
            {
                callback(finger);
            }
        }
    }
}
