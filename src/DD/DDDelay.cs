/*
 * Static entry point for delayed calls. It creates one hidden DDDelayRunner on first use, kept
 * across scene loads, and forwards each request with an optional id and an optional owner. Before
 * the runner exists, queries return false and kills do nothing.
 */
using System;
using UnityEngine;

namespace DD
{
    /*##延时调用：游戏时间（timeScale 为 0 时暂停）；带 id 的再次调用替换旧的；组件销毁后不再触发*/
    public static class DDDelay
    {
        static DDDelayRunner runner;

        static DDDelayRunner Runner
        {
            get
            {
                // Unity's null test also catches a destroyed runner, which is then recreated.
                if (runner == null)
                {
                    var go = new GameObject("DDDelay");
                    UnityEngine.Object.DontDestroyOnLoad(go);
                    runner = go.AddComponent<DDDelayRunner>();
                }
                return runner;
            }
        }

        public static void DelayCall(string id, float seconds, Action action)
        {
            Runner.Add(id, null, seconds, action);
        }

        public static bool DelayContains(string id)
        {
            return runner != null && runner.Contains(id);
        }

        /// <summary>
        /// A call bound to an owner is dropped unfired if that owner is destroyed first.
        /// </summary>
        public static void DelayCall(this Component owner, float seconds, Action action)
        {
            Runner.Add(null, owner, seconds, action);
        }

        public static void DelayCall(this Component owner, string id, float seconds, Action action)
        {
            Runner.Add(id, owner, seconds, action);
        }

        /// <summary>
        /// The owner is ignored: every delay with this id is killed, whoever owns it.
        /// </summary>
        public static void DelayKill(this Component owner, string id)
        {
            if (runner != null)
            {
                runner.Kill(id);
            }
        }
    }
}
