/*
 * Fires fan-shaped volleys of pooled bullets from the player's shoot point on a fixed-step timer.
 * Init, and later each SS_射速更新 event, turns the shoot speed level into a volley size and an
 * interval. FixedUpdate counts time while openShoot is set and calls ShootBullet once the interval
 * passes. The 强化射速 buff halves the interval and quadruples the volley, and lastBuffState picks
 * which bullet pool each shot comes from.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayerShootBullet : MonoBehaviour
{
    private GamePlayer player;
    public int maxCount;
    public float addRate;
    
    public float addTimer;

    private float bulletSpaace = 0.001f;
    private float bulletSize = 0.1f;

    private void Awake()
    {
        player = GetComponent<GamePlayer>();
    }

    private void Start()
    {
        //有等级提升后把射速区域刷新
        DD.DDEvent.AddListener(this,GameEventType.SS_射速更新,Func_设置时间和子弹数量);
    }

    private void FixedUpdate()
    {
        FiexdShoot();
    }

    private void Func_设置时间和子弹数量(object obj)
    {
        var sp = GameUpdateCenter.GetShesu射速(GamePref.sInstance.ShootSpeedLevel);
        // Integer division: level 25 gives 25/10 + 2 = 4 bullets, capped at 14.
        maxCount = (GamePref.sInstance.ShootSpeedLevel / 10)  + 2;
        if(maxCount > 14)
            maxCount = 14;
        // Works out to maxCount / sp seconds between volleys; with sp 8 and 4 bullets that is 0.5
        // s.
        addRate = 1 / (sp*1f / maxCount);
    }

    private void FiexdShoot()
    {
        if(!openShoot)
            return;
        addTimer += Time.fixedDeltaTime;
        if (GameInit.Instance.uiBuff_强化射速)
        {
            // Half the normal interval, but never shorter than 0.08 s.
            buff_addRate = addRate * 0.5f;
            if(buff_addRate <= 0.08f)
                buff_addRate = 0.08f;
            if (addTimer >= buff_addRate)
            {
                // Resetting to zero rather than subtracting drops any overshoot, so each interval
                // ends on the first fixed step past it.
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

    private float buff_addRate = 0;

    private void ShootBullet(int count)
    {
        GamePool.DaltelioSpawnShootMusic(this);
        if (GameInit.Instance.uiBuff_强化射速)
        {
            count *= 4;
            if(count >= 16)
                count = 16;
        }
        
        // Total width of the row: with 4 bullets, 4*0.1 + 3*0.001 = 0.403.
        var size = count * bulletSize + bulletSpaace * (count - 1);
        var list = new List<Vector3>();
        for (int i = 0; i < count; i++)
        {
            // Centres the row on zero, giving x offsets of about -0.15, -0.05, 0.05 and 0.15 for 4
            // bullets; with y fixed at 1, each direction tilts slightly outward.
            list.Add(new Vector3(-size * 0.5f + bulletSize * 0.5f + i * (bulletSize + bulletSpaace), 1, 0));
        }
        
        for (int i = 0; i < count; i++)
        {
            var t = Func_根据最新的buff状态设置sp();
            t.position = player.shootPoint.position;
            t.GetComponent<Bullet>().startPos = player.shootPoint.position;
            t.GetComponent<Bullet>().dir = list[i];
            t.GetComponent<Bullet>().move = true;
        }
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

    public bool openShoot;

    

    public void Init()
    {
        Func_设置时间和子弹数量(null);
    }

    public void OpenShoot(bool flag)
    {
        openShoot = flag;
    }
}
