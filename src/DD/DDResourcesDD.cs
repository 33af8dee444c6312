/*
 * Forwards to Resources.Load<T>, which gives null when nothing of type T is at the path.
 */
using UnityEngine;

namespace DD
{
    /*##从 Resources 载入资源*/
    public static class DDResourcesDD
    {
        public static T Load<T>(string path) where T : Object
        {
            return Resources.Load<T>(path);
        }
    }
}
