/*
 * Computes game balance numbers: checkpoint targets and round times, and upgrade values and costs
 * for the main gun, shooting speed, coin value, daily income and eight secondary weapon types. It
 * also formats large numbers with K/M/G/T suffixes. Most curves are cumulative: each reads the
 * previous level's result as a string from GamePref.sInstance and adds a random increment from a
 * band chosen by level. Each call therefore depends on the previous level's result already being
 * stored there. Every random draw first reseeds UnityEngine.Random with the level or checkpoint
 * level, so the same level and the same stored previous value give the same result.
 * GetCheckPoint关卡目标 ties the pieces together: firepower times shooting speed times round seconds
 * times a difficulty coefficient, which Func_计算难度系数 recomputes and a one-time absence bonus can
 * lower.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class GameUpdateCenter {
	//几分之一
	public const float checkPointFactor = 1f / 2f;

	//难度递增系数
	public const float checkPint_难度递增系数 = 1.5f;
	//火炮难度递减系数
	public const float fireOrss_难度减小系数 = 1.2f;

	public const int fireBuffFactor = 5;

	/// <summary>
	/// GetShesu射速 returns 9 + level, so this maximum level of 356 yields exactly 365, the value in
	/// maxShootSpeedValue.
	/// </summary>
	public const int maxShootSpeedlevel = 356;
	/// <summary>
	/// Upper bound that GetShesu射速 applies to its result; it only takes effect for levels above
	/// maxShootSpeedlevel.
	/// </summary>
	public const int maxShootSpeedValue = 365;
	public const int maxShootBullet = 14;
	public const int maxBuffShootBullet = 16;
    /// <summary>
    /// 副武器Buff因素 = 4% 敌人模型大小 
    /// </summary>
    public const int ssBuffFactor = 4;

    /// <summary>
    /// 副武器BUff因素 = 为保底
    /// </summary>
    public const float minAddrate = 0.08f;


	/// <summary>
	/// Holds no state; every member is static, so nothing depends on creating an instance.
	/// </summary>
	public GameUpdateCenter () {
	}

	/// <summary>
	/// Stores CheckPoint难度系数 = 1.5^(checkpoint − 1) / 1.2^(fire + speed − 2). Example: checkpoint
	/// 3, fire level 3 and speed level 2 give 2.25 / 1.2^3 = 2.25 / 1.728 ≈ 1.30.
	/// </summary>
	public static void Func_计算难度系数(){
		int aCheckpointLevel = GamePref.sInstance.CheckpointLevel;
		int aFireLevel = GamePref.sInstance.FireLevel;
		int aShootSpeedLevel = GamePref.sInstance.ShootSpeedLevel;
		// At checkpoint level 1 or below nothing is written, so whatever coefficient was stored
		// earlier stays in place.
		if (aCheckpointLevel <= 1)return;
			int aThisLvl = aFireLevel + aShootSpeedLevel;
			// When fire and speed levels sum to 2, the divisor would be 1.2^0 = 1, so both
			// branches agree. A sum below 2 makes the else branch's exponent negative and raises
			// the coefficient.
			if(aThisLvl == 2){
				GamePref.sInstance.CheckPoint难度系数 = Mathf.Pow(checkPint_难度递增系数,(aCheckpointLevel - 1));
			}else{
				GamePref.sInstance.CheckPoint难度系数 = Mathf.Pow(checkPint_难度递增系数,(aCheckpointLevel - 1)) / Mathf.Pow(fireOrss_难度减小系数,(aThisLvl - 2));
			}
	}

	/// <summary>
	/// 关卡时间
	/// </summary>
	/// <returns>The check point time.</returns>
	public static int GetCheckPointTime_游戏时间 () {
		int aValue = GamePref.sInstance.CheckpointLevel;
		// Seeding with the checkpoint level makes a given level always return the same duration.
		// Random.Range with ints excludes its upper bound, so (45, 56) yields 45–55.
		Random.InitState (aValue);
		if (aValue <= 20) {
			// Up to level 20, multiples of 5 and level 2 get the longer 45–55 s band and other
			// levels get 25–35 s. Past 20, multiples of 5 get 65–75 s and the rest get 45–55 s.
			// Example: level 10 → 45–55, level 7 → 25–35, level 25 → 65–75.
			if ((aValue % 5) == 0 || aValue == 2) {
				return Random.Range (45, 56);
			} else {
				return Random.Range (25, 36);
			}
		} else {
			if ((aValue % 5) == 0) {
				return Random.Range (65, 76);
			} else {
				return Random.Range (45, 56);
			}
		}

	}

	/// <summary>
	/// Returns the absolute number of seconds between GamePref.sInstance.RecordDate and now, capped
	/// at one day (86400). RecordDate is only written when it is null; it is then set to the
	/// current time, so the result is 0.
	/// </summary>
	static int Func_记录的时间和现在相差多少秒(){
		if (GamePref.sInstance.RecordDate == null)
			GamePref.sInstance.RecordDate = System.DateTime.Now.ToString ("yyyy-MM-dd HH:mm:ss");

		// Convert.ToDateTime parses using the current culture, and a string it cannot parse
		// throws.
		DateTime dt = System.Convert.ToDateTime (GamePref.sInstance.RecordDate);
		DateTime nowdt = System.DateTime.Now;

		// Both moments become tick spans, and Duration makes the difference positive whichever
		// moment is later.
		TimeSpan t1 = new System.TimeSpan (dt.Ticks);
		TimeSpan t2 = new System.TimeSpan (nowdt.Ticks);
		TimeSpan t3 = t1.Subtract (t2).Duration();
		// One day or more returns 86400 directly. Otherwise the day part is zero and the remaining
		// parts are summed, e.g. 2 h 5 min 3 s gives 7200 + 300 + 3 = 7503; milliseconds are
		// dropped.
		if (t3.Days >= 1)
			return 24 * 60 * 60;
		return t3.Hours * 60 * 60 + t3.Minutes * 60 +  t3.Seconds;
	}

	/// <summary>
	/// 关卡目标
	/// </summary>
	/// <returns>The check point.</returns>
	public static double GetCheckPoint关卡目标()
	{
		// GetFire火力 reads the stored previous-level firepower and reseeds Random. The round time
		// is then reseeded by checkpoint level, so its value does not depend on the seed used just
		// before it.
		double aFire = GetFire火力(GamePref.sInstance.FireLevel);
		int aSpeed = GetShesu射速(GamePref.sInstance.ShootSpeedLevel);
		int aSecond = GetCheckPointTime_游戏时间 ();
		int aCheckpointLvl = GamePref.sInstance.CheckpointLevel;
		// Recomputes and stores the coefficient before reading it back, so the target reflects the
		// current checkpoint, fire and speed levels. At checkpoint level 1 or below the stored
		// value is reused as is.
		GameUpdateCenter.Func_计算难度系数(); 
		float aPlayerdifficultyCoeff = GamePref.sInstance.CheckPoint难度系数;
		// Clamping to 1–30 keeps the target between the base product and 30 times that product.
		if(aPlayerdifficultyCoeff < 1)aPlayerdifficultyCoeff = 1;
		if(aPlayerdifficultyCoeff > 30)aPlayerdifficultyCoeff = 30;
		// Only the first target computed while this static flag is set gets the absence bonus;
		// clearing it stops later calls from applying the bonus again until something sets the
		// flag. The bonus replaces the clamped value and can go below 1. More than 10800 s (3 h)
		// away gives 0.5, more than 5400 s gives 0.7, more than 1800 s gives 0.8, and shorter
		// absences leave the coefficient unchanged.
		if(GamePref.everyTimeFirstOpen){
			GamePref.everyTimeFirstOpen = false;
			float aSecondsAway = Func_记录的时间和现在相差多少秒();
			if(aSecondsAway > 10800){
				aPlayerdifficultyCoeff = 0.5f;
			}else if (aSecondsAway > 5400){
				aPlayerdifficultyCoeff = 0.7f;
			}else if(aSecondsAway > 1800){
				aPlayerdifficultyCoeff = 0.8f;
			}
		}

		// Example: fire 3, shooting speed level 1 (value 10), 30 seconds and coefficient 1 give 3
		// × 10 × 30 × 0.5 × 1 = 450.
		double aTarget = aFire * aSpeed * aSecond * checkPointFactor * aPlayerdifficultyCoeff;

		// Shows the coefficient actually used on EnemyManger's text field, so EnemyManger.Instance
		// must exist when this runs.
		EnemyManger.Instance.text_惩罚系数.text = aPlayerdifficultyCoeff.ToString();
		return aTarget;
	}

	/// <summary>
	/// 火力
	/// </summary>
	/// <returns>The fire.</returns>
	/// <param name="lvl">level.</param>
	public static double GetFire火力(int lvl){

		// Seeding by level makes each level's increment repeatable. The result is the stored
		// m火力上一级火力的值 plus that increment, so levels must be computed in order, with each result
		// stored before the next one is requested.
		Random.InitState (lvl);
		double aValue = 0;
		// Levels up to 6 return the level itself and never read the stored string.
		if (lvl <= 6) {
			aValue = lvl;
       }else if(lvl <= 38) {
			// Increment bands widen with level, with exclusive upper bounds: level 20 adds 1–3 and
			// level 100 adds 61–69.
			aValue = double.Parse (GamePref.sInstance.m火力上一级火力的值) + Random.Range (1, 4);
		} else if (lvl <= 60) {
			aValue = double.Parse (GamePref.sInstance.m火力上一级火力的值) + Random.Range (4, 10);
		} else if (lvl <= 73) {
			aValue = double.Parse (GamePref.sInstance.m火力上一级火力的值) + Random.Range (11, 20);
		} else if (lvl <= 80) {
			aValue = double.Parse (GamePref.sInstance.m火力上一级火力的值) + Random.Range (21, 30);
		} else if (lvl <= 86) {
			aValue = double.Parse (GamePref.sInstance.m火力上一级火力的值) + Random.Range (31, 40);
		} else if (lvl <= 90) {
			aValue = double.Parse (GamePref.sInstance.m火力上一级火力的值) + Random.Range (41, 50);
		} else if (lvl <= 95) {
			aValue = double.Parse (GamePref.sInstance.m火力上一级火力的值) + Random.Range (51, 60);
		} else if (lvl <= 129) {
			aValue = double.Parse (GamePref.sInstance.m火力上一级火力的值) + Random.Range (61, 70);
		} else if (lvl <= 148) {
			aValue = double.Parse (GamePref.sInstance.m火力上一级火力的值) + Random.Range (100, 999);
		} else if (lvl <= 193){
			aValue = double.Parse (GamePref.sInstance.m火力上一级火力的值) + Random.Range (1000, 9999);
		} else if (lvl <= 202){
			aValue = double.Parse (GamePref.sInstance.m火力上一级火力的值) + Random.Range (10000, 99999);
		} else{
			aValue = double.Parse (GamePref.sInstance.m火力上一级火力的值) + Random.Range (10000, 99999);
		}
		// Ceiling only changes the result when the stored previous value has a fractional part.
		aValue = Math.Ceiling (aValue);
		return aValue;
	}

	/// <summary>
	/// 火力升级费用
	/// </summary>
	/// <returns>火力升级费用</returns>
	public static double GetFireUpdateCoins火力升级费用(int lvl){

		// Level 1 is fixed at 236. Later levels add a seeded increment to m火力上一级升级费用, and the
		// first level of each band from 16 to 80 adds an extra one-time jump. The stored string is
		// parsed even at level 1, so it must hold a number then too.
		Random.InitState (lvl);
		double aValue = 0;
		double aLastValue = double.Parse (GamePref.sInstance.m火力上一级升级费用);
		if (lvl == 1) {
			aValue = 236;
		} else if (lvl <= 15) {
			aValue = aLastValue + Random.Range (200, 300);
		} else if (lvl <= 29) {
			// Example: level 16 costs the previous cost + 301–998 + 5000; level 17 costs the
			// previous cost + 301–998 with no jump.
			if (lvl == 16) {
				aValue = aLastValue + Random.Range (301, 999) + 5000;
			} else {
				aValue = aLastValue + Random.Range (301, 999) ;
			}
		} else if (lvl <= 39) {
			if (lvl == 30) {
				aValue = aLastValue + Random.Range (1000, 2000) + 10000;
			} else {
				aValue = aLastValue + Random.Range (1000, 2000);
			}
		} else if (lvl <= 49) {
			if (lvl == 40) {
				aValue = aLastValue + Random.Range (2000, 5000) + 20000;
			} else {
				aValue = aLastValue + Random.Range (2000, 5000);
			}
		} else if (lvl <= 59) {
			if (lvl == 50) {
				aValue = aLastValue + Random.Range (5000, 9999) + 30000;
			} else {
				aValue = aLastValue + Random.Range (5000, 9999);
			}
		} else if (lvl <= 69) {
			if (lvl == 60) {
				aValue = aLastValue + Random.Range (10000, 12000) + 40000;
			} else {
				aValue = aLastValue + Random.Range (10000, 12000);
			}
		} else if (lvl <= 79) {
			if (lvl == 70) {
				aValue = aLastValue + Random.Range (10000, 20000) + 50000;
			} else {
				aValue = aLastValue + Random.Range (10000, 20000);
			}
		} else if (lvl <= 89) {
			if (lvl == 80) {
				aValue = aLastValue + Random.Range (10000, 20000) + 60000;
			} else {
				aValue = aLastValue + Random.Range (10000, 20000);
			}
		} else {
			// Above 89 there are no more jumps; each level adds 10000–19999.
			aValue = aLastValue + Random.Range (10000, 20000) ;
		}
		return aValue;
	}

	/// <summary>
	/// 火炮最大级别
	/// </summary>
	/// <returns>火炮最大级别/returns>
	public static int GetMaxFireLevel火力最大级别(){
		// A fixed cap; no level is checked against it inside this class.
		return 999;
	}

	/// <summary>
	/// 射速 = 9 + 等级
	/// </summary>
	/// <returns>射速</returns>
	public static int GetShesu射速(int lvl){
		// Example: level 1 gives 10 and level 356 gives 365.
		int aReturnValue = 9 + lvl ;
		if (aReturnValue > maxShootSpeedValue)
			aReturnValue = maxShootSpeedValue;
		return aReturnValue;
	}

	/// <summary>
	/// 射速升级费用
	/// </summary>
	/// <returns>射速升级费用</returns>
	public static double GetShesuUpdateCoins射速升级费用(int lvl){
		// Uses the same cumulative scheme as the firepower cost but reads m射速上一级升级费用. Level 1
		// costs 78, and the first level of each band from 16 to 110 adds a jump that doubles each
		// time: 1500, 3000, 6000 and so on up to 768000.
		Random.InitState (lvl);
		double aValue = 0;
		double aLastValue = double.Parse (GamePref.sInstance.m射速上一级升级费用);
		if (lvl == 1) {
			aValue = 78;
		} else if (lvl <= 15) {
			aValue = aLastValue + Random.Range (80, 150);
		} else if (lvl <= 29) {
			if (lvl == 16) {
				aValue = aLastValue + Random.Range (151, 300) + 1500;
			} else {
				aValue = aLastValue + Random.Range (151, 300) ;
			}
		} else if (lvl <= 39) {
			if (lvl == 30) {
				aValue = aLastValue + Random.Range (301, 600) + 3000;
			} else {
				aValue = aLastValue + Random.Range (301, 600);
			}
		} else if (lvl <= 49) {
			if (lvl == 40) {
				aValue = aLastValue + Random.Range (601, 2000) + 6000;
			} else {
				aValue = aLastValue + Random.Range (601, 2000);
			}
		} else if (lvl <= 59) {
			if (lvl == 50) {
				aValue = aLastValue + Random.Range (2000, 3000) + 12000;
			} else {
				aValue = aLastValue + Random.Range (2000, 3000);
			}
		} else if (lvl <= 69) {
			if (lvl == 60) {
				aValue = aLastValue + Random.Range (3000, 4000) + 24000;
			} else {
				aValue = aLastValue + Random.Range (3000, 4000);
			}
		} else if (lvl <= 79) {
			if (lvl == 70) {
				aValue = aLastValue + Random.Range (4000, 5000) + 48000;
			} else {
				aValue = aLastValue + Random.Range (4000, 5000);
			}
		} else if (lvl <= 89) {
			if (lvl == 80) {
				aValue = aLastValue + Random.Range (5000, 6000) + 96000;
			} else {
				aValue = aLastValue + Random.Range (5000, 6000);
			}
		} else if (lvl <= 99) {
			if (lvl == 90) {
				aValue = aLastValue + Random.Range (6000, 7000) + 192000;
			} else {
				aValue = aLastValue + Random.Range (6000, 7000);
			}
		} else if (lvl <= 109) {
			if (lvl == 100) {
				aValue = aLastValue + Random.Range (7000, 8000) + 384000;
			} else {
				aValue = aLastValue + Random.Range (7000, 8000);
			}
		} else if (lvl <= 119) {
			if (lvl == 110) {
				aValue = aLastValue + Random.Range (8000, 9000) + 768000;
			} else {
				aValue = aLastValue + Random.Range (8000, 9000);
			}
		} else {
			// Beyond 119 each level adds 8000–8999 with no jump.
			aValue = aLastValue + Random.Range (8000, 9000);
		}
		return aValue;
	}

	/// <summary>
	/// 射速最大级别
	/// </summary>
	/// <returns></returns>
	public static int GetMaxShesu射速最大级别(){
		return maxShootSpeedlevel;
	}

	/// <summary>
	/// 金币价值
	/// </summary>
	/// <returns>金币价值</returns>
	public static int GetJinbi金币价值(int lvl){
		// Linear in level: level 5 gives 30.
		return lvl * 6;
	}

	/// <summary>
	/// 金币价值升级费用
	/// </summary>
	/// <returns>金币价值升级费用</returns>
	public static double GetJinbiUpdateCoins金币升级费用(int lvl){
		// Cumulative from m金币价值上一级的升级费用, with level 1 fixed at 235. Unlike the fire and speed
		// costs, the jump lands on the last level of each band (10, 30, 40 … 90) rather than the
		// first.
		Random.InitState (lvl);
		double aValue = 0;
		double aLastValue = double.Parse (GamePref.sInstance.m金币价值上一级的升级费用);
		if (lvl <= 10) {//高一点，
			if (lvl == 1) {
				aValue = 235;
			} else if (lvl == 10) {
				aValue = aLastValue + Random.Range (200, 300)+ 3000;
			} else {
				aValue = aLastValue + Random.Range (200, 300);
			}
		} else if (lvl <= 30) {
			if (lvl == 30) {
				aValue = aLastValue + Random.Range (300, 1000) + 10000;
			} else {
				aValue = aLastValue + Random.Range (300, 1000);
			}
		} else if (lvl <= 40) {
			if (lvl == 40) {
				aValue = aLastValue + Random.Range (1000, 2000) + 15000;
			} else {
				aValue = aLastValue + Random.Range (1000, 2000);
			}
		} else if (lvl <= 50) {
			if (lvl == 50) {
				aValue = aLastValue + Random.Range (2000, 5000) + 25000;
			} else {
				aValue = aLastValue + Random.Range (2000, 5000);
			}
		} else if (lvl <= 60) {
			if (lvl == 60) {
				aValue = aLastValue + Random.Range (5000, 10000) + 40000;
			} else {
				aValue = aLastValue + Random.Range (5000, 10000);
			}
		} else if (lvl <= 70) {
			if (lvl == 70) {
				aValue = aLastValue + Random.Range (10000, 12000) + 100000;
			} else {
				aValue = aLastValue + Random.Range (10000, 12000);
			}
		} else if (lvl <= 80) {
			if (lvl == 80) {
				aValue = aLastValue + Random.Range (12000, 15000) + 100000;
			} else {
				aValue = aLastValue + Random.Range (12000, 15000);
			}
		} else if (lvl <= 90) {
			if (lvl == 90) {
				aValue = aLastValue + Random.Range (15000, 20000) + 100000;
			} else {
				aValue = aLastValue + Random.Range (15000, 20000);
			}
		} else if (lvl <= 150) {
			// Within 91–150 only levels 110 to 150 get the 200000 jump; level 100 gets none.
			if (lvl == 110 || lvl == 120 || lvl == 130 || lvl == 140 || lvl == 150) {
				aValue = aLastValue + Random.Range (20000, 30000) + 200000;
			} else {
				aValue = aLastValue + Random.Range (20000, 30000);
			}
		} else if (lvl <= 210) {
			// From 160 to 210 the jump grows to 400000.
			if (lvl == 160 || lvl == 170 || lvl == 180 || lvl == 190 || lvl == 200 || lvl == 210) {
				aValue = aLastValue + Random.Range (20000, 30000) + 400000;
			} else {
				aValue = aLastValue + Random.Range (20000, 30000);
			}
		}else if (lvl % 10 == 0) {
			aValue = aLastValue + Random.Range (20000, 30000) + 400000;
		} else {
			aValue = aLastValue + Random.Range (20000, 30000);
		}
		return aValue;
	}

	/// <summary>
	/// 金币价值最大级别
	/// </summary>
	/// <returns>金币价值最大级别/returns>
	public static int GetMaxJinbi金币价值最大级别(){
		return 999;
	}

	/// <summary>
	/// 日常收益 = 12 * lvl
	/// </summary>
	/// <param name="lvl"></param>
	public static double GetDailyBonus日常收益基础回报(int lvl){
		// The integer product is converted to double; level 3 gives 36.
		return 12 * lvl;
	}

	/// <summary>
	/// 日常收益曲线
	/// </summary>
	/// <returns>日常收益曲线/returns>
	public static double GetDailyBonusUpdateCoins日常收益升级费用(int lvl){
		// Uses the same bands, increments and jumps as GetJinbiUpdateCoins金币升级费用 but reads
		// m日常收益上一级的升级费用. The two curves therefore match only while their stored previous costs
		// match.
		Random.InitState (lvl);
		double aValue = 0;
		double aLastValue = double.Parse (GamePref.sInstance.m日常收益上一级的升级费用);
		if (lvl <= 10) {//高一点，
			if (lvl == 1) {
				aValue = 235;
			} else if (lvl == 10) {
				aValue = aLastValue + Random.Range (200, 300) + 3000;
			} else {
				aValue = aLastValue + Random.Range (200, 300);
			}
		} else if (lvl <= 30) {
			if (lvl == 30) {
				aValue = aLastValue + Random.Range (300, 1000) + 10000;
			} else {
				aValue = aLastValue + Random.Range (300, 1000);
			}
		} else if (lvl <= 40) {
			if (lvl == 40) {
				aValue = aLastValue + Random.Range (1000, 2000) + 15000;
			} else {
				aValue = aLastValue + Random.Range (1000, 2000);
			}
		} else if (lvl <= 50) {
			if (lvl == 50) {
				aValue = aLastValue + Random.Range (2000, 5000) + 25000;
			} else {
				aValue = aLastValue + Random.Range (2000, 5000);
			}
		} else if (lvl <= 60) {
			if (lvl == 60) {
				aValue = aLastValue + Random.Range (5000, 10000) + 40000;
			} else {
				aValue = aLastValue + Random.Range (5000, 10000);
			}
		} else if (lvl <= 70) {
			if (lvl == 70) {
				aValue = aLastValue + Random.Range (10000, 12000) + 100000;
			} else {
				aValue = aLastValue + Random.Range (10000, 12000);
			}
		} else if (lvl <= 80) {
			if (lvl == 80) {
				aValue = aLastValue + Random.Range (12000, 15000) + 100000;
			} else {
				aValue = aLastValue + Random.Range (12000, 15000);
			}
		} else if (lvl <= 90) {
			if (lvl == 90) {
				aValue = aLastValue + Random.Range (15000, 20000) + 100000;
			} else {
				aValue = aLastValue + Random.Range (15000, 20000);
			}
		} else if (lvl <= 150) {
			if (lvl == 110 || lvl == 120 || lvl == 130 || lvl == 140 || lvl == 150) {
				aValue = aLastValue + Random.Range (20000, 30000) + 200000;
			} else {
				aValue = aLastValue + Random.Range (20000, 30000);
			}
		} else if (lvl <= 210) {
			if (lvl == 160 || lvl == 170 || lvl == 180 || lvl == 190 || lvl == 200 || lvl == 210) {
				aValue = aLastValue + Random.Range (20000, 30000) + 400000;
			} else {
				aValue = aLastValue + Random.Range (20000, 30000);
			}
		} else if (lvl % 10 == 0) {
			aValue = aLastValue + Random.Range (20000, 30000) + 400000;
		} else {
			aValue = aLastValue + Random.Range (20000, 30000);
		}
		return aValue;
	}

	/// <summary>
	/// 日常收益曲线最大级别
	/// </summary>
	/// <returns>日常收益曲线最大级别/returns>
	public static int GetMaxDailyBonus日常收益最大级别(){
		return 999;
	}

	/// <summary>
	/// 副武器遥控火箭强度 默认
	/// </summary>
	/// <param name="lvl">遥控火箭强度等级</param>
	/// <returns>副武器遥控火箭强度</returns>
	public static float GetFuWuQi副武器强度(int lvl,int type副武器){
		// The type is ignored. Level 1 gives 600, and level 40 (the maximum from
		// GetMaxFuWuQi副武器强度最大级别) gives 600 + 39 × 50 = 2550.
		return 600 + (lvl - 1) * 50;
	}

	/// <summary>
	/// 副武器遥控火箭火力
	/// </summary>
	/// <param name="lvl">遥控火箭火力等级</param>
	/// <returns>副武器遥控火箭火力</returns>
	public static double GetFuWuQi副武器火力(int lvl,int type副武器){
		// Each type 1–8 has its own stored previous firepower, and any other type leaves the
		// previous value at 0. Because the seed is the level alone, the increment for a given
		// level is the same for every type.
		Random.InitState (lvl);
		double aValue = 0;
		double aLastValue = 0;
		switch (type副武器) {
		case 1:
			aLastValue = double.Parse (GamePref.sInstance.m副武器1火力上一级值);
			break;
		case 2:
			aLastValue = double.Parse (GamePref.sInstance.m副武器2火力上一级值);
			break;
		case 3:
			aLastValue = double.Parse (GamePref.sInstance.m副武器3火力上一级值);
			break;
		case 4:
			aLastValue = double.Parse (GamePref.sInstance.m副武器4火力上一级值);
			break;
		case 5:
			aLastValue = double.Parse (GamePref.sInstance.m副武器5火力上一级值);
			break;
		case 6:
			aLastValue = double.Parse (GamePref.sInstance.m副武器6火力上一级值);
			break;
		case 7:
			aLastValue = double.Parse (GamePref.sInstance.m副武器7火力上一级值);
			break;
		case 8:
			aLastValue = double.Parse (GamePref.sInstance.m副武器8火力上一级值);
			break;
		}
		// Level 1 is 17 for every type. Later levels add bands rising from 1–9 at levels 2–10 to
		// 1000000–1999999 beyond level 200.
		if (lvl == 1) {
			aValue = 17;
		} else if (lvl <= 10) {
			aValue = aLastValue + Random.Range (1, 10);
		} else if (lvl <= 20) {
			aValue = aLastValue + Random.Range (11, 30);
		} else if (lvl <= 30) {
			aValue = aLastValue + Random.Range (30, 60);
		} else if (lvl <= 40) {
			aValue = aLastValue + Random.Range (60, 100);
		} else if (lvl <= 50) {
			aValue = aLastValue + Random.Range (100, 300);
		} else if (lvl <= 60) {
			aValue = aLastValue + Random.Range (300, 500);
		} else if (lvl <= 70) {
			aValue = aLastValue + Random.Range (500, 900);
		} else if (lvl <= 80) {
			aValue = aLastValue + Random.Range (900, 1600);
		} else if (lvl <= 90) {
			aValue = aLastValue + Random.Range (1600, 2500);
		} else if (lvl <= 100) {
			aValue = aLastValue + Random.Range (2600, 4600);
		} else if (lvl <= 110) {
			aValue = aLastValue + Random.Range (4600, 8000);
		} else if (lvl <= 120) {
			aValue = aLastValue + Random.Range (8000, 14000);
		} else if (lvl <= 130) {
			aValue = aLastValue + Random.Range (14000, 24000);
		} else if (lvl <= 140) {
			aValue = aLastValue + Random.Range (24000, 40000);
		} else if (lvl <= 150) {
			aValue = aLastValue + Random.Range (40000, 100000);
		} else if (lvl <= 160) {
			aValue = aLastValue + Random.Range (100000, 200000);
		} else if (lvl <= 170) {
			aValue = aLastValue + Random.Range (200000, 300000);
		} else if (lvl <= 180) {
			aValue = aLastValue + Random.Range (300000, 400000);
		} else if (lvl <= 190) {
			aValue = aLastValue + Random.Range (400000, 600000);
		} else if (lvl <= 200) {
			aValue = aLastValue + Random.Range (700000, 1000000);
		} else {
			aValue = aLastValue + Random.Range (1000000, 2000000);
		}
		// Ceiling only matters when the stored previous value has a fraction.
		aValue = Math.Ceiling (aValue);
		return aValue;
	}

	/// <summary>
	/// 副武器遥控火箭费用 强度费用
	/// </summary>
	/// <param name="lvl"></param>
	public static double GetDFuWuQiUpdateCoins副武器升级强度费用(int lvl,int type副武器){
		// Reads the type's stored previous strength-upgrade cost. Level 1 costs 8700. Levels 2–7
		// add 10000–99999, with 200000 more at level 7; levels 8–11 add 100000–199999, with 400000
		// more at level 11; later levels add 200000–499999.
		Random.InitState (lvl);
		double aValue = 0;
		double aLastValue = 0;
		switch (type副武器) {
		case 1:
			aLastValue = double.Parse (GamePref.sInstance.m副武器1强度上一级的升级费用);
			break;
		case 2:
			aLastValue = double.Parse (GamePref.sInstance.m副武器2强度上一级的升级费用);
			break;
		case 3:
			aLastValue = double.Parse (GamePref.sInstance.m副武器3强度上一级的升级费用);
			break;
		case 4:
			aLastValue = double.Parse (GamePref.sInstance.m副武器4强度上一级的升级费用);
			break;
		case 5:
			aLastValue = double.Parse (GamePref.sInstance.m副武器5强度上一级的升级费用);
			break;
		case 6:
			aLastValue = double.Parse (GamePref.sInstance.m副武器6强度上一级的升级费用);
			break;
		case 7:
			aLastValue = double.Parse (GamePref.sInstance.m副武器7强度上一级的升级费用);
			break;
		case 8:
			aLastValue = double.Parse (GamePref.sInstance.m副武器8强度上一级的升级费用);
			break;
		}
		if (lvl == 1) {
			aValue = 8700;
		} else if(lvl <= 7) {
			if (lvl == 7) {
				aValue = aLastValue + Random.Range (10000, 100000) + 200000;
			} else {
				aValue = aLastValue + Random.Range (10000, 100000) ;
			}
		} else if (lvl <= 11) {
			if (lvl == 11) {
				aValue = aLastValue + Random.Range (100000, 200000) + 400000;
			} else {
				aValue = aLastValue + Random.Range (100000, 200000) ;
			}
		} else {
			aValue = aLastValue + Random.Range (200000, 500000) ;
		}
		return aValue;
	}


	/// <summary>
	/// 副武器遥控火箭费用 火力费用
	/// </summary>
	/// <param name="lvl"></param>
	public static double GetDFuWuQiUpdateCoins副武器升级火力费用(int lvl,int type副武器){
		// Reads the type's stored previous firepower-upgrade cost; level 1 costs 47. The last
		// level of each band from 16 to 190 adds a jump, and past 190 every multiple of 10 adds
		// 100000.
		Random.InitState (lvl);
		double aValue = 0;
		double aLastValue = 0;
		switch (type副武器) {
		case 1:
			aLastValue = double.Parse (GamePref.sInstance.m副武器1火力上一级的升级费用);
			break;
		case 2:
			aLastValue = double.Parse (GamePref.sInstance.m副武器2火力上一级的升级费用);
			break;
		case 3:
			aLastValue = double.Parse (GamePref.sInstance.m副武器3火力上一级的升级费用);
			break;
		case 4:
			aLastValue = double.Parse (GamePref.sInstance.m副武器4火力上一级的升级费用);
			break;
		case 5:
			aLastValue = double.Parse (GamePref.sInstance.m副武器5火力上一级的升级费用);
			break;
		case 6:
			aLastValue = double.Parse (GamePref.sInstance.m副武器6火力上一级的升级费用);
			break;
		case 7:
			aLastValue = double.Parse (GamePref.sInstance.m副武器7火力上一级的升级费用);
			break;
		case 8:
			aLastValue = double.Parse (GamePref.sInstance.m副武器8火力上一级的升级费用);
			break;
		}
		if (lvl == 1) {//高一点，
			aValue = 47;
		} else if (lvl <= 16) {
			if (lvl == 16) {
				// Example: level 16 costs the previous cost + 50–99 + 1000; levels 2–15 add only
				// 50–99.
				aValue = aLastValue + Random.Range (50, 100) + 1000;
			} else {
				aValue = aLastValue + Random.Range (50, 100) ;
			}
		} else if (lvl <= 30) {
			if (lvl == 30) {
				aValue = aLastValue + Random.Range (100, 200) + 2000;
			} else {
				aValue = aLastValue + Random.Range (100, 200) ;
			}
		} else if (lvl <= 40) {
			if (lvl == 40) {
				aValue = aLastValue + Random.Range (300, 500) + 3000;
			} else {
				aValue = aLastValue + Random.Range (300, 500) ;
			}
		} else if (lvl <= 50) {
			if (lvl == 50) {
				aValue = aLastValue + Random.Range (500, 1000) + 6000;
			} else {
				aValue = aLastValue + Random.Range (500, 1000) ;
			}
		} else if (lvl <= 60) {
			if (lvl == 60) {
				aValue = aLastValue + Random.Range (1000, 1500) + 9000;
			} else {
				aValue = aLastValue + Random.Range (1000, 1500) ;
			}
		} else if (lvl <= 70) {
			if (lvl == 70) {
				aValue = aLastValue + Random.Range (2000, 2500) + 35000;
			} else {
				aValue = aLastValue + Random.Range (2000, 2500) ;
			}
		} else if (lvl <= 80) {
			if (lvl == 80) {
				aValue = aLastValue + Random.Range (2500, 3000) + 15000;
			} else {
				aValue = aLastValue + Random.Range (2500, 3000) ;
			}
		} else if (lvl <= 90) {
			if (lvl == 90) {
				aValue = aLastValue + Random.Range (3000, 3500) + 20000;
			} else {
				aValue = aLastValue + Random.Range (3000, 3500) ;
			}
		} else if (lvl <= 100) {
			if (lvl == 100) {
				aValue = aLastValue + Random.Range (3500, 4500) + 25000;
			} else {
				aValue = aLastValue + Random.Range (3500, 4500) ;
			}
		} else if (lvl <= 110) {
			if (lvl == 110) {
				aValue = aLastValue + Random.Range (4500, 5500) + 30000;
			} else {
				aValue = aLastValue + Random.Range (4500, 5500) ;
			}
		} else if (lvl <= 120) {
			if (lvl == 120) {
				aValue = aLastValue + Random.Range (4500, 6500) + 35000;
			} else {
				aValue = aLastValue + Random.Range (4500, 6500) ;
			}
		} else if (lvl <= 130) {
			if (lvl == 130) {
				aValue = aLastValue + Random.Range (3000, 3500) + 40000;
			} else {
				aValue = aLastValue + Random.Range (3000, 3500) ;
			}
		} else if (lvl <= 140) {
			if (lvl == 140) {
				aValue = aLastValue + Random.Range (3500, 4500) + 45000;
			} else {
				aValue = aLastValue + Random.Range (3500, 4500) ;
			}
		} else if (lvl <= 150) {
			if (lvl == 150) {
				aValue = aLastValue + Random.Range (4000, 4500) + 50000;
			} else {
				aValue = aLastValue + Random.Range (4000, 4500) ;
			}
		} else if (lvl <= 160) {
			if (lvl == 160) {
				aValue = aLastValue + Random.Range (4000, 4500) + 55000;
			} else {
				aValue = aLastValue + Random.Range (4000, 4500) ;
			}
		} else if (lvl <= 170) {
			if (lvl == 170) {
				aValue = aLastValue + Random.Range (4500, 5500) + 60000;
			} else {
				aValue = aLastValue + Random.Range (4500, 5500) ;
			}
		} else if (lvl <= 180) {
			if (lvl == 180) {
				aValue = aLastValue + Random.Range (4500, 5500) + 65000;
			} else {
				aValue = aLastValue + Random.Range (4500, 5500) ;
			}
		} else if (lvl <= 190) {
			if (lvl == 190) {
				aValue = aLastValue + Random.Range (4500, 5500) + 100000;
			} else {
				aValue = aLastValue + Random.Range (4500, 5500) ;
			}
		} else if (lvl % 10 == 0) {
			aValue = aLastValue + Random.Range (4500, 5500) + 100000;
		} else {
			aValue = aLastValue + Random.Range (4500, 5500) ;
		}
		return aValue;
	}

	/// <summary>
	/// 副武器最大级别 强度
	/// </summary>
	/// <returns></returns>
	public static int GetMaxFuWuQi副武器强度最大级别(int type副武器){
		// Every type, including unknown values through default, returns 40.
		switch (type副武器) {
		case 1:
			return 40;
		case 2:
			return 40;
		case 3:
			return 40;
		case 4:
			return 40;
		case 5:
			return 40;
		case 6:
			return 40;
		case 7:
			return 40;
		case 8:
			return 40;
		default:
			return 40;
		}
	}

	/// <summary>
	/// 副武器最大级别 火力
	/// </summary>
	/// <returns></returns>
	public static int GetMaxFuWuQi副武器火力最大级别(int type副武器){
		// Every type, including unknown values through default, returns 999.
		switch (type副武器) {
		case 1:
			return 999;
		case 2:
			return 999;
		case 3:
			return 999;
		case 4:
			return 999;
		case 5:
			return 999;
		case 6:
			return 999;
		case 7:
			return 999;
		case 8:
			return 999;
		default:
			return 999;
		}
	}

	/// <summary>
	/// Splits the value into a whole count of the unit plus one truncated tenth. Example: 1234567
	/// with unit 1000000 gives whole 1, remainder 234567 and tenths (int)(234567 / 100000) = 2, so
	/// the result is "1.2M".
	/// </summary>
	static string _Func_单位转换(double aValue,double _constValue,string str){
		string _str = string.Empty;
		double _constVal = Math.Floor(_constValue);
		int aWhole = (int)(aValue / _constVal);
		double aRemainder = aValue - aWhole * _constVal;
		int aTenths = (int)(aRemainder / (_constVal / 10));
		// A zero tenth drops the decimal point: 1050 with unit 1000 gives "1K", not "1.0K"; 1999
		// gives "1.9K" because the tenth is truncated, not rounded.
		if (aTenths > 0) {
			_str = aWhole.ToString () + "." + aTenths.ToString () + str;
		} else {
			_str = aWhole.ToString () + str;
		}
		return _str;
	}

	/// <summary>
	/// 简单的大数字计算转换 T-G-M-K
	/// </summary>
	/// <returns>The 单位转换.</returns>
	/// <param name="aValue">A value.</param>
	public static string Func_单位转换(double aValue){
		// Picks the largest unit the value reaches: 1000^4 → T, 10^9 → G, 10^6 → M, 1000 → K.
		// Values below 1000, negatives included, use the plain double string with no suffix.
		string str = string.Empty;
		if (aValue >= Mathf.Pow (1000, 4)) {//T
			str = _Func_单位转换 (aValue, Mathf.Pow (1000, 4),"T");
		} else if (aValue >= 1000000000) {//G
			str = _Func_单位转换 (aValue,1000000000,"G");
		} else if (aValue >= 1000000) {//M
			str = _Func_单位转换 (aValue,1000000,"M");
		} else if (aValue >= 1000) {//K
			str = _Func_单位转换 (aValue,1000,"K");
		} else {
			str = aValue.ToString ();
		}
		return str;
	}
}
