/*
 * Holds the player's shot-speed data behind a singleton whose Init sets the level to 100.
 * ShootSpeedStruct derives all its other fields from a level between 1 and 356 in a single call.
 * The three classes after it only declare level, value and gold fields.
 */
using DD;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// 这个脚本用来设置玩家的数据
/// 设计：射击速度
/// </summary>
public class UserDate : MonoBehaviour
{
    #region 定义和引用

    public static UserDate Instance;

    #endregion

    #region 属性

    [Header("射速结构")] public ShootSpeedStruct shootSpeedStruct;

    #endregion

    #region 方法

    void Awake()
    {
        Instance = this;
    }

    // Start is called before the first frame update
    void Start()
    {
    }

    /// <summary>
    /// At level 100 the struct ends with value 109, 10 bullets, frame count 2, bullet speed 30 and
    /// next gold 100.
    /// </summary>
    public void Init()
    {
        shootSpeedStruct.SetShootSpeedLevel(100);
    }

    #endregion
}

#region 结构或类

[System.Serializable]
public struct ShootSpeedStruct
{
    private const int maxlevel = 356;
    private const int minLevel = 1;

    private const int maxValue = 365;
    private const int minValue = 10;

    private const int maxBulletCount = 13;

    public int curLevel;
    public int curValue;
    public int curBulletCount;
    public double nextGold;
    public int frameCount;
    public float bulletSpeed;

    /// <summary>
    /// An out-of-range level only logs and leaves every field as it was; an in-range level is
    /// stored, and each derived field is recomputed from it.
    /// </summary>
    public void SetShootSpeedLevel(int level)
    {
        if (level >= minLevel && level <= maxlevel)
        {
            curLevel = level;
            SaveCurLevel();
            SetCurValue();
            SetCurBulletCountByCurLevel();
            SetFrameCount();
            SetBulletSpeed();
            SetNextGold();
        }
        else
        {
            DDLog.Log("超出射速等级范围");
        }
    }

    private void SaveCurLevel()
    {
    }

    private void SetCurValue()
    {
        // Maps level 1 to 10 and level 356 to 365, matching minValue and maxValue.
        curValue = curLevel + 9;
    }

    private void SetCurBulletCountByCurLevel()
    {
        // One bullet per ten levels, truncated, then clamped to 1..13: level 5 gives 0, which
        // becomes 1; level 100 gives 10; level 200 gives 20, which becomes 13. The local shadows
        // the field, so the field is written once at the end.
        int curBulletCount = (int)(curLevel * 0.1f);

        if (curBulletCount > maxBulletCount)
            curBulletCount = maxBulletCount;
        if (curBulletCount <= 1)
            curBulletCount = 1;
        this.curBulletCount = curBulletCount;
    }

    private void SetFrameCount()
    {
        frameCount = 2;
    }

    private void SetBulletSpeed()
    {
        bulletSpeed = 30;
    }

    private void SetNextGold()
    {
        nextGold = 100;
    }
}

[System.Serializable]
public class FireStruct
{
    private const int maxlevel = 999;
    private const int minLevel = 1;

    private const double maxValue = 365;
    private const double minValue = 10;

    public int curLevel;
    public int curValue;
    public double nextGold;

    public void SetFireLevel(int level)
    {
    }
}

[System.Serializable]
public class GoldValueStruct
{
    private const int maxlevel = 999;
    private const int minLevel = 1;

    private const double maxValue = 5900;
    private const double minValue = 10;

    public int curLevel;
    public int curValue;
    public double nextGold;
}

[System.Serializable]
public class DailyIncomeStruct
{
    private const int maxlevel = 999;
    private const int minLevel = 1;

    private const double maxValue = 11988;
    private const double minValue = 10;

    public int curLevel;
    public int curValue;
    public double nextGold;
}

#endregion
