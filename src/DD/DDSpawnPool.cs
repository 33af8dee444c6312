/*
 * Pools GameObjects by Resources path: each path's Entry holds the loaded prefab and every clone
 * made from it. Spawn reuses a clone that is not out, or makes one under this object, then
 * activates it and sends OnSpawned. DespawnAny sends OnDespawned, returns the instance to the pool
 * that made it and hides it; the DDPoolItem on each clone holds that link and the spawned flag.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DD
{
    /*##对象池：按路径用 Resources 载入预制体，实例名以三位编号结尾；回收的实例隐藏后放回本物体下，再取时复用*/
    public class DDSpawnPool : MonoBehaviour
    {
        class Entry
        {
            public GameObject prefab;
            public List<DDPoolItem> items = new List<DDPoolItem>();
            /// <summary>
            /// Counts the clones ever made for this path and only grows, so names stay unique after
            /// destroyed clones are dropped: a prefab named Coin gives Coin001, then Coin002.
            /// </summary>
            public int made;
        }

        readonly Dictionary<string, Entry> entries = new Dictionary<string, Entry>();

        public Transform Spawn(string path)
        {
            return Spawn(path, null);
        }

        // placeholder: when nothing is registered at path, a blank object with this component becomes the prefab (art: particles, sounds)
        internal Transform Spawn(string path, Type placeholder)
        {
            Entry e;
            if (!entries.TryGetValue(path, out e))
            {
                e = new Entry();
                entries[path] = e;
            }
            // A failed load leaves the prefab null, so each later Spawn retries the load and logs
            // the error again.
            if (e.prefab == null)
            {
                e.prefab = Resources.Load<GameObject>(path);
                if (e.prefab == null && placeholder != null)
                {
                    // Named after the last path segment, so Fx/Boom gives Boom; the template is
                    // kept inactive under the pool, and its clones are activated below.
                    e.prefab = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
                    e.prefab.AddComponent(placeholder);
                    e.prefab.SetActive(false);
                    e.prefab.transform.SetParent(transform);
                }
                if (e.prefab == null)
                {
                    Debug.LogError("DDSpawnPool: no prefab at Resources path " + path);
                    return null;
                }
            }
            // Drops instances destroyed elsewhere, which Unity's overloaded == treats as null.
            e.items.RemoveAll(i => i == null);
            DDPoolItem item = e.items.Find(i => !i.spawned);
            if (item == null)
            {
                GameObject go = Instantiate(e.prefab, transform);
                go.name = e.prefab.name + (++e.made).ToString("000");
                item = go.AddComponent<DDPoolItem>();
                item.pool = this;
                e.items.Add(item);
            }
            item.spawned = true;
            item.serial++;
            item.transform.SetParent(transform);
            item.gameObject.SetActive(true);
            // DontRequireReceiver lets objects with no OnSpawned method take the message without
            // an error.
            item.gameObject.SendMessage("OnSpawned", SendMessageOptions.DontRequireReceiver);
            return item.transform;
        }

        public void Despawn(Transform instance)
        {
            DespawnAny(instance);
        }

        public void DespawnAll()
        {
            foreach (var e in entries.Values)
            {
                // Walks a copy, since an OnDespawned handler may Spawn and add to this list
                // mid-loop.
                foreach (var item in e.items.ToArray())
                {
                    if (item != null && item.spawned)
                    {
                        DespawnAny(item.transform);
                    }
                }
            }
        }

        // an instance of any pool goes back to its own pool; an object that no live pool made is destroyed
        internal static void DespawnAny(Transform instance)
        {
            if (instance == null)
            {
                return;
            }
            DDPoolItem item = instance.GetComponent<DDPoolItem>();
            if (item == null || item.pool == null)
            {
                Destroy(instance.gameObject);
                return;
            }
            // Despawning twice does nothing the second time, so OnDespawned is sent once per
            // spawn.
            if (!item.spawned)
            {
                return;
            }
            item.spawned = false;
            instance.gameObject.SendMessage("OnDespawned", SendMessageOptions.DontRequireReceiver);
            instance.SetParent(item.pool.transform);
            instance.gameObject.SetActive(false);
        }
    }
}
