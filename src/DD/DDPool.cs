/*
 * Hands out pooled objects, particle effects and sounds. It keeps one DDSpawnPool per scene, on a
 * GameObject created the first time that scene asks for one. Effects and sounds start playing when
 * spawned and schedule their own despawn through the instance's DDPoolItem. Despawn returns any
 * instance to whichever pool owns it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace DD
{
    /*##全局对象池：每个场景一个 DDSpawnPool（物体 "DDPool"，用时才建）；特效和声音播完自己回收*/
    public static class DDPool
    {
        static readonly List<DDSpawnPool> pools = new List<DDSpawnPool>();

        // the active scene's pool root (GameInit.ddPool)
        public static Transform Root
        {
            get { return PoolOf(SceneManager.GetActiveScene()).transform; }
        }

        public static GameObject SpawnGO(Scene scene, string path)
        {
            Transform t = PoolOf(scene).Spawn(path);
            return t == null ? null : t.gameObject;
        }

        public static ParticleSystem SpawnPS(Scene scene, string path)
        {
            Transform t = PoolOf(scene).Spawn(path, typeof(ParticleSystem));
            ParticleSystem ps = t.GetComponent<ParticleSystem>();
            ps.Play();
            // When no prefab loads from the path, the effect goes back after a fixed 1 second;
            // otherwise it goes back after the system's main duration.
            DespawnLater(t, Resources.Load<GameObject>(path) == null ? 1f : ps.main.duration);
            return ps;
        }

        public static AudioSource SpawnAS(string path)
        {
            Transform t = PoolOf(SceneManager.GetActiveScene()).Spawn(path, typeof(AudioSource));
            AudioSource source = t.GetComponent<AudioSource>();
            source.Play();
            // A sound with no clip goes back after 0 seconds.
            DespawnLater(t, source.clip == null ? 0 : source.clip.length);
            return source;
        }

        public static void Despawn(Transform instance)
        {
            DDSpawnPool.DespawnAny(instance);
        }

        // back to the pool after that long, unless it was despawned (and maybe spawned again) meanwhile
        static void DespawnLater(Transform t, float seconds)
        {
            DDPoolItem item = t.GetComponent<DDPoolItem>();
            // The serial is read now, before the delay, so the check inside compares against the
            // value the instance had at this spawn.
            int serial = item.serial;
            item.DelayCall(seconds, () =>
            {
                if (item.spawned && item.serial == serial)
                {
                    DDSpawnPool.DespawnAny(t);
                }
            });
        }

        static DDSpawnPool PoolOf(Scene scene)
        {
            if (!scene.IsValid())
            {
                scene = SceneManager.GetActiveScene();
            }
            // Pools whose GameObjects were destroyed, for example when their scene unloads,
            // compare equal to null and are dropped here.
            pools.RemoveAll(p => p == null);
            foreach (var p in pools)
            {
                if (p.gameObject.scene == scene)
                {
                    return p;
                }
            }
            var go = new GameObject("DDPool");
            // A new GameObject is created in the active scene, so it is moved when a different
            // scene asked for the pool.
            if (go.scene != scene)
            {
                SceneManager.MoveGameObjectToScene(go, scene);
            }
            DDSpawnPool pool = go.AddComponent<DDSpawnPool>();
            pools.Add(pool);
            return pool;
        }
    }
}
