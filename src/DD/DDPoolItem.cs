/*
 * Tags a pooled instance with its pool, its spawned state and a serial.
 */
using UnityEngine;

namespace DD
{
    /*##对象池实例的标记：属于哪个池、是否已取出*/
    internal class DDPoolItem : MonoBehaviour
    {
        internal DDSpawnPool pool;
        internal bool spawned;
        internal int serial;
    }
}
