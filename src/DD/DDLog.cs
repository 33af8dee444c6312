/*
 * Writes all arguments to the Unity console separated by spaces; a null array prints null.
 */
using UnityEngine;

namespace DD
{
    /*##日志：各值以空格相连写到控制台*/
    public static class DDLog
    {
        public static void Log(params object[] values)
        {
            Debug.Log(values == null ? "null" : string.Join(" ", values));
        }
    }
}
