/*
 * Drives a helper that trails a target transform and fires the same fan-shaped bullet volleys as
 * the player from its own shootPoint. SetTarget starts following and shooting, subscribes to
 * SS_射速更新 and computes the volley size and interval. Update eases the helper toward a point beside
 * the target, and FixedUpdate fires only while the game state is Game and openShoot is set. GoBack
 * tweens the helper off the bottom of the play area, then clears its state and returns it to the
 * pool.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class HelpPlayer : MonoBehaviour
{
    public Transform target;
    public bool follow;
    private Vector3 endPos;
    public bool startLerp;
    private float buff_addRate = 0;
    
    public int shootBulletCount;
    public int maxCount;

    public bool openShoot;
    public Vector3 followDir = Vector3.zero;
    public float addRate = 0.5f;
    public float addTimer;
    public int frameCounter;
    public int frameTarget;
    public float extraRate;
    public Transform shootPoint;
    private bool leave;
    private float bulletSpaace = 0.001f;
    private float bulletSize = 0.1f;

    private float smooth = 0.5f;

    void Start()
    {
    }



    public void SetTarget(Transform _target)
    {
        target = _target;
        follow = true;
        openShoot = true;
        // The listener is added here rather than in Start, so the rates are only tracked once a
        // target has been given.
        DD.DDEvent.AddListener(this,GameEventType.SS_射速更新,Func_设置时间和子弹数量);
        Func_设置时间和子弹数量(null);
    }
    
    private void Func_设置时间和子弹数量(object obj)
    {
        var sp = GameUpdateCenter.GetShesu射速(GamePref.sInstance.ShootSpeedLevel);
        // Same rule as the player: level/10 + 2 bullets per volley, capped at 14, with addRate
        // equal to maxCount / sp seconds.
        maxCount = (GamePref.sInstance.ShootSpeedLevel / 10)  + 2;
        if(maxCount > 14)
            maxCount = 14;
        addRate = 1 / (sp*1f / maxCount);
    }
    
    void Update()
    {
        
        if (follow)
        {
            float dis = Vector2.Distance(transform.position, target.position);
            followDir = (target.position - transform.position);
            followDir = followDir.normalized;
            // The resting point sits one unit along the direction to the target and two units back
            // toward the helper's side. For example, a helper at (0,0) and a target at (3,0) give
            // (3,0) + (1,0) + (-2,0) = (2,0).
            if (transform.position.x < target.position.x)
            {
                endPos = target.position + followDir + Vector3.left * 2;
            }
            else
            {
                endPos = target.position + followDir + Vector3.right * 2;
            }

            // The lerp factor grows with distance, so a far helper closes in faster. At distance 3
            // and a 0.016 s frame it covers 0.024 of the gap, and Lerp clamps any factor above 1,
            // reaching endPos at once.
            transform.position = Vector3.Lerp(transform.position, endPos, Time.deltaTime * smooth * dis);
        }
    }

    void FixedUpdate()
    {
        if (GameInit.Instance.curState == GameStates.Game)
        {
            if (openShoot)
            {
                addTimer += Time.fixedDeltaTime;
                if (GameInit.Instance.uiBuff_强化射速)
                {
                    // With the 强化射速 buff the interval is halved, floored at 0.08 s, and
                    // ShootBullet quadruples the volley up to 16.
                    buff_addRate = addRate * 0.5f;
                    if(buff_addRate <= 0.08f)
                        buff_addRate = 0.08f;
                    if (addTimer >= buff_addRate)
                    {
                        addTimer = 0;
                        ShootBullet(maxCount); //可改变
                    }
                }
                else
                {
                    if (addTimer >= addRate)
                    {
                        addTimer = 0;
                        ShootBullet(maxCount); //可改变
                    }
                }
            }
        }
    }

    private void ShootBullet(int count)
    {
        if (GameInit.Instance.uiBuff_强化射速)
        {
            count *= 4;
            if(count >= 16)
                count = 16;
        }

        var size = count * bulletSize + bulletSpaace * (count - 1);
        var list = new List<Vector3>();
        for (int i = 0; i < count; i++)
        {
            list.Add(new Vector3(-size * 0.5f + bulletSize * 0.5f + i * (bulletSize + bulletSpaace), 1, 0));
        }

        for (int i = 0; i < count; i++)
        {
            var t = Func_根据最新的buff状态设置sp();
            t.position = shootPoint.position;
            t.GetComponent<Bullet>().startPos = shootPoint.position;
            t.GetComponent<Bullet>().dir = list[i];
            t.GetComponent<Bullet>().move = true;
        }

        GamePool.DaltelioSpawnShootMusic(this);
    }

    /// <summary>
    /// 获得子弹类型
    /// </summary>
    /// <returns></returns>
    private Transform Func_根据最新的buff状态设置sp()
    {
        switch (GameInit.Instance.lastBuffState)
        {
            case BuffState.蓝色:
                return GamePool.DaltelioSpawnBulletNormal(this);
            case BuffState.点石成金:
                return GamePool.DaltelioSpawnBulletGold(this);
            case BuffState.增强火力:
                return GamePool.DaltelioSpawnBulletFire(this);
            default:
                return null;
        }
    }

    public void GoBack()
    {
        if (GameInit.Instance.curState == GameStates.Game)
        {
            if (transform.position.y < GameInit.Instance.up)
            {
                DD.DDLog.Log("呼叫支援返回路程");
                // Following stops before the tween starts so Update does not pull against DOMove.
                follow = false;
                // The destination is x 0, one unit below the bottom edge, reached over 3 s; only
                // then is the helper despawned.
                transform.DOMove((GameInit.Instance.down - 1) * Vector3.up, 3).OnComplete(() =>
                {
                    target = null;
                    follow = false;
                    openShoot = false;
                    GamePool.Despawn(this);
                });
            }
        }
        
    }
}
