/*
 * Drives the player craft's non-movement behaviour: entry, exit and explosion sequences, a timed
 * shield, pickups on trigger, and which sub-weapon is mounted. SetSubWeaponBySave reads the saved
 * sub-weapon index, destroys any existing sub-weapon component and hides every mount via Clear,
 * then shows the matching mounts and adds one SubWeapon component. SubWeaponFire and
 * RemoveSubWeapon later find that component by probing types in a fixed order. Movement and
 * main-gun firing go to PlayerControl and PlayerShootBullet through OpenControl and OpenShoot, and
 * enterGame is the flag PlayerControl.Update checks before reading input. GamePref.wudi is shared
 * with PlayerHead, which ignores enemy hits while it is true.
 */
using UnityEngine;
using DG.Tweening;
using DD;

public class GamePlayer : MonoBehaviour
{
    /// <summary>
    /// Gate read by PlayerControl.Update; ControlInit sets it, and the exit and explosion sequences
    /// clear it so input stops being read.
    /// </summary>
    public bool enterGame;
    public PlayerControl playerControl;
    public PlayerShootBullet playerShootBullet;
    public Transform scale;
    /// <summary>
    /// body is shown when no sub-weapon is mounted (index 0), and body_sub for every index from 1
    /// to 8.
    /// </summary>
    public GameObject body;
    public GameObject body_sub;
    public Transform shootPoint;
    /// <summary>
    /// leftPoint and rightPoint are where Func_播放副武器升级特效 places its two effects.
    /// </summary>
    public Transform leftPoint;
    public Transform rightPoint;
    public GameObject sub1;
    /// <summary>
    /// Paired mount objects, one pair per sub-weapon; Clear hides all of them and
    /// SetSubWeaponBySave shows only the pair for the saved index.
    /// </summary>
    public Transform sub1left;
    public Transform sub1right;
    public Transform sub2left;
    public Transform sub2right;
    public Transform sub3left;
    public Transform sub3right;
    public Transform sub4left;
    public Transform sub4right;
    public Transform sub5left;
    public Transform sub5right;
    public Transform sub6left;
    public Transform sub6right;
    /// <summary>
    /// Four extra objects shown for index 7 (SubWeapon6); when the saved index equals
    /// SubWeaponType.金星_浮游炮 they are re-shown on revive and hidden on explosion.
    /// </summary>
    public Transform SubWeapon6Plane1;
    public Transform SubWeapon6Plane2;
    public Transform SubWeapon6Plane3;
    public Transform SubWeapon6Plane4;
    public Transform sub7left;
    public Transform sub7right;
    public Transform sub8left;
    public Transform sub8right;
    /// <summary>
    /// Shown only while the invincibility window of Func_开启保护罩 runs.
    /// </summary>
    public GameObject go_保护罩;
    /// <summary>
    /// Activated when a 点石成金 pickup is taken while its UI buff is not already active.
    /// </summary>
    public GameObject rotateCoin;
    private float uiBuffDistance = 150;

