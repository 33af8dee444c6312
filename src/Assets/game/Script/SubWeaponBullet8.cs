/*
 * Animates a pair of spinning saws. Play resets the saw transforms, spins the parent, spreads the
 * two saws apart and grows them by a strength-based amount. It also moves the parent up to 4 above
 * the top y value and returns it to the pool when that move completes. The tweens are kept in a
 * list so finger events can set their time scale to 0.1 or 1, and so a later Play or despawn can
 * kill them. On despawn, the listed particle systems are moved under the shared pool root.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class SubWeaponBullet8 : MonoBehaviour
{
    public Transform dianju1;
    public Transform dianju2;
    float qiangdu;
    /// <summary>
    /// Holds the tweens from the latest Play so they can be retimed and killed together.
    /// </summary>
    List<Tweener> list = new List<Tweener>();
    public List<ParticleSystem> psList = new List<ParticleSystem>();
    float factor = 1f;
    void Awake()
    {
    }
    private void Start()
    {
        DD.DDEvent.AddListener(this, GameEventType.FingerUp_手指抬起, Func_手指抬起回调);
        DD.DDEvent.AddListener(this, GameEventType.FingerDown_手指按下, Func_手指按下回调);
    }
    void Func_手指抬起回调(object obj)
    {
        for (int i = 0; i < list.Count; i++)
        {
            list[i].timeScale = 0.1f;
        }
    }
    void Func_手指按下回调(object obj)
    {
        for (int i = 0; i < list.Count; i++)
        {
            list[i].timeScale = 1f;
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }

    public void Play()
    {
        // Killing the previous round's tweens first keeps a reused object from running two sets of
        // tweens at once.
        for (int i = 0; i < list.Count; i++)
        {
            list[i].Kill();
        }
        list.Clear();
        dianju1.localPosition = Vector3.zero;
        dianju2.localPosition = Vector3.zero;
        dianju1.localScale = Vector3.one;
        dianju2.localScale = Vector3.one;
        transform.rotation = Quaternion.identity;
        dianju1.rotation = Quaternion.identity;
        dianju2.rotation = Quaternion.identity;
        float spinTime = 1f;
        float moveTime = 2.5f;
        float roteTime = 0.2f;
        float runTime = 4f;

        list.Add(transform.DORotate(Vector3.forward * 360, spinTime, RotateMode.FastBeyond360).SetEase(Ease.Linear).SetLoops(-1).SetId(1001));
        qiangdu = Func_计算强度();

        // The saws move in opposite directions along local x by the strength value. At strength
        // level 1 they end 2 units apart after 2.5 seconds.
        list.Add(dianju1.DOBlendableLocalMoveBy(new Vector3(-qiangdu, 0, 0), moveTime).SetId(1001));
        list.Add(dianju2.DOBlendableLocalMoveBy(new Vector3(qiangdu, 0, 0), moveTime).SetId(1001));
        list.Add(dianju1.DOScale(Func_根据强度升级电锯大小(), moveTime).SetId(1001));
        list.Add(dianju2.DOScale(Func_根据强度升级电锯大小(), moveTime).SetId(1001));
        // Of the tweens that run until they are killed or complete, this move is the one that
        // finishes a run, and its completion despawns the object. The spin loops set to -1 never
        // end on their own.
        list.Add(transform.DOMoveY(GameInit.Instance.up+4  , runTime).SetEase(Ease.Linear).SetId(1001).OnComplete(() => { GamePool.Despawn(this); }));
        list.Add(dianju1.DORotate(Vector3.forward * 360, roteTime, RotateMode.FastBeyond360).SetEase(Ease.Linear).SetLoops(-1));
        list.Add(dianju2.DORotate(Vector3.forward * 360, roteTime, RotateMode.FastBeyond360).SetEase(Ease.Linear).SetLoops(-1));
    }

    float Func_计算强度()
    {
        int level = GamePref.sInstance.Sub8强度Level;
        float qiangdu = 1 + (level - 1) * 0.05f;
        if (GameInit.Instance._副武器满级试用 && GameInit.Instance._满级解锁副武器类型 == SubWeaponType.土星_电锯)
        {
            level = GameUpdateCenter.GetMaxFuWuQi副武器强度最大级别 (8);
            qiangdu = 1 + (level - 1) * 0.05f;
        }
        return qiangdu;
    }
    /// <summary>
    /// Returns the same value as the spread distance, used here as a uniform scale. Level 5 gives
    /// 1.2.
    /// </summary>
    float Func_根据强度升级电锯大小()
    {
        int level = GamePref.sInstance.Sub8强度Level;
        float qiangdu = 1 + (level - 1) * 0.05f;
        if (GameInit.Instance._副武器满级试用 && GameInit.Instance._满级解锁副武器类型 == SubWeaponType.土星_电锯)
        {
            level = GameUpdateCenter.GetMaxFuWuQi副武器强度最大级别 (8);
            qiangdu = 1 + (level - 1) * 0.05f;
        }
        return qiangdu;
    }

    /// <summary>
    /// Kills the running tweens so a pooled saw stops animating while inactive. It then reparents
    /// the particle systems to the pool root, detaching them from this object.
    /// </summary>
    void OnDespawned()
    {
        for (int i = 0; i < list.Count; i++)
        {
            list[i].Kill();
        }
        for (int i = 0; i < psList.Count; i++)
        {
            psList[i].transform.SetParent(GameInit.Instance.ddPool);
        }
    }
}
