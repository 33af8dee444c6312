/*
 * Keeps player progress and settings in Unity PlayerPrefs, reached through one lazily created
 * GamePref instance. Each persistent property pairs a private static default with a getter and a
 * setter. Both take the PlayerPrefs key from the property's own name: the getter returns the
 * stored value, or the default when the key is absent, and the setter writes through a typed Set
 * helper. Every write ends in Save, which in play mode batches disk flushes through one named
 * DDDelay call and otherwise flushes at once. Some setters clamp the value or raise a DDEvent
 * after writing. The public static fields at the top are plain in-memory flags and are never
 * stored.
 */
using System.Reflection;
using UnityEngine;
using DD;


/// <summary>
/// The constructor is private, so sInstance is the only way to get an object. All persistent state
/// lives in PlayerPrefs rather than in instance fields, so every read and write goes through the
/// shared key store, and the static defaults are only fallbacks.
/// </summary>
public class GamePref
{
    /// <summary>
    /// These public static fields are held only in memory. This class never writes them to
    /// PlayerPrefs, so each launch starts from the initializers shown, and any code can change them
    /// directly without a save or an event.
    /// </summary>
    public static bool everyTimeFirstOpen = true;
	public static float maxLvlFactor = 0.2f;
	public static float bulletDepth = -800;
    public static bool Cn=true;
    public static bool _计算能量倒计时;
    public static bool randomFailsText;
    public static bool wudi;
    public static bool isGuide;
    public static bool isGreenBox;
    public static bool clickTuXing;
    public static bool locked = true;
	public static int JectBox10=-1;

	/// <summary>
	/// Because this is static readonly rather than const, callers read false at run time instead of
	/// having it copied into their compiled code.
	/// </summary>
	public static readonly bool USE_BOTTOM_BANNER = false;

	/// <summary>
	/// As a const, 200 is baked into every caller at compile time. It is a separate number from the
	/// MaxLevel default of 100, and nothing in this class keeps the two in step.
	/// </summary>
	public const int fianlLvl = 200;

    /// <summary>
    /// BgMusicIndex returns this default only while no "BgMusicIndex" key exists. The setter never
    /// updates this field, so it stays 1 for the whole run.
    /// </summary>
    private static int _bgMusicIndex = 1;
    public int BgMusicIndex
    {
        get
        {
            // The running method is the accessor, named "get_BgMusicIndex" here, so dropping its
            // first four characters gives "BgMusicIndex" as the key. Every property below uses the
            // same trick. Renaming a property therefore moves it to a new key and leaves the old
            // saved value unread.
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetIntDefault(key, _bgMusicIndex);
        }
        set
        {
            // Inside the setter the method is "set_BgMusicIndex", and "set_" is also four
            // characters long. Reads and writes therefore land on the same key.
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetInt(key, value);
        }
    }


    #region 第一次进
    /// <summary>
    /// A fresh install reads true because the key is missing. Once anything sets firstOpen, the
    /// stored value wins and this default is no longer consulted.
    /// </summary>
    private static bool _firstOpen = true;

