using DD;
using UnityEngine;

public static class GamePool
{
    public static Transform DaltelioSpawnBulletNormal(this Component aComponent)
    {
        return GameInit.Instance.pool.Spawn("BulletNormal");
    }

    public static Transform DaltelioSpawnBulletGold(this Component aComponent)
    {
        return GameInit.Instance.pool.Spawn("BulletGold");
    }

    public static Transform DaltelioSpawnBulletFire(this Component aComponent)
    {
        return GameInit.Instance.pool.Spawn("BulletFire");
    }

    public static Transform DaltelioSpawn病毒死亡动画(this Component aComponent)
    {
        switch (UnityEngine.Random.Range(0, 4))
        {
            case 0:
                return GameInit.Instance.pool.Spawn("EnemyDeathAnimation1");
            case 1:
                return GameInit.Instance.pool.Spawn("EnemyDeathAnimation2");
            case 2:
                return GameInit.Instance.pool.Spawn("EnemyDeathAnimation3");
            case 3:
                return GameInit.Instance.pool.Spawn("EnemyDeathAnimation4");
            default:
                break;
        }
        return null;
    }

    public static bulletHitAnimation Spawn普通子弹打击效果(this Component aComponent)
    {
        switch (UnityEngine.Random.Range(0, 8))
        {
            case 0:
                return GameInit.Instance.pool.Spawn("bulletHitAnimation1").GetComponent<bulletHitAnimation>();
            case 1:
                return GameInit.Instance.pool.Spawn("bulletHitAnimation2").GetComponent<bulletHitAnimation>();
            case 2:
                return GameInit.Instance.pool.Spawn("bulletHitAnimation3").GetComponent<bulletHitAnimation>();
            case 3:
                return GameInit.Instance.pool.Spawn("bulletHitAnimation4").GetComponent<bulletHitAnimation>();
            case 4:
                return GameInit.Instance.pool.Spawn("bulletHitAnimation5").GetComponent<bulletHitAnimation>();
            case 5:
                return GameInit.Instance.pool.Spawn("bulletHitAnimation6").GetComponent<bulletHitAnimation>();
            case 6:
                return GameInit.Instance.pool.Spawn("bulletHitAnimation7").GetComponent<bulletHitAnimation>();
            case 7:
                return GameInit.Instance.pool.Spawn("bulletHitAnimation8").GetComponent<bulletHitAnimation>();
            default:
                break;
        }
        return null;
    }


    public static Transform SpawnPrefabCoin(this Component aComponent)
    {
        return GameInit.Instance.pool.Spawn("NewPrefabCoin");
    }

    public static void DaltelioDespawn(this Component aComponent)
    {
        GameInit.Instance.pool.Despawn(aComponent.transform);
    }
    // Enemy

