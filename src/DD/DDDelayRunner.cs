/*
 * Keeps pending delays in a list and, each frame, fires those whose due time has passed, removing
 * each one before running it. Adding with an id first kills the existing delays with that id. A
 * delay with an owner is dropped unfired once that owner is destroyed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DD
{
    /*##DDDelay 的执行者：挂在 DontDestroyOnLoad 的隐藏物体上，按 Time.time 触发到期的延时*/
    internal class DDDelayRunner : MonoBehaviour
    {
        class Delay
        {
            public string id;
            public Component owner;
            /// <summary>
            /// Recorded with ReferenceEquals, so a delay made without an owner is never mistaken
            /// for one whose owner was destroyed.
            /// </summary>
            public bool owned;
            public float due;
            public Action action;
            public bool done;
        }

        readonly List<Delay> delays = new List<Delay>();

        internal void Add(string id, Component owner, float seconds, Action action)
        {
            if (id != null)
            {
                Kill(id);
            }
            // Time.time 3.2 plus 0.5 seconds gives due 3.7, fired on the first Update where
            // Time.time is at least 3.7.
            delays.Add(new Delay { id = id, owner = owner, owned = !ReferenceEquals(owner, null), due = Time.time + seconds, action = action });
        }

        internal bool Contains(string id)
        {
            return delays.Exists(d => d.id == id);
        }

        internal void Kill(string id)
        {
            foreach (var d in delays.FindAll(d => d.id == id))
            {
                Remove(d);
            }
        }

        void Remove(Delay d)
        {
            d.done = true;
            delays.Remove(d);
        }

        void Update()
        {
            // Iterates a copy, so actions that add or kill delays do not break the loop. The done
            // flag skips entries killed earlier in the same pass.
            foreach (var d in delays.ToArray())
            {
                if (d.done)
                {
                    continue;
                }
                if (d.owned && d.owner == null)
                {
                    Remove(d);
                    continue;
                }
                if (Time.time < d.due)
                {
                    continue;
                }
                // Removed before the action runs, so an action that re-adds the same id keeps its
                // new delay.
                Remove(d);
                if (d.action != null)
                {
                    d.action();
                }
            }
        }
    }
}
