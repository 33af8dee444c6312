/*
 * Builds each level's virus wave and feeds it into the scene over time. Func_生成关卡 sets HP bounds
 * and allowed types from the checkpoint level, creates enemies until a random target count is
 * reached, and splits the parents into three batches. It then adds every Hp to the level goal and
 * hides them all. After that, Update, once start is set, releases one hidden enemy about every
 * second through Func_取出病毒. The first batch goes out straight away, and each later batch waits
 * until GameInit's damage total passes 90% of the earlier batches' HP. EnemyChangeBig reads
 * m_maxEnemyHp and speedFactor from the shared Instance.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EnemyManger : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake, so other scripts should read it only after this object has woken.
    /// </summary>
    public static EnemyManger Instance;

    public bool start;


    public float timer;
    float rate = 0.5f;
    int maxNumber = 5;
    public int counter;

    public float speedFactor = 1f;
    public float factor_病毒弱化 = 1f;//病毒弱化
    public float factor_病毒活化 = 1f;//病毒活化

    public int target;
    public int maxEnemyHp;

    public int curTarget;
    public int curEnemyCount;

    /// <summary>
    /// Every enemy the level uses; the batch lists and the active-count checks all work over it.
    /// </summary>
    public List<Enemy> list = new List<Enemy>();
    /// <summary>
    /// Snapshot of list taken once the wave is built, before any enemy is released.
    /// </summary>
    public Enemy[] copyArr;
    void Awake()
    {
        Instance = this;

    }




    /// <summary>
    /// Running depth counter; nothing here resets it, so each call to SetPosBySizeBydepthByIndex
    /// pushes the next enemy further along negative z.
    /// </summary>
    int index;
    void Start()
    {

    }



    void Update()
    {
        // While stopped or paused the timer does not advance, so no enemy is released.
        if (!start || GameInit.Instance.curState == GameStates.Pause)
        {
            return;
        }

        if (list.Count == 0) { return; }//该关卡病毒刷新完毕

        // The first release comes after 0.5 s; after that each gap is a fresh random value between
        // 0.8 and 1.2 s.
        timer += Time.deltaTime;
        if (timer > rate)
        {
            timer = 0;
            rate = Random.Range(0.8f, 1.2f);
            counter++;

            Func_取出病毒();
        }
    }

    public Transform pool;
    /// <summary>
    /// Puts the manager at viewport (0.5, 1.05): centred horizontally and just above the top edge
    /// of the game camera.
    /// </summary>
    public void SetPosition()
    {
        SetPosition(transform, 0.5f, 1.05f);
    }

    void SetPosition(Transform _tran, float x, float y)
    {
        // The viewport z is a distance from the camera, so using the camera's absolute z lands on
        // the z = 0 plane for a camera that sits on the z axis and looks along it.
        Vector3 pos = GameInit.Instance.gameCamera.ViewportToWorldPoint(new Vector3(x, y, Mathf.Abs(GameInit.Instance.gameCamera.transform.position.z)));
        _tran.position = pos;
    }

    public void SetPosBySizeBydepthByIndex(Enemy enemy)
    {
        index++;
        // Example: the third call moves the enemy by -1.5 on z, so later enemies draw in front of
        // earlier ones.
        enemy.transform.position += new Vector3(0, 0, -0.5f) * index;
    }

    /// <summary>
    /// Maps each enemy type to its GamePool spawn call, takes the Enemy component and runs
    /// HandleDespawn on it before returning it.
    /// </summary>
    public Enemy Func_生成一个enemgy(EnemyType type)
    {
        Enemy enemy = null;
        switch (type)
        {
            case EnemyType.Type_AddSpeed快速病毒:
                enemy = GamePool.Spawn快速病毒(this).GetComponent<Enemy>();
                break;
            case EnemyType.Type_ChangeBig膨胀病毒:
                enemy = GamePool.Spawn膨胀病毒(this).GetComponent<Enemy>();
                break;
            case EnemyType.Type_Close防御病毒:
                enemy = GamePool.Spawn防御病毒(this).GetComponent<Enemy>();
                break;
            case EnemyType.Type_Collision碰撞病毒:
                enemy = GamePool.Spawn碰撞病毒(this).GetComponent<Enemy>();
                break;
            case EnemyType.Type_CreatChild发射病毒:
                enemy = GamePool.Spawn发射病毒(this).GetComponent<Enemy>();
                break;
            case EnemyType.Type_CureOther治愈病毒:
                enemy = GamePool.Spawn治愈病毒(this).GetComponent<Enemy>();
                break;
            case EnemyType.Type_DestoryBoom爆炸病毒:
                enemy = GamePool.Spawn爆炸病毒(this).GetComponent<Enemy>();
                break;
            case EnemyType.Type_Empty普通病毒:
                enemy = GamePool.Spawn普通病毒(this).GetComponent<Enemy>();
                break;
            case EnemyType.Type_Follow追踪病毒:
                enemy = GamePool.Spawn追踪病毒(this).GetComponent<Enemy>();
                break;
            case EnemyType.Type_SelfCure再生病毒:
                enemy = GamePool.Spawn再生病毒(this).GetComponent<Enemy>();
                break;
            case EnemyType.Type_SlowDown减速病毒:
                enemy = GamePool.Spawn减速病毒(this).GetComponent<Enemy>();
                break;
            case EnemyType.Type_Sucker吸附病毒:
                enemy = GamePool.Spawn吸附病毒(this).GetComponent<Enemy>();
                break;
            case EnemyType.Type_三分病毒:
                enemy = GamePool.Spawn三分病毒(this).GetComponent<Enemy>();
                break;
            default:
                break;
        }

        enemy.HandleDespawn();

        return enemy;

    }

    public void Func_生成关卡()
    {
        // Order matters: batching halves first-batch HP, and that must happen before the HP totals
        // are added to the level goal.
        Func_Test();
        Func_Enemy分批存放();
        Func_计算生命值隐藏病毒();

    }

    void Func_计算生命值隐藏病毒()
    {
        double hp = 0;
        for (int i = 0; i < list.Count; i++)
        {
            hp += list[i].Hp;
        }
        hp = System.Math.Floor(hp);

        // The count and snapshot are taken while every enemy is still hidden and waiting in its
        // batch.
        GameInit.Instance.allEnemyCount = list.Count;
        copyArr = list.ToArray();

        for (int i = 0; i < list.Count; i++)
        {
            GameInit.Instance.m_关卡目标 += (list[i].Hp);
        }

        for (int i = 0; i < list.Count; i++)
        {
            // Enemies are hidden here and only become visible when Func_取出病毒 releases them.
            list[i].gameObject.SetActive(false);
        }



    }

    /// <summary>
    /// 找到场景激活的病毒
    /// </summary>
    /// <returns></returns>
    int Func_找到场景激活的病毒()
    {
        // Counts list entries whose own active flag is set, which includes released enemies and
        // anything else in list that is active.
        int number = 0;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].gameObject.activeSelf)
            {
                number++;
            }
        }
        return number;
    }
    void Func_取出病毒()
    {
        // On levels divisible by 5 up to 40 enemies may be active at once; on other levels the cap
        // is 20.
        if (GamePref.sInstance.CheckpointLevel % 5 == 0)//boss关
        {
            if (Func_找到场景激活的病毒() >= 20 * 2)
            {
                return;
            }
        }
        else
        {
            if (Func_找到场景激活的病毒() >= 20)
            {
                return;
            }
        }

        // Each tick releases at most one enemy, from the head of the first non-empty batch whose
        // condition holds.
        if (m_firstList.Count > 0)
        {
            var pos = m_firstList[0].SetPositonUpBorder();
            m_firstList[0].SetPosition(pos);
            m_firstList[0].gameObject.SetActive(true);
            m_firstList[0].ControlMove(true);
            m_firstList.RemoveAt(0);
        }
        else if (GameInit.Instance.M_造成伤害 > firstHp * 0.9f && m_firstList.Count == 0 && m_secondList.Count > 0)
        {
            var pos = m_secondList[0].SetPositonUpBorder();
            m_secondList[0].SetPosition(pos);
            m_secondList[0].gameObject.SetActive(true);
            m_secondList[0].ControlMove(true);
            m_secondList.RemoveAt(0);
        }
        else if (GameInit.Instance.M_造成伤害 >= (firstHp + secondHp) * 0.9 && m_secondList.Count == 0 && m_thirdList.Count > 0)
        {
            if (Func_找到场景激活的病毒() > 2) { return; }
            // uiTip makes the warning, background change and sound play only once per wave, on the
            // first third-batch release.
            if (uiTip == false)
            {
                uiTip = true;
                if (m_bigEnemyType == EnemyType.Type_Empty普通病毒)
                {
                    DD.DDLog.Log("出现大量病毒___________________");
                    UIManager.Instance.alotEnemyImage.Play();
                }
                else
                {
                    DD.DDLog.Log("出现巨型病毒___________________");
                    UIManager.Instance.bigEnemyImage.Play();
                    DALTELIOGameBG.Instance.Func_更换背景();
                    GameInit.Instance.Func_切换背景声音();
                    GamePool.Music_巨型提醒(this);
                }
            }


            var pos = m_thirdList[0].SetPositonUpBorder();
            m_thirdList[0].SetPosition(pos);
            m_thirdList[0].gameObject.SetActive(true);
            m_thirdList[0].ControlMove(true);
            m_thirdList.RemoveAt(0);


        }


    }

    /// <summary>
    /// 最大关最小关病毒血量
    /// </summary>
    public double m_maxEnemyHp;
    public double m_minEnemyHp;
    public double m_bigEnemyHp;
    public EnemyType m_bigEnemyType = EnemyType.Type_Empty普通病毒;
    public int typeCount;
    public int firstCount;
    public int secondCount;
    public int thirdCount;

    /// <summary>
    /// Order in which virus types come in: m_SeqIndex picks from it by level, and type lists fill
    /// backwards from that point.
    /// </summary>
    List<EnemyType> enemySeq = new List<EnemyType>()
    {
        EnemyType.Type_AddSpeed快速病毒,
        EnemyType.Type_CureOther治愈病毒,
        EnemyType.Type_Collision碰撞病毒,
        EnemyType.Type_SlowDown减速病毒,
        EnemyType.Type_SelfCure再生病毒,
        EnemyType.Type_DestoryBoom爆炸病毒,
        EnemyType.Type_Sucker吸附病毒,
        EnemyType.Type_Follow追踪病毒,
        EnemyType.Type_ChangeBig膨胀病毒,
        EnemyType.Type_CreatChild发射病毒,
        EnemyType.Type_Close防御病毒,
        EnemyType.Type_三分病毒,
    };

    /// <summary>
    /// Index into enemySeq for the current level; Func_根据关卡等级设置数据 sets it.
    /// </summary>
    public int m_SeqIndex = -1;


    public List<EnemyType> m_typeList = new List<EnemyType>();
    /// <summary>
    /// Release batches; Func_取出病毒 empties them in order from the front.
    /// </summary>
    public List<Enemy> m_firstList = new List<Enemy>();
    public List<Enemy> m_secondList = new List<Enemy>();
    public List<Enemy> m_thirdList = new List<Enemy>();


    /// <summary>
    /// Sum of constHP over every list entry that shares a seq with a first-batch or second-batch
    /// enemy; these sums gate the next batch.
    /// </summary>
    public double firstHp;
    public double secondHp;


    /// <summary>
    /// Set once the third-batch warning has been shown.
    /// </summary>
    bool uiTip;

    /// <summary>
    /// Takes the level's total HP target and sets the HP range for normal enemies and the HP of a
    /// giant (20% of the total). Example: a total of 1000 at level 7 gives min 50, max 80 and giant
    /// 200.
    /// </summary>
    private void Func_根据关卡目标设置数据()
    {
        allEnemyHP = GameUpdateCenter.GetCheckPoint关卡目标();
        m_bigEnemyHp = allEnemyHP * 0.2f;
        int level = GamePref.sInstance.CheckpointLevel;
        if (level <= 75)
        {
            if (level <= 10)
            {
                // Levels 2, 5 and 10 use a smaller range (2%–6%) than the other early levels
                // (5%–8%).
                if (level % 5 == 0 || level == 2)//第一次以及boss关
                {
                    m_minEnemyHp = allEnemyHP * 0.02f;
                    m_maxEnemyHp = allEnemyHP * 0.06f;
                }
                else
                {
                    m_minEnemyHp = allEnemyHP * 0.05f;
                    m_maxEnemyHp = allEnemyHP * 0.08f;
                }
            }
            else if (level <= 30)
            {
                if (level % 5 == 0)//boss关
                {
                    m_minEnemyHp = allEnemyHP * 0.01;
                    m_maxEnemyHp = allEnemyHP * 0.04f;
                }
                else
                {
                    m_minEnemyHp = allEnemyHP * 0.02f;
                    m_maxEnemyHp = allEnemyHP * 0.05f;
                }
            }
            else if (level <= 75)
            {
                if (level % 5 == 0)//boss关
                {
                    m_minEnemyHp = allEnemyHP * 0.01;
                    m_maxEnemyHp = allEnemyHP * 0.04f;
                }
                else
                {
                    m_minEnemyHp = allEnemyHP * 0.02f;
                    m_maxEnemyHp = allEnemyHP * 0.05f;
                }
            }


        }
        else
        {
            // Above 75 the level wraps to 0–74, so a multiple of 75 becomes 0 and takes the boss
            // range. Early wrapped levels use the 1%–4% and 2%–5% ranges, not the larger
            // early-game ones.
            level = level % 75;
            if (level <= 10)
            {
                if (level % 5 == 0)//boss关
                {
                    m_minEnemyHp = allEnemyHP * 0.01f;
                    m_maxEnemyHp = allEnemyHP * 0.04f;
                }
                else
                {
                    m_minEnemyHp = allEnemyHP * 0.02f;
                    m_maxEnemyHp = allEnemyHP * 0.05f;
                }
            }
            else if (level <= 30)
            {
                if (level % 5 == 0)//boss关
                {
                    m_minEnemyHp = allEnemyHP * 0.01f;
                    m_maxEnemyHp = allEnemyHP * 0.04f;
                }
                else
                {
                    m_minEnemyHp = allEnemyHP * 0.02f;
                    m_maxEnemyHp = allEnemyHP * 0.05f;
                }
            }
            else if (level <= 75)
            {
                if (level % 5 == 0)//boss关
                {
                    m_minEnemyHp = allEnemyHP * 0.01f;
                    m_maxEnemyHp = allEnemyHP * 0.04f;
                }
                else
                {
                    m_minEnemyHp = allEnemyHP * 0.02f;
                    m_maxEnemyHp = allEnemyHP * 0.05f;
                }
            }
        }

        // Rounded up and then floored at 1, so a tiny total never gives an enemy zero HP.
        m_minEnemyHp = System.Math.Ceiling(m_minEnemyHp);
        m_maxEnemyHp = System.Math.Ceiling(m_maxEnemyHp);
        m_bigEnemyHp = System.Math.Ceiling(m_bigEnemyHp);


        if (m_minEnemyHp <= 0)
        {
            m_minEnemyHp = 1;
        }
        if (m_maxEnemyHp <= 0)
        {
            m_maxEnemyHp = 1;
        }

        if (m_bigEnemyHp <= 0)
        {
            m_bigEnemyHp = 1;
        }
    }

    /// <summary>
    /// Fills m_typeList with the normal type plus up to typeCount - 1 types, walking back through
    /// enemySeq from m_SeqIndex. Example: at level 12, typeCount is 4 and m_SeqIndex is 2, which
    /// gives normal, collision, cure and speed.
    /// </summary>
    private void Func_根据关卡等级设置数据()
    {
        m_typeList.Add(EnemyType.Type_Empty普通病毒);
        if (GamePref.sInstance.CheckpointLevel <= 1)
        {
            typeCount = 1;

        }
        else if (GamePref.sInstance.CheckpointLevel <= 5)
        {
            typeCount = 2;
        }
        else if (GamePref.sInstance.CheckpointLevel <= 10)
        {
            typeCount = 3;
        }
        else if (GamePref.sInstance.CheckpointLevel <= 55)
        {
            typeCount = 4;
        }
        else if (GamePref.sInstance.CheckpointLevel <= 110)
        {
            typeCount = 5;
        }
        else
        {
            typeCount = 6;
        }

        if (GamePref.sInstance.CheckpointLevel <= 55)
        {
            if (GamePref.sInstance.CheckpointLevel == 2)
            {
                m_SeqIndex = 0;
            }
            else
            {
                // Integer division moves one step along enemySeq every 5 levels. Level 55 gives
                // 11, the last entry.
                m_SeqIndex = GamePref.sInstance.CheckpointLevel / 5;
            }
        }
        else
        {
            // Past 55 the index cycles. Example: level 60 gives (60 % 55) / 5 = 1.
            m_SeqIndex = GamePref.sInstance.CheckpointLevel % 55;
            m_SeqIndex = m_SeqIndex / 5;
        }

        if (GamePref.sInstance.CheckpointLevel > 1)
        {
            if (GamePref.sInstance.CheckpointLevel == 2)
            {
                m_bigEnemyType = enemySeq[m_SeqIndex];
            }
            else if (GamePref.sInstance.CheckpointLevel % 5 == 0)
            {
                m_bigEnemyType = enemySeq[m_SeqIndex];

            }
        }




        if (m_SeqIndex != -1)
        {
            for (int i = m_SeqIndex; i >= 0; i--)
            {
                if (m_typeList.Count < typeCount)
                {
                    m_typeList.Add(enemySeq[i]);
                }
            }


            if (m_typeList.Count < typeCount)
            {
                // Any shortfall is filled from the end of enemySeq. Example: at level 60, normal,
                // cure and speed are 3 of 5, so 三分 and 防御 are added.
                int missingCount = typeCount - m_typeList.Count;
                for (int i = 0; i < missingCount; i++)
                {
                    if (m_typeList.Count < typeCount)
                    {
                        m_typeList.Add(enemySeq[enemySeq.Count - 1 - i]);
                    }

                }
            }
            DD.DDLog.Log(m_typeList.Count, typeCount);
        }
        if (GamePref.sInstance.CheckpointLevel == 2 || GamePref.sInstance.CheckpointLevel % 5 == 0)
        {
            // On level 2 and levels divisible by 5, the newest type is dropped from the random
            // pool. Example: level 5 keeps only normal, while cure becomes the giant type.
            if (m_typeList.Count >= 2)
            {
                m_typeList.RemoveAt(m_typeList.Count - 1);
            }
        }
    }

    private int Func_要求的个数()
    {
        //至少60个
        //随着关卡增多，病毒个数应逐渐增多，但达到一定值后，会有个数波动
        int level = GamePref.sInstance.CheckpointLevel;
        int number = 0;
        // Seeded from the current second, so two calls in the same second draw the same numbers.
        UnityEngine.Random.InitState(System.DateTime.Now.Second);
        if (level <= 75)
        {
            if (level <= 10)
            {
                // Unity's int Random.Range excludes its maximum, so this gives 60–79.
                number = Random.Range(60, 80);
            }
            else if (level <= 30)
            {
                number = Random.Range(80, 120);
            }
            else if (level <= 75)
            {
                number = Random.Range(100, 160);
            }




            if (level % 5 == 0)//boss关
            {
                if (level <= 10)
                {
                    // Boss levels add half of a second roll. Example: at level 20, a base of 100
                    // plus (int)(95 × 0.5) gives 147.
                    number += (int)(Random.Range(60, 80) * 0.5f);
                }
                else if (level <= 30)
                {
                    number += (int)(Random.Range(80, 120) * 0.5f);
                }
                else if (level <= 75)
                {
                    number += (int)(Random.Range(100, 160) * 0.5f);
                }
            }
        }
        else
        {
            // Wrapped levels reuse the bands with a fixed +20/+40/+60, so late levels field more
            // enemies.
            level = level % 75;
            if (level <= 10)
            {
                number = Random.Range(60, 80) + 20;
            }
            else if (level <= 30)
            {
                number = Random.Range(80, 120) + 40;
            }
            else if (level <= 75)
            {
                number = Random.Range(100, 160) + 60;
            }




            if (level % 5 == 0)//boss关
            {
                if (level <= 10)
                {
                    number += (int)(Random.Range(60, 80) * 0.5f) + 20;
                }
                else if (level <= 30)
                {
                    number += (int)(Random.Range(80, 120) * 0.5f) + 40;
                }
                else if (level <= 75)
                {
                    number += (int)(Random.Range(100, 160) * 0.5f) + 60;
                }
            }
        }







        return number;
    }


    /// <summary>
    /// Sets HP ranges and types, places the level's special enemies first, then adds random ones.
    /// </summary>
    public void Func_Test()
    {
        Func_根据关卡目标设置数据();
        Func_根据关卡等级设置数据();

        var number = Func_要求的个数();
        if (GamePref.sInstance.CheckpointLevel == 2)
        {
            // Level 2's giant gets 80% of the normal maximum HP, not the 20%-of-total giant HP.
            Func_制作巨型Enemy(m_bigEnemyType, m_maxEnemyHp * 0.8f);
        }
        else if (GamePref.sInstance.CheckpointLevel % 5 == 0)
        {
            Func_制作巨型Enemy(m_bigEnemyType, m_bigEnemyHp);

            int tempIndex = 0;
            // Boss levels also add one enemy of the previous type in enemySeq, wrapping to the
            // last entry when the index is 0.
            if (m_SeqIndex == 0)
            {
                tempIndex = enemySeq.Count - 1;
            }
            else
            {
                tempIndex = m_SeqIndex - 1;
            }

            EnemyType enemyType = enemySeq[tempIndex];
            Func_制作Enemy(enemyType);
        }
        else if (GamePref.sInstance.CheckpointLevel > 2)
        {
            EnemyType enemyType = enemySeq[m_SeqIndex];
            Func_制作Enemy(enemyType);
        }

        // Always makes at least one random enemy. The loop ends only when list.Count reaches
        // number, so it depends on enemies being added to list as they are made.
        while (true)
        {
            Func_制作Enemy();
            if (list.Count >= number)
            {
                break;
            }
        }
    }


    public int seq;
    /// <summary>
    /// Picks a random HP in [m_minEnemyHp, m_maxEnemyHp], rounded up, and a random type from
    /// m_typeList. Example: min 50, max 80 and value 0.4 give 62.
    /// </summary>
    public void Func_制作Enemy()
    {
        seq++;


        // Reseeding with seq stops calls made in the same second from producing identical enemies.
        UnityEngine.Random.InitState(seq * 1000 + System.DateTime.Now.Second);
        float value = UnityEngine.Random.value;




        double randomHp = value * (m_maxEnemyHp - m_minEnemyHp) + m_minEnemyHp;
        randomHp = System.Math.Ceiling(randomHp);
        // allEnemyHP keeps the remainder of the level's HP budget after each enemy.
        allEnemyHP -= randomHp;

        EnemyType randomEnemy = m_typeList[UnityEngine.Random.Range(0, m_typeList.Count)];

        Enemy tempEnemy = EnemyManger.Instance.Func_生成一个enemgy(randomEnemy);
        tempEnemy.SetRandomSize_非巨型();
        tempEnemy.SetRadius();
        tempEnemy.SetHP(randomHp);
        tempEnemy.SetColor();
        tempEnemy.SetCurDirAndSpeed();
        tempEnemy.PlayAnimation();
        // seq tags the parent; Division runs after it, and later HP totals gather entries by this
        // tag.
        tempEnemy.seq = seq;
        tempEnemy.Division();

        tempEnemy.isParent = true;
    }

    public void Func_制作巨型Enemy(EnemyType type, double hp)
    {
        seq++;
        hp = System.Math.Ceiling(hp);
        allEnemyHP -= hp;

        Enemy tempEnemy = EnemyManger.Instance.Func_生成一个enemgy(type);
        tempEnemy.SetRandomSize_巨型();
        tempEnemy.SetRadius();
        tempEnemy.SetHP(hp);
        tempEnemy.SetColor();
        tempEnemy.SetCurDirAndSpeed();
        tempEnemy.PlayAnimation();
        tempEnemy.seq = seq;
        tempEnemy.Division();

        tempEnemy.isParent = true;
        // isBig makes Func_Enemy分批存放 put this enemy straight into the third batch.
        tempEnemy.isBig = true;

    }

    public void Func_制作Enemy(EnemyType type)
    {
        seq++;
        // Seeded from the list size and the current second, separately from Unity's Random.
        System.Random random = new System.Random(Instance.list.Count + System.DateTime.Now.Second);
        double randomHp = random.NextDouble() * (m_maxEnemyHp - m_minEnemyHp) + m_minEnemyHp;
        randomHp = System.Math.Ceiling(randomHp);
        allEnemyHP -= randomHp;

        Enemy tempEnemy = EnemyManger.Instance.Func_生成一个enemgy(type);
        tempEnemy.SetRandomSize_非巨型();
        tempEnemy.SetRadius();
        tempEnemy.SetHP(randomHp);
        tempEnemy.SetColor();
        tempEnemy.SetCurDirAndSpeed();
        tempEnemy.PlayAnimation();
        tempEnemy.seq = seq;
        tempEnemy.Division();
        tempEnemy.isParent = true;

    }



    /// <summary>
    /// Sends giants, and on boss levels and level 2 parents of the giant's type, to the third
    /// batch. The rest of the parents are split roughly 20/50/30. Example: 7 parents give 1, 3 and
    /// 2 (6 total), and the leftover 1 goes to the second batch, making it 4.
    /// </summary>
    void Func_Enemy分批存放()
    {
        int alltempEnemy = 0;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].isParent)
            {
                alltempEnemy++;
            }
        }
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].isBig)//boss都是巨型病毒
            {
                list[i].isPick = true;
                m_thirdList.Add(list[i]);
                alltempEnemy--;
            }
        }

        if (GamePref.sInstance.CheckpointLevel % 5 == 0 || GamePref.sInstance.CheckpointLevel == 2)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].type == m_bigEnemyType && list[i].isParent && !m_thirdList.Contains(list[i]))
                {
                    list[i].isPick = true;
                    m_thirdList.Add(list[i]);
                    alltempEnemy--;
                }
            }

        }

        // These locals are separate from the fields of the same names; each is raised to at least
        // 1.
        int firstCount = (int)(alltempEnemy * 0.2f);
        if (firstCount == 0) { firstCount = 1; }
        int secondCount = (int)(alltempEnemy * 0.5f);
        if (secondCount == 0) { secondCount = 1; }
        int thirdCount = (int)(alltempEnemy * 0.3f);
        if (thirdCount == 0) { thirdCount = 1; }

        int tempCount = alltempEnemy - (firstCount + secondCount + thirdCount);
        secondCount += tempCount;

        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].isParent && !list[i].isPick && firstCount > 0)
            {
                list[i].isPick = true;
                // First-batch enemies start at half HP and half constHP, so the opening wave dies
                // faster.
                if (list[i].constHP > 1)
                {
                    list[i].Hp = list[i].Hp * 0.5f;
                    list[i].constHP = list[i].constHP * 0.5f;
                }
                m_firstList.Add(list[i]);
                firstCount--;
            }
        }

        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].isParent && !list[i].isPick && secondCount > 0)
            {
                list[i].isPick = true;
                m_secondList.Add(list[i]);
                secondCount--;
            }
        }

        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].isParent && !list[i].isPick && thirdCount > 0)
            {
                list[i].isPick = true;
                m_thirdList.Add(list[i]);
                thirdCount--;
            }
        }

        for (int i = 0; i < m_firstList.Count; i++)
        {
            var seq = m_firstList[i].seq;
            for (int j = 0; j < list.Count; j++)
            {
                // Matches every list entry with the same seq, so anything sharing a parent's seq
                // adds to the batch total.
                if (list[j].seq == seq)
                {
                    firstHp += list[j].constHP;
                }
            }
        }
        for (int i = 0; i < m_secondList.Count; i++)
        {
            var seq = m_secondList[i].seq;
            for (int j = 0; j < list.Count; j++)
            {
                if (list[j].seq == seq)
                {
                    secondHp += list[j].constHP;
                }
            }
        }
    }




    public double allEnemyHP;
    /// <summary>
    /// Writes list size and damage dealt to the debug texts; the difficulty text is a fixed 0.5.
    /// </summary>
    void Func_更新TestUI()
    {
        text_剩余病毒个数.text = string.Format("剩余病毒个数：{0}", list.Count);
        text_造成伤害.text = string.Format("造成伤害：{0}", GameInit.Instance.M_造成伤害);
        text_惩罚系数.text = string.Format("难度系数：{0}", 0.5f);

    }

    public Text text_病毒个数;
    public Text text_关卡目标;
    public Text text_惩罚系数;
    public Text text_剩余病毒个数;
    public Text text_造成伤害;

}