	/// <summary>
	/// The completion flags here and below have no value other than false, so each one reads false
	/// until its property is written.
	/// </summary>
	private static bool _finishStartAnimation = false;
	private static bool _finishStartGameGuide = false;
	private static bool _finishUpdateFireGuide = false;
	private static bool _finishEjectGreenBox = false;
	private static bool _finishSubWeaponGuide = false;
	private static bool _finishMaxLvlSubWeapon = false;



	
    /// <summary>
    /// Goes through the bool helpers, so a stored false is the integer -1 and only a stored 1 reads
    /// back as true.
    /// </summary>
    public bool firstOpen
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetBoolDefault(key, _firstOpen);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetBool(key, value);
        }
    }

	/// <summary>
	/// This flag and the four after it share one shape: the key comes from the accessor name, the
	/// default from the matching static field, and the value is stored as 1 or -1.
	/// </summary>
	public bool finishStartAnimation
	{
		get
		{
			var key = MethodBase.GetCurrentMethod().Name.Substring(4);
			return GetBoolDefault(key, _finishStartAnimation);
		}
		set
		{
			var key = MethodBase.GetCurrentMethod().Name.Substring(4);
			SetBool(key, value);
		}
	}

	public bool finishStartGameGuide
	{
		get
		{
			var key = MethodBase.GetCurrentMethod().Name.Substring(4);
			return GetBoolDefault(key, _finishStartGameGuide);
		}
		set
		{
			var key = MethodBase.GetCurrentMethod().Name.Substring(4);
			SetBool(key, value);
		}
	}

	public bool finishUpdateFireGuide
	{
		get
		{
			var key = MethodBase.GetCurrentMethod().Name.Substring(4);
			return GetBoolDefault(key, _finishUpdateFireGuide);
		}
		set
		{
			var key = MethodBase.GetCurrentMethod().Name.Substring(4);
			SetBool(key, value);
		}
	}

	public bool finishEjectGreenBox
	{
		get
		{
			var key = MethodBase.GetCurrentMethod().Name.Substring(4);
			return GetBoolDefault(key, _finishEjectGreenBox);
		}
		set
		{
			var key = MethodBase.GetCurrentMethod().Name.Substring(4);
			SetBool(key, value);
		}
	}

	public bool finishSubWeaponGuide
	{
		get
		{
			var key = MethodBase.GetCurrentMethod().Name.Substring(4);
			return GetBoolDefault(key, _finishSubWeaponGuide);
		}
		set
		{
			var key = MethodBase.GetCurrentMethod().Name.Substring(4);
			SetBool(key, value);
		}
	}

	public bool finishMaxLvlSubWeapon
	{
		get
		{
			var key = MethodBase.GetCurrentMethod().Name.Substring(4);
			return GetBoolDefault(key, _finishMaxLvlSubWeapon);
		}
		set
		{
			var key = MethodBase.GetCurrentMethod().Name.Substring(4);
			SetBool(key, value);
		}
	}
    #endregion


    /// <summary>
    /// BgIndex returns -1 until a value is stored. Nothing in this class checks that a stored index
    /// falls in any range.
    /// </summary>
    private static int _bgIndex = -1;


    public int BgIndex
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetIntDefault(key, _bgIndex);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetInt(key, value);
        }
    }



    /// <summary>
    /// Flushes every pending PlayerPrefs change to disk at once. Save schedules this same method
    /// through DDDelay, so a direct call also writes out changes that are still waiting for that
    /// delayed call.
    /// </summary>
    public void SaveImmediately()
    {
        PlayerPrefs.Save();
    }
    /// <summary>
    /// This field is left null, so RecordDate returns null until a string has been stored. Code
    /// that parses it must handle that first-run case.
    /// </summary>
    private static string _recordDate;
    public string RecordDate
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetStringDefault(key, _recordDate);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetString(key, value);
        }

    }
    /// <summary>
    /// Also null by default. It is kept under its own key, "RecordDate_energy", separate from
    /// RecordDate, so the two records never overwrite each other.
    /// </summary>
    private static string _recordDate_energy;
    public string RecordDate_energy
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetStringDefault(key, _recordDate_energy);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetString(key, value);
        }

	}
	//-----------------------------------------------------------
    private static string _m副武器1强度上一级的升级费用 = "0";
    /// <summary>
    /// The upgrade costs and values in this block are stored as strings that default to "0", so
    /// callers must parse and format them for any arithmetic. There are eight 强度 costs, eight 火力
    /// costs and eight 火力 values, one per sub-weapon number. Each uses its property name as the
    /// key.
    /// </summary>
    public string m副武器1强度上一级的升级费用
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetStringDefault(key, _m副武器1强度上一级的升级费用);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetString(key, value);
        }
    }
    private static string _m副武器2强度上一级的升级费用 = "0";
    public string m副武器2强度上一级的升级费用
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetStringDefault(key, _m副武器2强度上一级的升级费用);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetString(key, value);
        }
    }
    private static string _m副武器3强度上一级的升级费用 = "0";
    public string m副武器3强度上一级的升级费用
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetStringDefault(key, _m副武器3强度上一级的升级费用);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetString(key, value);
        }
    }
    private static string _m副武器4强度上一级的升级费用 = "0";
    public string m副武器4强度上一级的升级费用
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetStringDefault(key, _m副武器4强度上一级的升级费用);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetString(key, value);
        }
    }
    private static string _m副武器5强度上一级的升级费用 = "0";
    public string m副武器5强度上一级的升级费用
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetStringDefault(key, _m副武器5强度上一级的升级费用);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetString(key, value);
        }
    }
    private static string _m副武器6强度上一级的升级费用 = "0";
    public string m副武器6强度上一级的升级费用
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetStringDefault(key, _m副武器6强度上一级的升级费用);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetString(key, value);
        }
    }
    private static string _m副武器7强度上一级的升级费用 = "0";
    public string m副武器7强度上一级的升级费用
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetStringDefault(key, _m副武器7强度上一级的升级费用);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetString(key, value);
        }
    }
    private static string _m副武器8强度上一级的升级费用 = "0";
    public string m副武器8强度上一级的升级费用
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetStringDefault(key, _m副武器8强度上一级的升级费用);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetString(key, value);
        }
    }
    private static string _m副武器1火力上一级的升级费用 = "0";
    /// <summary>
    /// The 火力 upgrade costs for sub-weapons 1 to 8 start here. Their keys differ from the 强度 ones
    /// only by that word, so the two sets stay apart in PlayerPrefs.
    /// </summary>
    public string m副武器1火力上一级的升级费用
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetStringDefault(key, _m副武器1火力上一级的升级费用);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetString(key, value);
        }
    }
    private static string _m副武器2火力上一级的升级费用 = "0";
    public string m副武器2火力上一级的升级费用
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetStringDefault(key, _m副武器2火力上一级的升级费用);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetString(key, value);
        }
    }
    private static string _m副武器3火力上一级的升级费用 = "0";
    public string m副武器3火力上一级的升级费用
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetStringDefault(key, _m副武器3火力上一级的升级费用);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetString(key, value);
        }
    }
    private static string _m副武器4火力上一级的升级费用 = "0";
    public string m副武器4火力上一级的升级费用
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetStringDefault(key, _m副武器4火力上一级的升级费用);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetString(key, value);
        }
    }
    private static string _m副武器5火力上一级的升级费用 = "0";
    public string m副武器5火力上一级的升级费用
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetStringDefault(key, _m副武器5火力上一级的升级费用);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetString(key, value);
        }
    }
    private static string _m副武器6火力上一级的升级费用 = "0";
    public string m副武器6火力上一级的升级费用
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetStringDefault(key, _m副武器6火力上一级的升级费用);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetString(key, value);
        }
    }
    private static string _m副武器7火力上一级的升级费用 = "0";
    public string m副武器7火力上一级的升级费用
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetStringDefault(key, _m副武器7火力上一级的升级费用);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetString(key, value);
        }
    }
    private static string _m副武器8火力上一级的升级费用 = "0";
    public string m副武器8火力上一级的升级费用
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetStringDefault(key, _m副武器8火力上一级的升级费用);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetString(key, value);
        }
    }
    private static string _m副武器1火力上一级值 = "0";
    /// <summary>
    /// These hold 火力 values, not costs, for sub-weapons 1 to 8. Like the rest, each falls back to
    /// "0" until first saved.
    /// </summary>
    public string m副武器1火力上一级值
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetStringDefault(key, _m副武器1火力上一级值);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetString(key, value);
        }
    }
    private static string _m副武器2火力上一级值 = "0";
    public string m副武器2火力上一级值
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetStringDefault(key, _m副武器2火力上一级值);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetString(key, value);
        }
    }
    private static string _m副武器3火力上一级值 = "0";
    public string m副武器3火力上一级值
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetStringDefault(key, _m副武器3火力上一级值);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetString(key, value);
        }
    }
    private static string _m副武器4火力上一级值 = "0";
    public string m副武器4火力上一级值
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetStringDefault(key, _m副武器4火力上一级值);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetString(key, value);
        }
    }
    private static string _m副武器5火力上一级值 = "0";
    public string m副武器5火力上一级值
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetStringDefault(key, _m副武器5火力上一级值);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetString(key, value);
        }
    }
    private static string _m副武器6火力上一级值 = "0";
    public string m副武器6火力上一级值
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetStringDefault(key, _m副武器6火力上一级值);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetString(key, value);
        }
    }
    private static string _m副武器7火力上一级值 = "0";
    public string m副武器7火力上一级值
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetStringDefault(key, _m副武器7火力上一级值);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetString(key, value);
        }
    }
    private static string _m副武器8火力上一级值 = "0";
    public string m副武器8火力上一级值
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetStringDefault(key, _m副武器8火力上一级值);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetString(key, value);
        }
    }

    private static string _m射速上一级升级费用 = "0";
    /// <summary>
    /// This entry and the four after it are independent string keys with the same "0" default. None
    /// of their setters raises an event, unlike the level properties they sit beside.
    /// </summary>
    public string m射速上一级升级费用
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetStringDefault(key, _m射速上一级升级费用);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetString(key, value);
        }
    }
    private static string _m火力上一级火力的值 = "0";
    public string m火力上一级火力的值
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetStringDefault(key, _m火力上一级火力的值);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetString(key, value);
        }
    }
    private static string _m火力上一级升级费用 = "0";
    public string m火力上一级升级费用
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetStringDefault(key, _m火力上一级升级费用);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetString(key, value);
        }
    }
    private static string _m金币价值上一级的升级费用 = "0";
    public string m金币价值上一级的升级费用
    {
        get

        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetStringDefault(key, _m金币价值上一级的升级费用);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetString(key, value);
        }
    }
    private static string _m日常收益上一级的升级费用 = "0";
    public string m日常收益上一级的升级费用
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetStringDefault(key, _m日常收益上一级的升级费用);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetString(key, value);
        }
    }


    private static float _checkPoint难度系数 = 1;
    /// <summary>
    /// The default of 1 equals the floor that the setter enforces, so a new player reads 1.
    /// </summary>
    public float CheckPoint难度系数
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetFloatDefault(key, _checkPoint难度系数);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            // Anything at or below 1 is raised to 1 before saving: setting 0.5 or -3 stores 1,
            // while 1.25 is stored unchanged. There is no upper bound.
            if (value <= 1) value = 1;
            SetFloat(key, value);
        }
    }
    #region 解锁副武器
    private static bool _UnlockS1;
    /// <summary>
    /// UnlockS1 to UnlockS8 have no initializer, so each defaults to false and reads false until
    /// set. Like every bool here, the stored form is 1 or -1.
    /// </summary>
    public bool UnlockS1
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetBoolDefault(key, _UnlockS1);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetBool(key, value);
        }
    }
    private static bool _UnlockS2;
    public bool UnlockS2
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetBoolDefault(key, _UnlockS2);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetBool(key, value);
        }
    }
    private static bool _UnlockS3;
    public bool UnlockS3
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetBoolDefault(key, _UnlockS3);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetBool(key, value);
        }
    }
    private static bool _UnlockS4;
    public bool UnlockS4
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetBoolDefault(key, _UnlockS4);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetBool(key, value);
        }
    }
    private static bool _UnlockS5;
    public bool UnlockS5
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetBoolDefault(key, _UnlockS5);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetBool(key, value);
        }
    }
    private static bool _UnlockS6;
    public bool UnlockS6
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetBoolDefault(key, _UnlockS6);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetBool(key, value);
        }
    }
    private static bool _UnlockS7;
    public bool UnlockS7
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetBoolDefault(key, _UnlockS7);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetBool(key, value);
        }
    }
    private static bool _UnlockS8;
    public bool UnlockS8
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetBoolDefault(key, _UnlockS8);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetBool(key, value);
        }
    }

    private static int _Sub副武器index = -1; // 当前选中(装备)的副武器
    /// <summary>
    /// Returns -1 until an index is stored. Nothing here checks the value against the UnlockS flags
    /// or against any range.
    /// </summary>
    public int Sub副武器index
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetIntDefault(key, _Sub副武器index);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetInt(key, value);
        }
    }

    #endregion
    #region MORE病毒
    private static bool _Toggle_快速病毒 = false;//快速病毒存在
    /// <summary>
    /// Every Toggle in this region defaults to false except Toggle_强化射速. Toggle_普通病毒 in the
    /// settings region further down also defaults to true.
    /// </summary>
    public bool Toggle_快速病毒
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetBoolDefault(key, _Toggle_快速病毒);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetBool(key, value);
        }
    }
    private static bool _Toggle_碰撞病毒 = false;//碰撞病毒存在
    public bool Toggle_碰撞病毒
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetBoolDefault(key, _Toggle_碰撞病毒);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetBool(key, value);
        }
    }
    private static bool _Toggle_治愈病毒 = false;//治愈病毒存在
    public bool Toggle_治愈病毒
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetBoolDefault(key, _Toggle_治愈病毒);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetBool(key, value);
        }
    }
    private static bool _Toggle_减速病毒 = false;//减速病毒存在
    public bool Toggle_减速病毒
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetBoolDefault(key, _Toggle_减速病毒);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetBool(key, value);
        }
    }
    private static bool _Toggle_再生病毒 = false;//再生病毒存在
    public bool Toggle_再生病毒
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetBoolDefault(key, _Toggle_再生病毒);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetBool(key, value);
        }
    }
    private static bool _Toggle_爆炸病毒 = false;//爆炸病毒存在
    public bool Toggle_爆炸病毒
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetBoolDefault(key, _Toggle_爆炸病毒);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetBool(key, value);
        }
    }
    private static bool _Toggle_追踪病毒 = false;//追踪病毒存在
    public bool Toggle_追踪病毒
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetBoolDefault(key, _Toggle_追踪病毒);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetBool(key, value);
        }
    }
    private static bool _Toggle_膨胀病毒 = false;//膨胀病毒存在
    public bool Toggle_膨胀病毒
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetBoolDefault(key, _Toggle_膨胀病毒);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetBool(key, value);
        }
    }
    private static bool _Toggle_防御病毒 = false;//防御环病毒存在
    public bool Toggle_防御病毒
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetBoolDefault(key, _Toggle_防御病毒);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetBool(key, value);
        }
    }
    private static bool _Toggle_发射病毒 = false;//发射病毒存在
    public bool Toggle_发射病毒
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetBoolDefault(key, _Toggle_发射病毒);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetBool(key, value);
        }
    }
    private static bool _Toggle_三分病毒 = false;//三分病毒存在
    public bool Toggle_三分病毒
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetBoolDefault(key, _Toggle_三分病毒);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetBool(key, value);
        }
    }
    private static bool _Toggle_吸附病毒 = false;//吸附病毒存在
    public bool Toggle_吸附病毒
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetBoolDefault(key, _Toggle_吸附病毒);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetBool(key, value);
        }
    }
    private static bool _Toggle_呼叫支援 = false;//呼叫支援病毒存在
    public bool Toggle_呼叫支援
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetBoolDefault(key, _Toggle_呼叫支援);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetBool(key, value);
        }
    }
    private static bool _Toggle_巨化病毒 = false;//巨化病毒存在
    public bool Toggle_巨化病毒
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetBoolDefault(key, _Toggle_巨化病毒);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetBool(key, value);
        }
    }
    private static bool _Toggle_弱化病毒 = false;//弱化病毒存在
    public bool Toggle_弱化病毒
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetBoolDefault(key, _Toggle_弱化病毒);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetBool(key, value);
        }
    }
    /// <summary>
    /// Because this default is true, a new player reads this toggle as on until false is explicitly
    /// stored as -1.
    /// </summary>
    private static bool _Toggle_强化射速 = true;//强化射速病毒存在
    public bool Toggle_强化射速
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetBoolDefault(key, _Toggle_强化射速);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetBool(key, value);
        }
    }
    private static bool _Toggle_强化火力 = false;//强化火力病毒存在
    public bool Toggle_强化火力
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetBoolDefault(key, _Toggle_强化火力);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetBool(key, value);
        }
    }
    private static bool _Toggle_活化病毒 = false;//活化病毒存在
    public bool Toggle_活化病毒
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetBoolDefault(key, _Toggle_活化病毒);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetBool(key, value);
        }
    }
    private static bool _Toggle_点石成金 = false;//点石成金病毒存在
    public bool Toggle_点石成金
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetBoolDefault(key, _Toggle_点石成金);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetBool(key, value);
        }
    }
    private static bool _Toggle_限制移动 = false;//限制移动的病毒存在
    public bool Toggle_限制移动
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetBoolDefault(key, _Toggle_限制移动);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetBool(key, value);
        }
    }
    #endregion

    /*金币系统－－－－－－－－－*/
    private static int _JK金块 = 100;//Gold金币，Japanese Koban
    private static int _YB银币 = 200;//Ancient chinese coins
    /// <summary>
    /// A player with no stored key starts at 100, from the field declared just above YB银币.
    /// </summary>
    public int JK金块
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetIntDefault(key, _JK金块);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetInt(key, value);
            // The event goes out after SetInt and carries the new value, so listeners can use the
            // payload or re-read the property and get the same number. No bound is applied, so a
            // negative balance is stored as given.
            DDEvent.SendEvent(GameEventType.JK_金块值变更消息, value);
        }
    }
    /// <summary>
    /// Defaults to 200, with the same write-then-announce order as JK金块 but its own event type.
    /// </summary>
    public int YB银币
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetIntDefault(key, _YB银币);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetInt(key, value);
            DDEvent.SendEvent(GameEventType.YB_银币值变更消息, value);
        }
    }
    /*金币系统－－－－－－－－－*/
    #region 关卡
    private static int _MaxLevel = 100; //游戏全部关卡
    /// <summary>
    /// Defaults to 100. The setter stores any int as given and never compares it with fianlLvl,
    /// MaxOpenedLevel or CurrentLevel.
    /// </summary>
    public int MaxLevel
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetIntDefault(key, _MaxLevel);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetInt(key, value);
        }
    }


    private static int _MaxOpenedLevel = 1; //有内购情况下可解锁解锁已开启关卡最大为MaxOpenedLevel
    /// <summary>
    /// Starts at 1. Writes are not checked against MaxLevel or CurrentLevel, so this class does not
    /// keep the opened level at or above the current one.
    /// </summary>
    public int MaxOpenedLevel
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetIntDefault(key, _MaxOpenedLevel);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetInt(key, value);
        }
    }

    private static int _CurrentLevel = 1;
    /// <summary>
    /// Starts at 1 and raises no event. Code that needs to react to a level change has to watch
    /// CheckpointLevel instead, or poll this value.
    /// </summary>
    public int CurrentLevel
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetIntDefault(key, _CurrentLevel);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetInt(key, value);
        }
    }
    #endregion
    private static int _CheckpointLevel = 1;//关卡level
    /// <summary>
    /// Unlike CurrentLevel, a write here raises CP_CheckPoint更新 with a null payload, so listeners
    /// must read the property to learn the new level.
    /// </summary>
    public int CheckpointLevel
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetIntDefault(key, _CheckpointLevel);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetInt(key, value);
            DDEvent.SendEvent(GameEventType.CP_CheckPoint更新, null);
        }
    }
    /*体力系统－－－－－－－－－*/
    public const double CONST_MINUTE_PER_ENERGY_恢复一能量需多少分钟 = 5d;
    /// <summary>
    /// A new player starts with full energy, because the default of 80 equals the cap in the
    /// setter.
    /// </summary>
    private static int _energy = 80;
    public int Energy
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetIntDefault(key, _energy);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            // Caps at 80: setting 95 stores 80, and setting 80 stores 80. There is no lower bound,
            // so -5 is stored as -5.
            if (value >= 80) value = 80;
            SetInt(key, value);
            // The event carries null, so a listener must read Energy again to see the capped value
            // rather than the number that was assigned.
            DDEvent.SendEvent(GameEventType.Energy_体力更新, null);
        }
    }
    private static int _energyTimer = 300;//倒计时状态(秒）
    /// <summary>
    /// The default of 300 seconds is the same span as CONST_MINUTE_PER_ENERGY_恢复一能量需多少分钟 (5 minutes
    /// × 60). The two are separate values, so changing one does not change the other.
    /// </summary>
    public int EnergyTimer
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetIntDefault(key, _energyTimer);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetInt(key, value);
        }
    }
    /*体力系统－－－－－－－－－*/

    /*卡池系统－－－－－－－－－*/
    private static string _CoinPool = "0";
    /// <summary>
    /// String-valued like Coin. Each write raises CoinPool_更新 with no payload, even when the same
    /// string is written again.
    /// </summary>
    public string CoinPool
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetStringDefault(key, _CoinPool);

        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetString(key, value);
            DDEvent.SendEvent(GameEventType.CoinPool_更新, null);
        }
    }
    /*卡池系统－－－－－－－－－*/
    #region 射速
    private static int _ShootSpeedLevel = 1;
    /// <summary>
    /// Starts at 1. Any int, including 0 or a negative, is stored as given, and SS_射速更新 follows
    /// every write so listeners can refresh.
    /// </summary>
    public int ShootSpeedLevel
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetIntDefault(key, _ShootSpeedLevel);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetInt(key, value);
            DDEvent.SendEvent(GameEventType.SS_射速更新, null);
        }

    }
    #endregion
    #region 火力
    private static int _FireLevel = 1;//等级

    /// <summary>
    /// Same pattern as ShootSpeedLevel: the default is 1, and each write is followed by FI_Fire更新
    /// with a null payload.
    /// </summary>
    public int FireLevel
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetIntDefault(key, _FireLevel);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetInt(key, value);
            DDEvent.SendEvent(GameEventType.FI_Fire更新, null);
        }
    }
    #endregion
    private static string _Coin = "0";//金币
    /// <summary>
    /// The main balance is a string that defaults to "0". CO_Coin更新 fires after every write without
    /// comparing old and new, so listeners must cope with repeated events for an unchanged value.
    /// </summary>
    public string Coin
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetStringDefault(key, _Coin);

        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetString(key, value);
            DDEvent.SendEvent(GameEventType.CO_Coin更新, null);
        }
    }
    private static string _GamingCoin = "0";//Coin in the game金币
    /// <summary>
    /// Kept under its own key, "GamingCoin", apart from Coin, and announced with a different event
    /// type. Listeners for one event therefore hear nothing when the other value changes.
    /// </summary>
    public string GamingCoin
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetStringDefault(key, _GamingCoin);

        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetString(key, value);
            DDEvent.SendEvent(GameEventType.GC_GameCoin游戏中金币更新, null);
        }
    }
    #region 金币增益 Coin-related升级

    private static int _Coin日常收益Level = 1;//日常收益
    /// <summary>
    /// This level and Coin金币价值Level both start at 1. Each raises its own event after writing, so a
    /// listener can subscribe to just one of them.
    /// </summary>
    public int Coin日常收益Level
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetIntDefault(key, _Coin日常收益Level);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetInt(key, value);
            DDEvent.SendEvent(GameEventType.Coin_日常收益更新, null);
        }
    }
    private static int _Coin金币价值Level = 1;//金币价值
    public int Coin金币价值Level
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetIntDefault(key, _Coin金币价值Level);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetInt(key, value);
            DDEvent.SendEvent(GameEventType.Coin_金币价值更新, null);
        }
    }
    #endregion
    #region Services
    private static bool _WeekSubscription;//每周特权
    /// <summary>
    /// Defaults to false. Only a stored 1 reads back as active, so -1 from SetBool or any other
    /// stored number reads as inactive.
    /// </summary>
    public bool WeekSubscription
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetBoolDefault(key, _WeekSubscription);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetBool(key, value);
        }
    }
    #endregion

    #region 副武器1
    private static int _Sub1强度Level = 1;
    /// <summary>
    /// Each sub-weapon has a 强度 level and a 火力 level, both starting at 1. Unlike FireLevel and
    /// ShootSpeedLevel, these setters raise no event, so nothing is notified when they change.
    /// </summary>
    public int Sub1强度Level
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetIntDefault(key, _Sub1强度Level);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetInt(key, value);
        }

    }
    private static int _Sub1火力Level = 1;
    public int Sub1火力Level
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetIntDefault(key, _Sub1火力Level);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetInt(key, value);
        }

    }
    #endregion 副武器1
    #region 副武器2
    private static int _Sub2强度Level = 1;
    public int Sub2强度Level
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetIntDefault(key, _Sub2强度Level);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetInt(key, value);
        }

    }
    private static int _Sub2火力Level = 1;
    public int Sub2火力Level
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetIntDefault(key, _Sub2火力Level);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetInt(key, value);
        }

    }

    #endregion 副武器2
    #region 副武器3
    private static int _Sub3强度Level = 1;
    public int Sub3强度Level
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetIntDefault(key, _Sub3强度Level);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetInt(key, value);
        }

    }
    private static int _Sub3火力Level = 1;
    public int Sub3火力Level
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetIntDefault(key, _Sub3火力Level);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetInt(key, value);
        }

    }
    #endregion 副武器3
    #region 副武器4
    private static int _Sub4强度Level = 1;
    public int Sub4强度Level
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetIntDefault(key, _Sub4强度Level);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetInt(key, value);
        }

    }
    private static int _Sub4火力Level = 1;
    public int Sub4火力Level
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetIntDefault(key, _Sub4火力Level);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetInt(key, value);
        }

    }
    #endregion 副武器4
    #region 副武器5
    private static int _Sub5强度Level = 1;
    public int Sub5强度Level
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetIntDefault(key, _Sub5强度Level);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetInt(key, value);
        }

    }
    private static int _Sub5火力Level = 1;
    public int Sub5火力Level
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetIntDefault(key, _Sub5火力Level);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetInt(key, value);
        }

    }
    #endregion 副武器5
    #region 副武器6
    private static int _Sub6强度Level = 1;
    public int Sub6强度Level
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetIntDefault(key, _Sub6强度Level);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetInt(key, value);
        }

    }
    private static int _Sub6火力Level = 1;
    public int Sub6火力Level
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetIntDefault(key, _Sub6火力Level);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetInt(key, value);
        }

    }
    #endregion 副武器6
    #region 副武器7
    private static int _Sub7强度Level = 1;
    public int Sub7强度Level
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetIntDefault(key, _Sub7强度Level);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetInt(key, value);
        }

    }
    private static int _Sub7火力Level = 1;
    public int Sub7火力Level
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetIntDefault(key, _Sub7火力Level);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetInt(key, value);
        }

    }
    #endregion 副武器7
    #region 副武器8
    /// <summary>
    /// The pairs for sub-weapons 1 to 8 match the UnlockS flags and the upgrade-cost strings only
    /// through the number in their names. Adding a ninth weapon means adding a new property of each
    /// kind, because keys come from property names.
    /// </summary>
    private static int _Sub8强度Level = 1;
    public int Sub8强度Level
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetIntDefault(key, _Sub8强度Level);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetInt(key, value);
        }

    }
    private static int _Sub8火力Level = 1;
    public int Sub8火力Level
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetIntDefault(key, _Sub8火力Level);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetInt(key, value);
        }

    }
    #endregion 副武器8
    #region 设置 普通病毒
    private static bool _Music = true;//启用 音效系统
    /// <summary>
    /// Defaults to true, so sound is on until false is stored as -1.
    /// </summary>
    public bool Music
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetBoolDefault(key, _Music);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetBool(key, value);
        }
    }

    private static bool _Vibration = true;//启用 震动系统
    /// <summary>
    /// Also defaults to true and is stored under the key "Vibration", separate from Music.
    /// </summary>
    public bool Vibration
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetBoolDefault(key, _Vibration);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetBool(key, value);
        }
    }



    private static bool _Toggle_普通病毒 = true;//普通病毒存在
    /// <summary>
    /// This property sits in the settings region but works like the other Toggle properties, and it
    /// defaults to true.
    /// </summary>
    public bool Toggle_普通病毒
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetBoolDefault(key, _Toggle_普通病毒);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetBool(key, value);
        }
    }
    #endregion



    /// <summary>
    /// This auto-property has no PlayerPrefs key, so the score lives only on the single instance
    /// and is 0 on every launch.
    /// </summary>
    public int CurrentScoreDQFS当前分数 { get; set; } // 当前 DQFS 分数.
    private static int _luckybar = 0;
    /// <summary>
    /// A persisted int that starts at 0. The setter applies no range check, and no event follows a
    /// write.
    /// </summary>
    public int Luckybar
    {
        get
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            return GetIntDefault(key, _luckybar);
        }
        set
        {
            var key = MethodBase.GetCurrentMethod().Name.Substring(4);
            SetInt(key, value);
        }

    }


    /// <summary>
    /// Creates the one GamePref the first time it is read and returns that same object on every
    /// later read.
    /// </summary>
    public static GamePref sInstance
    {
        get
        {
            if (_pref == null)
            {
                _pref = new GamePref();
            }
            return _pref;
        }
    }

    /// <summary>
    /// Being private, this constructor can only run from sInstance, so at most one object is ever
    /// created through the shown code.
    /// </summary>
    private GamePref()
    {
        if (Application.isPlaying)
        {
        }
        Init();
    }

    internal void Init()
    {
    }



    /// <summary>
    /// Backing field for sInstance. It stays null until the first read.
    /// </summary>
    private static GamePref _pref;



    /// <summary>
    /// HasKey is checked first, so a missing key returns the caller's default rather than the
    /// PlayerPrefs fallback of 0. Once the key exists, its stored value is returned even if it is
    /// 0.
    /// </summary>
    private float GetFloatDefault(string key, float defaultValue)
    {
        if (PlayerPrefs.HasKey(key))
        {
            return PlayerPrefs.GetFloat(key);
        }
        else
        {
            return defaultValue;
        }
    }
    /// <summary>
    /// Writes to the PlayerPrefs in-memory store, then leaves the disk flush to Save. The same is
    /// true of every Set helper.
    /// </summary>
    private void SetFloat(string key, float value)
    {
        PlayerPrefs.SetFloat(key, value);
        Save();
    }
    /// <summary>
    /// Bools are stored as ints, and only exactly 1 reads back as true, so -1, 0 or any other
    /// number reads as false. A missing key returns the default, which is how Toggle_强化射速 reads
    /// true for a new player.
    /// </summary>
    private bool GetBoolDefault(string key, bool defaultValue)
    {
        if (PlayerPrefs.HasKey(key))
        {
            return PlayerPrefs.GetInt(key) == 1;
        }
        else
        {
            return defaultValue;
        }
    }

    private void SetBool(string key, bool value)
    {
        // true becomes 1 and false becomes -1 rather than 0. Reads only compare with 1, so any
        // false encoding works here, but code that reads these keys directly with
        // PlayerPrefs.GetInt sees -1 for false.
        PlayerPrefs.SetInt(key, value ? 1 : -1);
        Save();
    }

    /// <summary>
    /// Returns the stored int when the key exists. For a missing key it returns the caller's
    /// default, for example 1 for the level properties, 80 for Energy and -1 for Sub副武器index.
    /// </summary>
    private int GetIntDefault(string key, int defaultValue)
    {
        if (PlayerPrefs.HasKey(key))
        {
            return PlayerPrefs.GetInt(key);
        }
        else
        {
            return defaultValue;
        }
    }

    /// <summary>
    /// Every int setter ends here after any clamping it does, so the clamped number is the one
    /// written and then flushed.
    /// </summary>
    private void SetInt(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
        Save();
    }

    /// <summary>
    /// A missing key returns the default as given, which is null for RecordDate and
    /// RecordDate_energy and "0" for the coin and cost strings.
    /// </summary>
    private string GetStringDefault(string key, string defaultValue)
    {
        if (PlayerPrefs.HasKey(key))
        {
            return PlayerPrefs.GetString(key);
        }
        else
        {
            return defaultValue;
        }
    }

    /// <summary>
    /// Writes the string to the in-memory store and then schedules the flush through Save. The
    /// event that follows in the caller's setter therefore fires before the data reaches disk.
    /// </summary>
    private void SetString(string key, string value)
    {
        PlayerPrefs.SetString(key, value);
        Save();
    }

    /// <summary>
    /// Every Set helper ends here. In play mode, the first write schedules SaveImmediately under
    /// the name "GamePref_Save()" with a delay of 1, and later writes return early while that call
    /// is pending. For example, setting Coin and then JK金块 back to back schedules a single flush
    /// that writes both.
    /// </summary>
    public void Save()
    {
        if (Application.isPlaying)
        {
            // Returning here loses nothing: the pending call flushes whatever PlayerPrefs holds
            // when it fires, and that includes this write.
            if (DDDelay.DelayContains("GamePref_Save()"))
            {
                return;
            }
            else
            {
                DDDelay.DelayCall("GamePref_Save()", 1, SaveImmediately);
            }
        }
        else
        {
            // Outside play mode the flush is done at once instead of through DDDelay, so every
            // write is on disk when Save returns.
            PlayerPrefs.Save();
        }
    }

}