    /// <summary>
    /// Called from the shield routine: it resets PlayerControl.Speed to 1 and, if that sub-weapon
    /// is saved, re-shows the four float planes that Func_飞机失败爆炸动画 hid.
    /// </summary>
    private void Func_复活的时候重置数据()
    {
        playerControl.Speed = 1;
        var subWeaponIndex = GamePref.sInstance.Sub副武器index;
        if (subWeaponIndex == (int)SubWeaponType.金星_浮游炮)
        {
            SubWeapon6Plane1.gameObject.SetActive(true);
            SubWeapon6Plane2.gameObject.SetActive(true);
            SubWeapon6Plane3.gameObject.SetActive(true);
            SubWeapon6Plane4.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Sets GamePref.wudi so PlayerHead ignores hits, shows the shield and resets revive data, then
    /// after DelayCall(5) hides the shield and clears wudi. A drag during the guide can clear wudi
    /// earlier through PlayerControl.Func_手指滑动关闭指引. The delayed callback clears wudi regardless of
    /// what else set it.
    /// </summary>
    public void Func_开启保护罩()
    {
        GamePref.wudi = true;
        go_保护罩.SetActive(true);
        Func_复活的时候重置数据();
        this.DelayCall(5, () =>
        {
            go_保护罩.SetActive(false);
            GamePref.wudi = false;
        });
    }

    public void Func_飞机首页进场动画()
    {
        // Starts 2 units below the bottom border (down at y=-5 gives y=-7), then tweens to
        // targetPoint over 0.5 s with DOTween's default ease.
        transform.position = GameBorder.Instance.down.position + Vector3.down * 2f;
        transform.DOMove(GameBorder.Instance.targetPoint.position, 0.5f);
    }

    public void Func_飞机成功退场动画()
    {     
        // Control, shooting and sub-weapons are turned off after the same 0.5 delay at which the
        // fly-out tween below starts. The craft therefore stops responding as it begins to leave.
        this.DelayCall(0.5f, () =>
        {
            OpenShoot(false);
            OpenControl(false);
            SubWeaponFire(false);
            this.enterGame = false;
        });
        // The target sits 2 units above the top clamp used by PlayerControl.CheckPosition and
        // keeps the current x. For example, up=5 and x=1.2 give (1.2, 7), with z 0 once the
        // Vector2 is passed to DOMove, reached linearly after the 0.5 delay.
        var up = GameInit.Instance.up + 2;
        var x = this.transform.position.x;
        var upPosition = new Vector2(x, up);
        transform.DOMove(upPosition, 0.5f).SetEase(Ease.Linear).SetDelay(0.5f);
    }
    public void Func_飞机失败爆炸动画()
    {
        // Everything that reacts to input is turned off first; enterGame=false also stops
        // PlayerControl.Update from reading input.
        this.enterGame = false;
        OpenShoot(false);
        OpenControl(false);
        SubWeaponFire(false);
        
        // The explosion is placed at the craft's current position, rotated -90 on x and scaled to
        // 0.7 before the craft itself is deactivated.
        var anime = GamePool.Spawn飞机爆炸(this);
        anime.transform.position = transform.position;
        anime.transform.rotation = Quaternion.Euler(new Vector3(-90, 0, 0));
        anime.transform.localScale = Vector3.one * 0.7f;
        DaltelioGameCamera.Instance.Func_摄像机抖动();
        // Vibrate毫秒(50) runs only when the saved Vibration setting is on.
        if (GamePref.sInstance.Vibration)
        {
            DDVibrator.Vibrate毫秒(50);
        }
        gameObject.SetActive(false);
        // The float planes are hidden explicitly here; Func_复活的时候重置数据 shows them again when the
        // shield starts.
        var subWeaponIndex = GamePref.sInstance.Sub副武器index;
        if (subWeaponIndex == (int)SubWeaponType.金星_浮游炮)
        {
            SubWeapon6Plane1.gameObject.SetActive(false);
            SubWeapon6Plane2.gameObject.SetActive(false);
            SubWeapon6Plane3.gameObject.SetActive(false);
            SubWeapon6Plane4.gameObject.SetActive(false);
        }
    }
  
    void Start()
    {       
    }
    /// <summary>
    /// Handles pickups only, returning early when the level is passed or the craft is inactive. Any
    /// collider carrying a GameBuff is first removed from that buff's list, then its tag selects
    /// the pickup. Unity gives each GameObject a single tag, so at most one branch below runs.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (GameInit.Instance.isPass)
        {
            return;
        }
        if (!gameObject.activeSelf)
        {
            return;
        }
        if (col.GetComponent<GameBuff>() != null)
        {
            col.GetComponent<GameBuff>().Func_从list移除();
        }
        // Every pickup branch follows the same steps. It plays the good or bad pickup sound and
        // despawns the pickup if it is still active. It then either resets the timer of the
        // already active UI buff to 0 or adds a new UI buff through addressBuff, so a repeat
        // pickup never adds a second UI buff of the same type.
        if (col.CompareTag("tag_buff_弱化病毒"))
        {
            GamePool.Music_吃到GoodBuff(this);
            if (col.gameObject.activeSelf)
            {
                GamePool.Despawn(col);
            }
            if (GameInit.Instance.uiBuff_弱化病毒 != null && GameInit.Instance.uiBuff_弱化病毒.gameObject.activeSelf)
            {
                GameInit.Instance.uiBuff_弱化病毒.timer = 0;
            }
            else
            {
                GameInit.Instance.addressBuff.AddUIBuff(BuffType.buff_弱化病毒);
            }
        }
        // 活化病毒, 巨化病毒 and 限制移动 use the bad-pickup sound; the other five pickups use the good one.
        if (col.CompareTag("tag_buff_活化病毒"))
        {
            GamePool.Music_吃到BadBuff(this);
            if (col.gameObject.activeSelf)
            {
                GamePool.Despawn(col);
            }
            if (GameInit.Instance.uiBuff_活化病毒 != null && GameInit.Instance.uiBuff_活化病毒.gameObject.activeSelf)
            {
                GameInit.Instance.uiBuff_活化病毒.timer = 0;
            }
            else
            {
                GameInit.Instance.addressBuff.AddUIBuff(BuffType.buff_活化病毒);
            }
        }
        if (col.CompareTag("tag_buff_巨化病毒"))
        {
            GamePool.Music_吃到BadBuff(this);
            if (col.gameObject.activeSelf)
            {
                GamePool.Despawn(col);
            }
            if (GameInit.Instance.uiBuff_巨化病毒 != null && GameInit.Instance.uiBuff_巨化病毒.gameObject.activeSelf)
            {
                GameInit.Instance.uiBuff_巨化病毒.timer = 0;
            }
            else
            {
                GameInit.Instance.addressBuff.AddUIBuff(BuffType.buff_巨化病毒);
            }
        }
        if (col.CompareTag("tag_buff_点石成金"))
        {
            GamePool.Music_吃到GoodBuff(this);
            if (col.gameObject.activeSelf)
            {
                GamePool.Despawn(col);
            }
            if (GameInit.Instance.uiBuff_点石成金 != null && GameInit.Instance.uiBuff_点石成金.gameObject.activeSelf)
            {
                GameInit.Instance.uiBuff_点石成金.timer = 0;
            }
            else
            {
                GameInit.Instance.addressBuff.AddUIBuff(BuffType.buff_点石成金);
                // rotateCoin is turned on only when the buff is newly added, not when an active
                // one is refreshed.
                rotateCoin.SetActive(true);
            }
        }
        if (col.CompareTag("tag_buff_限制移动"))
        {
            GamePool.Music_吃到BadBuff(this);
            if (col.gameObject.activeSelf)
            {
                GamePool.Despawn(col);
            }
            if (GameInit.Instance.uiBuff_限制移动 != null && GameInit.Instance.uiBuff_限制移动.gameObject.activeSelf)
            {
                GameInit.Instance.uiBuff_限制移动.timer = 0;
            }
            else
            {
                GameInit.Instance.addressBuff.AddUIBuff(BuffType.buff_限制移动);
            }
        }
        if (col.CompareTag("tag_buff_强化火力"))
        {
            GamePool.Music_吃到GoodBuff(this);
            if (col.gameObject.activeSelf)
            {
                GamePool.Despawn(col);
            }
            if (GameInit.Instance.uiBuff_强化火力 != null && GameInit.Instance.uiBuff_强化火力.gameObject.activeSelf)
            {
                GameInit.Instance.uiBuff_强化火力.timer = 0;
            }
            else
            {
                GameInit.Instance.addressBuff.AddUIBuff(BuffType.buff_强化火力);
            }
        }
        if (col.CompareTag("tag_buff_强化射速"))
        {
            GamePool.Music_吃到GoodBuff(this);
            if (col.gameObject.activeSelf)
            {
                GamePool.Despawn(col);
            }
            if (GameInit.Instance.uiBuff_强化射速 != null && GameInit.Instance.uiBuff_强化射速.gameObject.activeSelf)
            {

                GameInit.Instance.uiBuff_强化射速.timer = 0;
            }
            else
            {
                GameInit.Instance.addressBuff.AddUIBuff(BuffType.buff_强化射速);
            }
        }
        if (col.CompareTag("tag_buff_呼叫支援"))
        {
            GamePool.Music_吃到GoodBuff(this);
            if (col.gameObject.activeSelf)
            {
                GamePool.Despawn(col);
            }
            if (GameInit.Instance.uiBuff_呼叫支援 != null && GameInit.Instance.uiBuff_呼叫支援.gameObject.activeSelf)
            {

                GameInit.Instance.uiBuff_呼叫支援.timer = 0;
            }
            else
            {
                GameInit.Instance.addressBuff.AddUIBuff(BuffType.buff_呼叫支援);
            }

        }
    }

    /// <summary>
    /// Probes the sub-weapon component types in order 1 to 8 and acts on the first one found, which
    /// is the single component SetSubWeaponBySave adds. Types 2, 3, 4 and 7 take flag through
    /// awake, and type 8 through SetAwake. Types 5 and 6 get Init() without flag, and type 1 gets
    /// no call.
    /// </summary>
    public void SubWeaponFire(bool flag)
    {
        if (GetComponent<SubWeapon1>())
        {
           
        }
        else if (GetComponent<SubWeapon2>())
        {
            GetComponent<SubWeapon2>().awake = flag;
        }
        else if (GetComponent<SubWeapon3>())
        {
            GetComponent<SubWeapon3>().awake = flag;
        }
        else if (GetComponent<SubWeapon4>())
        {
            GetComponent<SubWeapon4>().awake = flag;
        }
        else if (GetComponent<SubWeapon5>())
        {
            GetComponent<SubWeapon5>().Init();
        }
        else if (GetComponent<SubWeapon6>())
        {
            GetComponent<SubWeapon6>().Init();
        }
        else if (GetComponent<SubWeapon7>())
        {
            GetComponent<SubWeapon7>().awake = flag;
        }
        else if (GetComponent<SubWeapon8>())
        {
            GetComponent<SubWeapon8>().SetAwake(flag);
        }
    }

    //外部直接设置副武器
    public void SetSubWeaponBySave()
    {
        // The old component is destroyed before a new one is added. Unity's Destroy takes effect
        // at the end of the frame, so until then GetComponent can still return the old component.
        RemoveSubWeapon();
        Clear();//去掉全部的副武器
        // The index-to-component mapping is not numeric: 1→SubWeapon8, 2→5, 3→1, 4→2, 5→3, 6→4,
        // 7→6, 8→7. Index 0 shows only the plain body. Any other value leaves body and body_sub as
        // they were, with all mounts hidden.
        switch (GamePref.sInstance.Sub副武器index)
        {
            case 0:
                body.SetActive(true);
                body_sub.SetActive(false);
                break;
            case 1:
                body.SetActive(false);
                body_sub.SetActive(true);
                sub8left.gameObject.SetActive(true);
                sub8right.gameObject.SetActive(true);
                gameObject.AddComponent<SubWeapon8>();
                break;
            case 2:
                body.SetActive(false);
                body_sub.SetActive(true);
                sub5left.gameObject.SetActive(true);
                sub5right.gameObject.SetActive(true);
                gameObject.AddComponent<SubWeapon5>();
                break;
            case 3:
                body.SetActive(false);
                body_sub.SetActive(true);
                sub1left.gameObject.SetActive(true);
                sub1right.gameObject.SetActive(true);
                gameObject.AddComponent<SubWeapon1>();
                break;
            case 4:
                body.SetActive(false);
                body_sub.SetActive(true);
                sub2left.gameObject.SetActive(true);
                sub2right.gameObject.SetActive(true);
                gameObject.AddComponent<SubWeapon2>();
                break;
            case 5:
                body.SetActive(false);
                body_sub.SetActive(true);
                sub3left.gameObject.SetActive(true);
                sub3right.gameObject.SetActive(true);
                gameObject.AddComponent<SubWeapon3>();
                break;
            case 6:
                body.SetActive(false);
                body_sub.SetActive(true);
                sub4left.gameObject.SetActive(true);
                sub4right.gameObject.SetActive(true);
                gameObject.AddComponent<SubWeapon4>();
                break;
            case 7:
                body.SetActive(false);
                body_sub.SetActive(true);
                sub6left.gameObject.SetActive(true);
                sub6right.gameObject.SetActive(true);
                SubWeapon6Plane1.gameObject.SetActive(true);
                SubWeapon6Plane2.gameObject.SetActive(true);
                SubWeapon6Plane3.gameObject.SetActive(true);
                SubWeapon6Plane4.gameObject.SetActive(true);
                gameObject.AddComponent<SubWeapon6>();
                break;
            case 8:
                body.SetActive(false);
                body_sub.SetActive(true);
                sub7left.gameObject.SetActive(true);
                sub7right.gameObject.SetActive(true);
                gameObject.AddComponent<SubWeapon7>();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// PlayerControl.Init must run before enterGame is set, because Update then starts using the
    /// camera that Init fetches.
    /// </summary>
    public void ControlInit()
    {
        playerControl.Init();
        enterGame = true;

    }
    public void OpenControl(bool flag)
    {
        playerControl.OpenControl(flag);
    }

    public void OpenShoot(bool flag)
    {
        playerShootBullet.OpenShoot(flag);
    }
    public void Func_能量动画()
    {
        // Spawns five energy prefabs 0.1 apart (at delays 0, 0.1, 0.2, 0.3 and 0.4), each playing
        // its animation as soon as it is spawned.
        var pre = GamePool.SpawnEnergyPrefab(this).GetComponent<EnergyPrefab>();
        pre.PlayAnimation();
        this.DelayCall(0.1f, () =>
         {
             var pre1 = GamePool.SpawnEnergyPrefab(this).GetComponent<EnergyPrefab>();
             pre1.PlayAnimation();
         });
        this.DelayCall(0.2f, () =>
        {
            var pre2 = GamePool.SpawnEnergyPrefab(this).GetComponent<EnergyPrefab>();
            pre2.PlayAnimation();
        });
        this.DelayCall(0.3f, () =>
        {
            var pre3 = GamePool.SpawnEnergyPrefab(this).GetComponent<EnergyPrefab>();
            pre3.PlayAnimation();
        });
        this.DelayCall(0.4f, () =>
        {
            var pre4 = GamePool.SpawnEnergyPrefab(this).GetComponent<EnergyPrefab>();
            pre4.PlayAnimation();
        });

    }

    /// <summary>
    /// Hides every mount pair and the four float planes; it touches neither body, body_sub nor the
    /// SubWeapon components.
    /// </summary>
    public void Clear()
    {
        sub1left.gameObject.SetActive(false);
        sub1right.gameObject.SetActive(false);

        sub2left.gameObject.SetActive(false);
        sub2right.gameObject.SetActive(false);

        sub3left.gameObject.SetActive(false);
        sub3right.gameObject.SetActive(false);

        sub4left.gameObject.SetActive(false);
        sub4right.gameObject.SetActive(false);

        sub5left.gameObject.SetActive(false);
        sub5right.gameObject.SetActive(false);

        sub6left.gameObject.SetActive(false);
        sub6right.gameObject.SetActive(false);
        SubWeapon6Plane1.gameObject.SetActive(false);
        SubWeapon6Plane2.gameObject.SetActive(false);
        SubWeapon6Plane3.gameObject.SetActive(false);
        SubWeapon6Plane4.gameObject.SetActive(false);

        sub7left.gameObject.SetActive(false);
        sub7right.gameObject.SetActive(false);
        sub8left.gameObject.SetActive(false);
        sub8right.gameObject.SetActive(false);
    }

    /// <summary>
    /// Destroys only the first sub-weapon component found in order 1 to 8, which covers the single
    /// component SetSubWeaponBySave adds.
    /// </summary>
    public void RemoveSubWeapon()
    {
        if (GetComponent<SubWeapon1>())
        {
            Destroy(GetComponent<SubWeapon1>());
        }
        else if (GetComponent<SubWeapon2>())
        {
            Destroy(GetComponent<SubWeapon2>());
        }
        else if (GetComponent<SubWeapon3>())
        {
            Destroy(GetComponent<SubWeapon3>());
        }
        else if (GetComponent<SubWeapon4>())
        {
            Destroy(GetComponent<SubWeapon4>());
        }
        else if (GetComponent<SubWeapon5>())
        {
            Destroy(GetComponent<SubWeapon5>());
        }
        else if (GetComponent<SubWeapon6>())
        {
            Destroy(GetComponent<SubWeapon6>());
        }
        else if (GetComponent<SubWeapon7>())
        {
            Destroy(GetComponent<SubWeapon7>());
        }
        else if (GetComponent<SubWeapon8>())
        {
            Destroy(GetComponent<SubWeapon8>());
        }
    }

    public void Func_播放升级特效()
    {
        var pre = GamePool.Spawn飞机升级特效(this);
        // Vector3.forward offsets the effect by one unit along +z from the craft.
        pre.transform.position = transform.position + Vector3.forward;
    }
    public void Func_播放副武器升级特效()
    {

        // Two half-scale effects are placed, one at leftPoint and one at rightPoint.
        var pre1 = GamePool.Spawn副武器升级特效(this);
        pre1.transform.position = leftPoint.position;
        pre1.transform.localScale = Vector3.one * 0.5f;
        var pre2 = GamePool.Spawn副武器升级特效(this);
        pre2.transform.position = rightPoint.position;
        pre2.transform.localScale = Vector3.one * 0.5f;
    }
}