    /// <summary>
    /// ui：普通病毒
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject Spawn普通病毒(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "Enemy/Enemy_普通病毒");
    }

    /// <summary>
    /// ui：发射病毒
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject Spawn发射病毒(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "Enemy/Enemy_发射病毒");
    }

    /// <summary>
    /// ui：爆炸病毒
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject Spawn爆炸病毒(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "Enemy/Enemy_爆炸病毒");
    }

    /// <summary>
    /// ui：防御病毒
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject Spawn防御病毒(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "Enemy/Enemy_防御病毒");
    }

    /// <summary>
    /// ui：减速病毒
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject Spawn减速病毒(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "Enemy/Enemy_减速病毒");
    }

    /// <summary>
    /// ui：快速病毒
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject Spawn快速病毒(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "Enemy/Enemy_快速病毒");
    }

    /// <summary>
    /// ui：膨胀病毒
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject Spawn膨胀病毒(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "Enemy/Enemy_膨胀病毒");
    }

    /// <summary>
    /// ui：碰撞病毒
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject Spawn碰撞病毒(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "Enemy/Enemy_碰撞病毒");
    }

    /// <summary>
    /// ui：追踪病毒
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject Spawn追踪病毒(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "Enemy/Enemy_追踪病毒");
    }

    /// <summary>
    /// ui：治愈病毒
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject Spawn治愈病毒(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "Enemy/Enemy_治愈病毒");
    }

    /// <summary>
    /// ui：再生病毒
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject Spawn再生病毒(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "Enemy/Enemy_再生病毒");
    }

    /// <summary>
    /// ui：三分病毒
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject Spawn三分病毒(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "Enemy/Enemy_三分病毒");
    }

    /// <summary>
    /// ui：吸附病毒
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject Spawn吸附病毒(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "Enemy/Enemy_吸附病毒");
    }



    // LvlUIPrefab
    /// <summary>
    /// ui：具体地点
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject SpawnLvlUIPrefabPoint(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "LvlUIPrefab/lvlUIprefabPoint");
    }

    /// <summary>
    /// ui：眼睛
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject SpawnLvlUIPrefabEye(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "LvlUIPrefab/lvlUIprefabEye");
    }

    // OtherEffect
    /// <summary>
    /// ui：Sub2Boom
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject SpawnSub2Boom(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "sub2boom");
    }
    /// <summary>
    /// ui：明皇星爆炸
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject SpawnMinghuangXingBoom(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "explosion_stylized_medium_darkFire");
    }

    /// <summary>
    /// ui：体力
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject SpawnEnergyPrefab(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "energyPrefab");
    }

    /// <summary>
    /// ui:副武器6效果
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject SpawnSlowDownLine(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "SlowDownLine");
    }

    /// <summary>
    /// ui:副武器7效果
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject SpawnCureLine(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "CureLine");
    }

    /// <summary>
    /// ui：副武器1
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject SpawnSubWeaponBullet1(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "SubWeaponBullet1");
    }


    /// <summary>
    /// ui：副武器2
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject SpawnSubWeaponBullet2(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "SubWeaponBullet2");
    }

    /// <summary>
    /// ui：副武器3
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject SpawnSubWeaponBullet3(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "SubWeaponBullet3");
    }

    /// <summary>
    /// ui：副武器4
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject SpawnSubWeaponBullet4(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "SubWeaponBullet4");
    }

    /// <summary>
    /// ui：副武器5
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject SpawnSubWeaponBullet5(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "SubWeaponBullet5");
    }

    /// <summary>
    /// ui：副武器6
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject SpawnSubWeaponBullet6(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "SubWeaponBullet6");
    }

    /// <summary>
    /// ui：副武器7
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject SpawnSubWeaponBullet7(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "SubWeaponBullet7");
    }

    /// <summary>
    /// ui：副武器8
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject SpawnSubWeaponBullet8(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "SubWeaponBullet8");
    }

    public static GameObject SpawnCell_LightBall(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "Cell_LightBall");
    }

    /// <summary>
    /// ui：buff_强化射速
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject Spawnbuff_强化射速(this Component aComponent)
    {
        GameObject obj = DDPool.SpawnGO(aComponent.gameObject.scene, "Buff/buff_强化射速");
        obj.GetComponent<GameBuff>().Init();
        return obj;
    }

    /// <summary>
    /// ui：buff_强化火力
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject Spawnbuff_强化火力(this Component aComponent)
    {
        GameObject obj = DDPool.SpawnGO(aComponent.gameObject.scene, "Buff/buff_强化火力");
        obj.GetComponent<GameBuff>().Init();
        return obj;
    }

    /// <summary>
    /// ui：buff_点石成金
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject Spawnbuff_点石成金(this Component aComponent)
    {
        GameObject obj = DDPool.SpawnGO(aComponent.gameObject.scene, "Buff/buff_点石成金");
        obj.GetComponent<GameBuff>().Init();
        return obj;
    }

    /// <summary>
    /// ui：buff_呼叫支援
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject Spawnbuff_呼叫支援(this Component aComponent)
    {
        GameObject obj = DDPool.SpawnGO(aComponent.gameObject.scene, "Buff/buff_呼叫支援");
        obj.GetComponent<GameBuff>().Init();
        return obj;
    }

    /// <summary>
    /// ui：buff_弱化病毒
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject Spawnbuff_弱化病毒(this Component aComponent)
    {
        GameObject obj = DDPool.SpawnGO(aComponent.gameObject.scene, "Buff/buff_弱化病毒");
        obj.GetComponent<GameBuff>().Init();
        return obj;
    }

    /// <summary>
    /// ui：buff_巨化病毒
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject Spawnbuff_巨化病毒(this Component aComponent)
    {
        GameObject obj = DDPool.SpawnGO(aComponent.gameObject.scene, "Buff/buff_巨化病毒");
        obj.GetComponent<GameBuff>().Init();
        return obj;
    }

    /// <summary>
    /// ui：buff_限制移动
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject Spawnbuff_限制移动(this Component aComponent)
    {
        GameObject obj = DDPool.SpawnGO(aComponent.gameObject.scene, "Buff/buff_限制移动");
        obj.GetComponent<GameBuff>().Init();
        return obj;
    }

    /// <summary>
    /// ui：buff_活化病毒
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject Spawnbuff_活化病毒(this Component aComponent)
    {
        GameObject obj = DDPool.SpawnGO(aComponent.gameObject.scene, "Buff/buff_活化病毒");
        obj.GetComponent<GameBuff>().Init();
        return obj;
    }

    /// <summary>
    /// ui：uibuff
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject SpawnUIbuff(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "uiBuff");
    }

    /// <summary>
    /// ui：帮助玩家
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject SpawnHelpPlayer(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "HelpPlayer");
    }


    // ------------------------------声音------------------------------

    /// <summary>
    /// ui：射击声音
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static AudioSource DaltelioSpawnShootMusic(this Component aComponent)
    {
        return DDPool.SpawnAS("Shoot");
    }

    /// <summary>
    /// ui：受伤声音
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static AudioSource DaltelioSpawnEnemyHurtMusic(this Component aComponent)
    {
        if (AudioMgr.Instance.canPlay病毒受伤music)
        {
            AudioMgr.Instance.canPlay病毒受伤music = false;
            if (!AudioMgr.Instance.startTimer病毒受伤声音)
            {
                AudioMgr.Instance.startTimer病毒受伤声音 = true;
            }
            DDLog.Log("播放病毒受伤的声音");
            return DDPool.SpawnAS("EnemyHurt");
        }
        return null;
    }

    /// <summary>
    /// ui：爆炸声音
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static AudioSource DaltelioSpawnEnemyBoomMusic(this Component aComponent)
    {
        return DDPool.SpawnAS("EnemyBoom");

    }




    /// <summary>
    /// ui：金币不足
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static AudioSource Music_金币不足(this Component aComponent)
    {
        return DDPool.SpawnAS("Error");
    }

    /// <summary>
    /// ui：体力
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static AudioSource Music_体力(this Component aComponent)
    {
        return DDPool.SpawnAS("energyMusic");
    }

    /// <summary>
    /// ui：金币
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static AudioSource Music_金币(this Component aComponent)
    {
        if (AudioMgr.Instance.canPlay金币music)
        {
            AudioMgr.Instance.canPlay金币music = false;
            if (!AudioMgr.Instance.startTimer金币声音)
            {
                AudioMgr.Instance.startTimer金币声音 = true;
            }
            return DDPool.SpawnAS("coin");
        }
        return null;
    }


    /// <summary>
    /// ui：胜利
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static AudioSource Music_胜利(this Component aComponent)
    {
        return DDPool.SpawnAS("Win");
    }


    /// <summary>
    /// ui：副武器1
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static AudioSource Music_副武器1(this Component aComponent)
    {
        return DDPool.SpawnAS("副武器1");
    }

    /// <summary>
    /// ui：副武器2
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static AudioSource Music_副武器2(this Component aComponent)
    {
        return DDPool.SpawnAS("副武器2");
    }

    /// <summary>
    /// ui：副武器3
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static AudioSource Music_副武器3(this Component aComponent)
    {
        return DDPool.SpawnAS("副武器3");
    }

    /// <summary>
    /// ui：副武器4
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static AudioSource Music_副武器4(this Component aComponent)
    {
        return DDPool.SpawnAS("副武器4");
    }

    /// <summary>
    /// ui：副武器5
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static AudioSource Music_副武器5(this Component aComponent)
    {
        return DDPool.SpawnAS("副武器5");
    }

    /// <summary>
    /// ui：副武器6
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static AudioSource Music_副武器6(this Component aComponent)
    {
        return DDPool.SpawnAS("副武器6");
    }

    /// <summary>
    /// ui：副武器7
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static AudioSource Music_副武器7(this Component aComponent)
    {
        return DDPool.SpawnAS("副武器7");
    }
    /// <summary>
    /// ui：副武器8
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static AudioSource Music_副武器8(this Component aComponent)
    {
        return DDPool.SpawnAS("副武器8");
    }

    /// <summary>
    /// ui：升级
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static AudioSource Music_升级(this Component aComponent)
    {
        return DDPool.SpawnAS("升级");
    }

    /// <summary>
    /// ui：吃到good buff
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static AudioSource Music_吃到GoodBuff(this Component aComponent)
    {
        return DDPool.SpawnAS("吃到Buff-good");
    }
    
    /// <summary>
    /// ui：吃到bad buff
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static AudioSource Music_吃到BadBuff(this Component aComponent)
    {
        return DDPool.SpawnAS("吃到buff-bad");
    }
    
    /// <summary>
    /// ui：复活倒计时
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static AudioSource Music_复活倒计时(this Component aComponent)
    {
        return DDPool.SpawnAS("复活倒计时");
    }
    
    /// <summary>
    /// ui：巨型提醒
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static AudioSource Music_巨型提醒(this Component aComponent)
    {
        return DDPool.SpawnAS("巨型提醒");
    }
    
    /// <summary>
    /// ui：幸运大奖
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static AudioSource Music_幸运大奖(this Component aComponent)
    {
        return DDPool.SpawnAS("幸运大奖");
    }

    /// <summary>
    /// ui：按钮
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static AudioSource Music_按钮(this Component aComponent)
    {
        return DDPool.SpawnAS("按钮");
    }

    /// <summary>
    /// ui：病毒爆炸1
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static AudioSource Music_病毒爆炸1(this Component aComponent)
    {
        return DDPool.SpawnAS("病毒爆炸1");
    }

    /// <summary>
    /// ui：病毒爆炸2
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static AudioSource Music_病毒爆炸2(this Component aComponent)
    {
        return DDPool.SpawnAS("病毒爆炸2");
    }

    /// <summary>
    /// ui：病毒爆炸3
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static AudioSource Music_病毒爆炸3(this Component aComponent)
    {
        return DDPool.SpawnAS("病毒爆炸3");
    }

    /// <summary>
    /// ui：飞机死亡
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static AudioSource Music_飞机炸(this Component aComponent)
    {
        return DDPool.SpawnAS("飞机炸");
    }


    // -------------------特效---------------------

    /// <summary>
    /// ui：ExampleBoom
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static ParticleSystem SpawnExampleBoom(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "ExampleBoom");
    }

    /// <summary>
    /// ui：飞机升级特效
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static ParticleSystem Spawn飞机升级特效(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "SpinPortalPink");
    }

    /// <summary>
    /// ui：金币升级特效
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static ParticleSystem Spawn金币升级特效(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "SpinPortalGold");
    }

    /// <summary>
    /// ui：副武器升级特效
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static ParticleSystem Spawn副武器升级特效(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "SpinPortalBlue");
    }

    /// <summary>
    /// ui：割草特效
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static ParticleSystem Spawn割草特效(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "割草效果");
    }

    /// <summary>
    /// ui：雷电炸开特效
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static ParticleSystem Spawn雷电炸开特效(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "ProtonExplosionBlue");
    }

    /// <summary>
    /// ui：飞机消耗能量特效
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static ParticleSystem Spawn飞机消耗能量特效(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Hit_01");
    }

    /// <summary>
    /// ui：飞机爆炸
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static ParticleSystem Spawn飞机爆炸(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "explosion_stylized_large_originalFire");
    }

    /// <summary>
    /// ui：副武器4效果
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static ParticleSystem SpawnPsSubBullet4(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "CFX4 Hit Pow");
    }

    /// <summary>
    /// ui：副武器2效果
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static ParticleSystem SpawnPsSubBullet2(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "CFX4 Hit Pow");
    }


    /// <summary>
    /// ui：击打病毒特效
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static ParticleSystem SpawnHit(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "M_3D_Hit_02");
    }

    /// <summary>
    /// ui：回血效果
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static ParticleSystem SpawnRecoveryEffect(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "RecoveryEffect");
    }


    /// <summary>
    /// ui：再生特效
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static ParticleSystem Spawn再生病毒特效(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "SelfCureEffect");
    }


    /// <summary>
    /// ui：ExampleSub7Boom
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject SpawnExampleSub7Boom(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "ExampleSub7Boom");
    }

    /// <summary>
    /// ui：飞机
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject SpawnSubWeapon6Plane(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "SubWeapon6Plane");
    }

    public static void Despawn(this Component aComponent)
    {
        DDPool.Despawn(aComponent.transform);
    }

    public static void Despawn(this GameObject aGameObject)
    {
        DDPool.Despawn(aGameObject.transform);
    }

    /// <summary>
    /// ui：小精灵
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static GameObject SpawnXJL小精灵(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "小精灵");
    }

    /// <summary>
    /// ui：ui界面点击声音
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static AudioSource SpawnCDDJSY菜单点击声音(this Component aComponent)
    {
        return DDPool.SpawnAS( "菜单点击声音");
    }

    /// <summary>
    /// ui：小菜单按钮点击特效
    /// </summary>
    /// <param name="aComponent"></param>
    /// <returns></returns>
    public static ParticleSystem SpawnCDLZ菜单粒子(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "菜单粒子");
    }
}
