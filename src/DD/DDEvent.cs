/*
 * Keeps a static list of event listeners, each tied to a Unity component. AddListener registers a
 * callback for one event type, and SendEvent calls every matching callback with the event data.
 * Both calls first drop listeners whose owner was destroyed, so there is no explicit way to remove
 * a listener.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DD
{
    /*##事件：监听者随 owner 销毁而失效；同一 owner 同一回调同一事件只登记一次*/
    public static class DDEvent
    {
        class Listener
        {
            public Component owner;
            public GameEventType type;
            public Action<object> callback;
            public Func<object, bool> filter;
        }

        static readonly List<Listener> listeners = new List<Listener>();

        // filter: when given, the callback runs only for the events whose data it accepts (the one caller passes null)
        public static void AddListener(Component owner, GameEventType type, Action<object> callback, Func<object, bool> filter = null)
        {
            listeners.RemoveAll(l => l.owner == null);
            foreach (var l in listeners)
            {
                // The owner is compared by reference and the callback by delegate equality. A
                // repeated registration returns here, so the filter from the first registration
                // stays.
                if (ReferenceEquals(l.owner, owner) && l.type == type && l.callback == callback)
                {
                    return;
                }
            }
            listeners.Add(new Listener { owner = owner, type = type, callback = callback, filter = filter });
        }

        public static void SendEvent(GameEventType type, object data)
        {
            listeners.RemoveAll(l => l.owner == null);
            // The loop runs over a copy, so a callback can add listeners during a send; those
            // listeners only get the next send.
            foreach (var l in listeners.ToArray())
            {
                if (l.type == type && l.owner != null && (l.filter == null || l.filter(data)))
                {
                    l.callback(data);
                }
            }
        }
    }
}
