/*
 * Rises straight up as a lightning ball and bursts either on touching an enemy or on coming within
 * 0.5 below the top y value. The burst collects every tagged enemy inside a strength-based radius
 * and spawns a scaled effect. It then pauses and damages each enemy that can be hurt, plays a
 * sound and returns to the pool. Lifting the finger slows the ascent to a tenth.
 */
using System.Collections.Generic;
using UnityEngine;

public class SubWeaponBullet7 : MonoBehaviour
{
    private Rigidbody2D rigi;
    float speed = 2f;
    double damage = 10;
    bool move = true;
    float fingerFactor = 1f;

    private void Awake()
    {
        rigi = GetComponent<Rigidbody2D>();
    }
    private void Start()
    {
        DD.DDEvent.AddListener(this, GameEventType.FingerUp_手指抬起, Func_手指抬起回调);
        DD.DDEvent.AddListener(this, GameEventType.FingerDown_手指按下, Func_手指按下回调);
    }
    void Func_手指抬起回调(object obj)
    {
        fingerFactor = 0.1f;
    }
    void Func_手指按下回调(object obj)
    {
        fingerFactor = 1f;
    }


    // Update is called once per frame
    void Update()
    {
        
    }

    private void FixedUpdate()
    {
        if (move)
        {
            // The ball bursts near the top even when no enemy was touched, so it always ends there
            // if nothing stops it sooner.
            if (rigi.transform.position.y > GameInit.Instance.up-0.5f && this.gameObject.activeSelf)
            {
                Func_释放电网();
            }else if (rigi.transform.position.y > GameInit.Instance.up + 0.5f)
            {
                if (this.gameObject.activeSelf)
                {
                    GamePool.Despawn(this);
                }
            }
            else
            {
                rigi.MovePosition(rigi.transform.position + Vector3.up * Time.fixedDeltaTime * speed*fingerFactor);
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (!this.gameObject.activeSelf)
        {
            return;
        }
        if (col.CompareTag("tag_enemy"))
        {
            Func_释放电网();
        }
    }
    private void Func_释放电网()
    {
        var enemies = GameObject.FindGameObjectsWithTag("tag_enemy");
        List<Enemy> listEnemy = new List<Enemy>();
        // With no enemies in the scene there is nothing to hit, so the ball is pooled without an
        // effect or a sound.
        if(enemies.Length==0)
        {
            GamePool.Despawn(this);
            return;
        }
        for (var i = 0; i < enemies.Length; i++)
        {
            var dis = Vector2.Distance(transform.position,enemies[i].transform.position);
            // This is a plain centre-to-centre distance check. At strength level 3 the radius is 2
            // + 2 * 0.05 = 2.1.
            var radius = Func_计算强度_雷电球的半径();
            if(dis<radius)
            {
                listEnemy.Add(enemies[i].GetComponent<Enemy>());
            }
        }

        var effect = GamePool.Spawn雷电炸开特效(this).gameObject;
        effect.transform.position = transform.position;
        effect.transform.localScale = Vector3.one *Func_计算强度_雷电球表现的大小();
        // Both branches skip enemies that are closed or cannot be hurt. The others are paused
        // first and then take either the trial share of base HP or the slot 7 firepower.
        if (GameInit.Instance._副武器满级试用 && GameInit.Instance._满级解锁副武器类型 == SubWeaponType.天王星_电网)
        {
            for (var i = 0; i < listEnemy.Count; i++)
            {
                if (!listEnemy[i]._不会受伤 && !listEnemy[i].close)
                {
                    listEnemy[i].Func_暂停1f();
                    damage = listEnemy[i].constHP * GamePref.maxLvlFactor;
                    listEnemy[i].Hurted(damage);
                }
            }
        }
        else
        {
            for (var i = 0; i < listEnemy.Count; i++)
            {
                if (!listEnemy[i]._不会受伤 && !listEnemy[i].close)
                {
                    listEnemy[i].Func_暂停1f();
                    damage = GameUpdateCenter.GetFuWuQi副武器火力(GamePref.sInstance.Sub7火力Level, 7);
                    listEnemy[i].Hurted(damage);
                }
            }
        }
        GamePool.Music_副武器8(this);
        GamePool.Despawn(this);
        move = true;
    }
    float Func_计算强度_雷电球表现的大小()
    {
        int level = GamePref.sInstance.Sub7强度Level;
        float qiangdu = 2 + (level - 1) * 0.05f;
        return qiangdu;
    }
    float Func_计算强度_雷电球的半径()
    {
        int level = GamePref.sInstance.Sub7强度Level;
        float qiangdu = 2 + (level - 1) * 0.05f;
        if (GameInit.Instance._副武器满级试用 && GameInit.Instance._满级解锁副武器类型 == SubWeaponType.天王星_电网)
        {
            level = GameUpdateCenter.GetMaxFuWuQi副武器强度最大级别 (7);
            qiangdu = 2 + (level - 1) * 0.05f;
        }
        return qiangdu;
    }
}
