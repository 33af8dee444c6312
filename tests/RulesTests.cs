// Rules the game rests on: GameUpdateCenter's costs and values, the level target,
// Func_单位转换, GamePref's defaults and debounced save, DDEvent/DDDelay with destroyed owners, the pool's reuse.
// Costs draw from Random seeded with the level, so a cost is checked to lie in [last + min + bonus, last + max - 1 + bonus]:
// neighbouring bands draw from disjoint ranges (or differ by a bonus), so a band edge moved by one level fails.
using System;
using System.IO;
using DD;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    // Fresh player per test: own PlayerPrefs file (deleted), engine reset, GamePref's session statics back to a restart's.
    public abstract class RulesSetup
    {
        /// <summary>
        /// The process id keeps separate test runs on one machine apart, but every test in this
        /// process shares the one path, which is why the constructor deletes the file before each
        /// test.
        /// </summary>
        protected static readonly string PrefsPath = Path.Combine(Path.GetTempPath(), "rules-prefs-" + Environment.ProcessId + ".json");
        /// <summary>
        /// Read from GamePref.sInstance on every access rather than captured once, so a test that
        /// calls Engine.Reset mid-way reads the instance that is current after the restart.
        /// </summary>
        protected static GamePref Pref => GamePref.sInstance;

        /// <summary>
        /// The variable is set and the old file removed before Engine.Reset, so the reset starts on
        /// this test's path with nothing saved from an earlier test.
        /// </summary>
        protected RulesSetup()
        {
            Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", PrefsPath);
            if (File.Exists(PrefsPath)) File.Delete(PrefsPath);
            Engine.Reset();
            // The first-open easing of the level target is off unless a test turns it on, as
            // LevelTarget_FirstOpenEasedByTimeAway does.
            GamePref.everyTimeFirstOpen = false;
        }

        /// <summary>
        /// Every result is widened to double so int, float and double values share one helper; both
        /// bounds are inclusive.
        /// </summary>
        protected static void InRange(double actual, double lo, double hi) => Assert.InRange(actual, lo, hi);
    }

    /// <summary>
    /// Each band is pinned by its first and last level, with the previous-level pref set to "1000",
    /// so the expected range is 1000 plus the band's draw.
    /// </summary>
    public class RulesUpgradeTests : RulesSetup
    {
        // GetFire火力: lvl <= 6 -> lvl (last value ignored); then ceil(last + Range(a, b)), b exclusive. last = 1000.
        [Theory]
        [InlineData(6, 6, 6)]
        [InlineData(7, 1001, 1003)]          // [1,4)
        [InlineData(38, 1001, 1003)]
        [InlineData(39, 1004, 1009)]         // [4,10)
        [InlineData(60, 1004, 1009)]
        [InlineData(61, 1011, 1019)]         // [11,20)
        [InlineData(73, 1011, 1019)]
        [InlineData(74, 1021, 1029)]         // [21,30)
        [InlineData(95, 1051, 1059)]         // [51,60)
        [InlineData(96, 1061, 1069)]         // [61,70)
        [InlineData(129, 1061, 1069)]
        [InlineData(130, 1100, 1998)]        // [100,999)
        [InlineData(148, 1100, 1998)]
        [InlineData(149, 2000, 10998)]       // [1000,9999)
        [InlineData(193, 2000, 10998)]
        [InlineData(194, 11000, 100998)]     // [10000,99999)
        public void FireValue_BandEdges(int lvl, double lo, double hi)
        {
            // The previous value is stored as a string. For levels up to 6 it is not read at all,
            // which is why the first row expects exactly 6.
            Pref.m火力上一级火力的值 = "1000";
            // For example, level 38 draws from [1,4) and gives 1001..1003, while level 39 draws
            // from [4,10) and gives 1004..1009; the ranges do not overlap, so moving the band edge
            // by one level breaks one of the two rows.
            InRange(GameUpdateCenter.GetFire火力(lvl), lo, hi);
        }

        // GetFireUpdateCoins火力升级费用: lvl 1 -> 236; else last(1000) + Range + bonus at 16 (5000), 30 (10000) ... 80 (60000).
        [Theory]
        [InlineData(1, 236, 236)]
        [InlineData(2, 1200, 1299)]          // [200,300)
        [InlineData(15, 1200, 1299)]
        [InlineData(16, 6301, 6998)]         // 1000 + [301,999) + 5000
        [InlineData(17, 1301, 1998)]
        [InlineData(29, 1301, 1998)]
        [InlineData(30, 12000, 12999)]       // 1000 + [1000,2000) + 10000
        [InlineData(31, 2000, 2999)]
        [InlineData(39, 2000, 2999)]
        [InlineData(40, 23000, 25999)]       // 1000 + [2000,5000) + 20000
        [InlineData(41, 3000, 5999)]
        [InlineData(49, 3000, 5999)]
        [InlineData(50, 36000, 40998)]       // 1000 + [5000,9999) + 30000
        [InlineData(51, 6000, 10998)]
        [InlineData(60, 51000, 52999)]       // 1000 + [10000,12000) + 40000
        [InlineData(61, 11000, 12999)]
        [InlineData(70, 61000, 70999)]       // 1000 + [10000,20000) + 50000
        [InlineData(71, 11000, 20999)]
        [InlineData(80, 71000, 80999)]       // 1000 + [10000,20000) + 60000
        [InlineData(90, 11000, 20999)]       // past 89: no bonus
        public void FireCost_BandEdges(int lvl, double lo, double hi)
        {
            // Same scheme as the fire value, read from the cost pref instead.
            Pref.m火力上一级升级费用 = "1000";
            // Paired rows such as 15/16/17 show the bonus applies only at exactly 16: 1000 +
            // 301..998 + 5000 gives 6301..6998, while 17 without the bonus stays at 1301..1998.
            InRange(GameUpdateCenter.GetFireUpdateCoins火力升级费用(lvl), lo, hi);
        }

        // GetShesuUpdateCoins射速升级费用: lvl 1 -> 78; last(1000) + Range + bonus doubling at 16,30,...,110 (1500..768000).
        [Theory]
        [InlineData(1, 78, 78)]
        [InlineData(2, 1080, 1149)]          // [80,150)
        [InlineData(15, 1080, 1149)]
        [InlineData(16, 2651, 2799)]         // 1000 + [151,300) + 1500
        [InlineData(29, 1151, 1299)]
        [InlineData(30, 4301, 4599)]         // 1000 + [301,600) + 3000
        [InlineData(40, 7601, 8999)]         // 1000 + [601,2000) + 6000
        [InlineData(50, 15000, 15999)]       // 1000 + [2000,3000) + 12000
        [InlineData(60, 28000, 28999)]       // + [3000,4000) + 24000
        [InlineData(70, 53000, 53999)]       // + [4000,5000) + 48000
        [InlineData(80, 102000, 102999)]     // + [5000,6000) + 96000
        [InlineData(90, 199000, 199999)]     // + [6000,7000) + 192000
        [InlineData(100, 392000, 392999)]    // + [7000,8000) + 384000
        [InlineData(110, 777000, 777999)]    // + [8000,9000) + 768000
        [InlineData(111, 9000, 9999)]
        [InlineData(120, 9000, 9999)]        // past 119: no bonus
        public void ShootSpeedCost_BandEdges(int lvl, double lo, double hi)
        {
            // Each bonus is twice the previous one, from 1500 at 16 up to 768000 at 110.
            Pref.m射速上一级升级费用 = "1000";
            // For example, level 30 gives 1000 + 301..599 + 3000 = 4301..4599, and level 29 (no
            // bonus) stays at 1151..1299.
            InRange(GameUpdateCenter.GetShesuUpdateCoins射速升级费用(lvl), lo, hi);
        }

        // Coin value and daily income upgrades share one cost table: lvl 1 -> 235; last(1000) + Range + bonus at 10,30,...
        [Theory]
        [InlineData(1, 235, 235)]
        [InlineData(9, 1200, 1299)]          // [200,300)
        [InlineData(10, 4200, 4299)]         // + 3000
        [InlineData(11, 1300, 1999)]         // [300,1000)
        [InlineData(30, 11300, 11999)]       // + 10000
        [InlineData(31, 2000, 2999)]         // [1000,2000)
        [InlineData(40, 17000, 17999)]       // + 15000
        [InlineData(50, 28000, 30999)]       // [2000,5000) + 25000
        [InlineData(60, 46000, 50999)]       // [5000,10000) + 40000
        [InlineData(61, 11000, 12999)]       // [10000,12000)
        [InlineData(70, 111000, 112999)]     // + 100000
        [InlineData(80, 113000, 115999)]     // [12000,15000) + 100000
        [InlineData(90, 116000, 120999)]     // [15000,20000) + 100000
        [InlineData(110, 221000, 230999)]    // [20000,30000) + 200000
        [InlineData(160, 421000, 430999)]    // + 400000
        [InlineData(211, 21000, 30999)]
        [InlineData(220, 421000, 430999)]    // past 210: every tenth level + 400000
        public void CoinValueAndDailyCost_BandEdges(int lvl, double lo, double hi)
        {
            // Both prefs get the same value, so one expected range checks both methods; if either
            // table drifted from the other, its own assertion fails.
            Pref.m金币价值上一级的升级费用 = "1000";
            Pref.m日常收益上一级的升级费用 = "1000";
            // For example, level 10 gives 1000 + 200..299 + 3000 = 4200..4299, and level 11 moves
            // to the next band with no bonus.
            InRange(GameUpdateCenter.GetJinbiUpdateCoins金币升级费用(lvl), lo, hi);
            InRange(GameUpdateCenter.GetDailyBonusUpdateCoins日常收益升级费用(lvl), lo, hi);
        }

        // Sub-weapon fire value: each type reads its own "m副武器N火力上一级值" (set to 1000, the others 0); lvl 1 -> 17.
        [Theory]
        [InlineData(1, 1, 17, 17)]
        [InlineData(1, 2, 1001, 1009)]       // [1,10)
        [InlineData(2, 10, 1001, 1009)]
        [InlineData(3, 11, 1011, 1029)]      // [11,30)
        [InlineData(4, 21, 1030, 1059)]      // [30,60)
        [InlineData(5, 31, 1060, 1099)]      // [60,100)
        [InlineData(6, 41, 1100, 1299)]      // [100,300)
        [InlineData(7, 100, 3600, 5599)]     // [2600,4600)
        [InlineData(8, 101, 5600, 8999)]     // [4600,8000)
        [InlineData(8, 200, 701000, 1000999)]  // [700000,1000000)
        [InlineData(2, 201, 1001000, 2000999)] // [1000000,2000000)
        public void SubWeaponFireValue_OwnPrefAndBands(int type, int lvl, double lo, double hi)
        {
            // Reflection sets all eight properties by their built names; a misspelled name makes
            // GetProperty return null and SetValue throw. Setting the other types to "0" means
            // reading the wrong type's pref drops the result, e.g. type 2 at level 2 to 1..9,
            // below the expected 1001.
            for (int t = 1; t <= 8; t++)
                typeof(GamePref).GetProperty("m副武器" + t + "火力上一级值").SetValue(Pref, t == type ? "1000" : "0");
            // Level 1 returns 17 whatever the pref holds.
            InRange(GameUpdateCenter.GetFuWuQi副武器火力(lvl, type), lo, hi);
        }

        // Sub-weapon costs read "m副武器N强度/火力上一级的升级费用" of their type (1000, the others 0).
        // strength: 1 -> 8700; <=7 [10000,100000) (+200000 at 7); <=11 [100000,200000) (+400000 at 11); else [200000,500000).
        // fire: 1 -> 47; <=16 [50,100) (+1000 at 16); <=30 [100,200) (+2000 at 30) ... 70: [2000,2500)+35000; 190: [4500,5500)+100000.
        [Theory]
        [InlineData(false, 1, 1, 8700, 8700)]
        [InlineData(false, 2, 6, 11000, 100999)]
        [InlineData(false, 3, 7, 211000, 300999)]
        [InlineData(false, 4, 8, 101000, 200999)]
        [InlineData(false, 5, 11, 501000, 600999)]
        [InlineData(false, 6, 12, 201000, 500999)]
        [InlineData(true, 1, 1, 47, 47)]
        [InlineData(true, 7, 15, 1050, 1099)]
        [InlineData(true, 8, 16, 2050, 2099)]
        [InlineData(true, 1, 17, 1100, 1199)]
        [InlineData(true, 2, 30, 3100, 3199)]
        [InlineData(true, 3, 70, 38000, 38499)]
        [InlineData(true, 4, 80, 18500, 18999)]   // [2500,3000) + 15000
        [InlineData(true, 5, 190, 105500, 106499)]
        [InlineData(true, 6, 191, 5500, 6499)]
        [InlineData(true, 7, 200, 105500, 106499)] // past 190: every tenth level + 100000
        public void SubWeaponCosts_OwnPrefAndBands(bool fire, int type, int lvl, double lo, double hi)
        {
            // Chooses which of the two pref families is seeded; only the chosen family is set
            // here, so the other keeps whatever it held.
            string kind = fire ? "火力" : "强度";
            for (int t = 1; t <= 8; t++)
                typeof(GamePref).GetProperty("m副武器" + t + kind + "上一级的升级费用").SetValue(Pref, t == type ? "1000" : "0");
            // For example, strength type 3 at level 7 gives 1000 + 10000..99999 + 200000 =
            // 211000..300999, and fire type 4 at level 80 gives 1000 + 2500..2999 + 15000 =
            // 18500..18999.
            double cost = fire ? GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(lvl, type)
                               : GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(lvl, type);
            InRange(cost, lo, hi);
        }

        // Shooting speed = 9 + lvl, never above maxShootSpeedValue 365, reached at the max level 356.
        [Theory]
        [InlineData(1, 10)]
        [InlineData(355, 364)]
        [InlineData(356, 365)]
        [InlineData(357, 365)]
        public void ShootSpeedValue_CappedAtMax(int lvl, int expected)
        {
            // 9 + 357 would be 366, so the 357 row shows the cap holds past the maximum level as
            // well as at it.
            Assert.Equal(expected, GameUpdateCenter.GetShesu射速(lvl));
        }

        // Linear values at level 1 and at their maximum level: coin 6*lvl (max 999), daily 12*lvl (max 999),
        // sub-weapon strength 600 + (lvl-1)*50 (max 40), speed max level 356 where the speed is 365.
        [Fact]
        public void LinearValues_AtFirstAndMaxLevel()
        {
            // Maximum levels come from GameUpdateCenter rather than constants, so each expected
            // product also pins the maximum: 5994 holds only if GetMaxJinbi金币价值最大级别 is 999.
            Assert.Equal(6, GameUpdateCenter.GetJinbi金币价值(1));
            Assert.Equal(5994, GameUpdateCenter.GetJinbi金币价值(GameUpdateCenter.GetMaxJinbi金币价值最大级别()));      // 999*6
            Assert.Equal(12, GameUpdateCenter.GetDailyBonus日常收益基础回报(1));
            Assert.Equal(11988, GameUpdateCenter.GetDailyBonus日常收益基础回报(GameUpdateCenter.GetMaxDailyBonus日常收益最大级别())); // 999*12
            // The type argument is 3 here; 600 is the base value at level 1.
            Assert.Equal(600f, GameUpdateCenter.GetFuWuQi副武器强度(1, 3));
            // At maximum level 40: 600 + 39 * 50 = 2550.
            Assert.Equal(2550f, GameUpdateCenter.GetFuWuQi副武器强度(GameUpdateCenter.GetMaxFuWuQi副武器强度最大级别(3), 3)); // 600+39*50
            Assert.Equal(365, GameUpdateCenter.GetShesu射速(GameUpdateCenter.GetMaxShesu射速最大级别()));
        }

        // T-G-M-K: integer part, then one truncated decimal only when it is non-zero. float(1000^4) = 999999995904.
        [Theory]
        [InlineData(0, "0")]
        [InlineData(999, "999")]
        [InlineData(1000, "1K")]
        [InlineData(1099, "1K")]             // 99/100 -> 0 tenths
        [InlineData(1100, "1.1K")]
        [InlineData(999999, "999.9K")]       // 999 K + 999/100 -> 9 tenths
        [InlineData(1000000, "1M")]
        [InlineData(2590000, "2.5M")]        // truncated, not rounded
        [InlineData(1e9, "1G")]
        [InlineData(1e12, "1T")]
        [InlineData(1.5e12, "1.5T")]
        public void UnitConversion(double value, string expected)
        {
            // For example, 2590000 is 2 M with 590000 left over; one truncated tenth gives 5, so
            // "2.5M" rather than a rounded "2.6M". For 1099 the leftover 99 gives 0 tenths, so the
            // decimal is dropped.
            Assert.Equal(expected, GameUpdateCenter.Func_单位转换(value));
        }
    }

    public class RulesLevelTargetTests : RulesSetup
    {
        /// <summary>
        /// The Text the target computation writes its coefficient into; tests read it back to check
        /// what is shown.
        /// </summary>
        Text penaltyText;

        /// <summary>
        /// A fresh EnemyManger per test gives the target computation a text_惩罚系数 to write into,
        /// separate from any other test's.
        /// </summary>
        public RulesLevelTargetTests()
        {
            var em = new GameObject("EnemyManger").AddComponent<EnemyManger>();
            em.text_惩罚系数 = penaltyText = new GameObject("text").AddComponent<Text>();
        }

        /// <summary>
        /// These are the three levels the target computation reads from the prefs.
        /// </summary>
        static void Levels(int checkpoint, int fire, int speed)
        {
            Pref.CheckpointLevel = checkpoint;
            Pref.FireLevel = fire;
            Pref.ShootSpeedLevel = speed;
        }

        // target = fire(lvl<=6: lvl) * (9 + speedLvl) * seconds * 1/2 * coeff; returns coeff.
        static double Coefficient(int fire, int speed)
        {
            // Seconds are seeded by the level, so this separate call returns the same value the
            // target used (LevelSeconds_ByLevel asserts this).
            double target = GameUpdateCenter.GetCheckPoint关卡目标();
            int seconds = GameUpdateCenter.GetCheckPointTime_游戏时间();
            // Dividing by everything but the coefficient leaves the coefficient. For example,
            // level 3 with fire 1 and speed 1: target = 1 * 10 * s * 0.5 * 2.25, and dividing by 1
            // * 10 * s * 0.5 gives 2.25. Passing the fire level as the fire value holds only
            // because every row keeps fire at 6 or below.
            return target / (fire * (9 + speed) * seconds * 0.5);
        }

        // Level seconds, seeded by the level (same every call): <=20: %5==0 or 2 -> [45,56) else [25,36); >20: %5==0 -> [65,76) else [45,56).
        [Theory]
        [InlineData(2, 45, 55)]
        [InlineData(3, 25, 35)]
        [InlineData(20, 45, 55)]
        [InlineData(21, 45, 55)]
        [InlineData(25, 65, 75)]
        public void LevelSeconds_ByLevel(int lvl, int lo, int hi)
        {
            // Level 2 is the special short-level case: it is at most 20 and not a multiple of 5,
            // yet it gets the long [45,56) range.
            Pref.CheckpointLevel = lvl;
            int t = GameUpdateCenter.GetCheckPointTime_游戏时间();
            Assert.InRange(t, lo, hi);
            // The second call checks that the seed makes the draw repeat rather than change per
            // call.
            Assert.Equal(t, GameUpdateCenter.GetCheckPointTime_游戏时间());
        }

        // Not first open: coeff = 1.5^(L-1) / 1.2^(fire+speed-2), clamped to [1, 30].
        [Theory]
        [InlineData(1, 1, 1, 1.0)]           // level 1: stored coefficient (default 1)
        [InlineData(3, 1, 1, 2.25)]          // 1.5^2
        [InlineData(3, 2, 2, 1.5625)]        // 2.25 / 1.2^2 = 2.25 / 1.44
        [InlineData(2, 5, 5, 1.0)]           // 1.5 / 1.2^8 = 0.349 -> 1
        [InlineData(9, 1, 1, 25.62890625)]   // 1.5^8
        [InlineData(10, 1, 1, 30.0)]         // 1.5^9 = 38.44 -> 30
        public void LevelTarget_DifficultyAndClamps(int checkpoint, int fire, int speed, double expected)
        {
            // The row (3, 2, 2) gives 1.5^2 / 1.2^(2+2-2) = 2.25 / 1.44 = 1.5625; comparison is to
            // 4 decimal places.
            Levels(checkpoint, fire, speed);
            Assert.Equal(expected, Coefficient(fire, speed), 4);
        }

        // A coefficient below 1 is raised to 1 when stored, and in the target even if stored below 1 (level 1 keeps the stored one).
        [Fact]
        public void LevelTarget_CoefficientBelowOne_ClampedToOne()
        {
            // The property setter raises 0.5 to 1, as the next assertion shows.
            Pref.CheckPoint难度系数 = 0.5f;
            Assert.Equal(1f, Pref.CheckPoint难度系数);
            Levels(1, 1, 1);
            // Writing the raw key bypasses the setter's clamp, so a stored 0.5 reaches the target
            // and the clamp inside the target computation is what gets checked. Level 1 is the row
            // that uses the stored coefficient.
            PlayerPrefs.SetFloat("CheckPoint难度系数", 0.5f);
            Assert.Equal(1.0, Coefficient(1, 1), 4);
            // The shown text is the clamped value, not the stored 0.5.
            Assert.Equal("1", penaltyText.text);
        }

        // First open of a session: away > 3 h -> 0.5, > 1.5 h -> 0.7, > 30 min -> 0.8, else the level's own (2.25 at level 3);
        // once only: the next target uses the level's coefficient again.
        [Theory]
        [InlineData(2 * 86400, 0.5)]
        [InlineData(10805, 0.5)]
        [InlineData(10795, 0.7)]
        [InlineData(5405, 0.7)]
        [InlineData(5395, 0.8)]
        [InlineData(1805, 0.8)]
        [InlineData(1795, 2.25)]
        public void LevelTarget_FirstOpenEasedByTimeAway(int secondsAway, double expected)
        {
            // Level 3 with fire 1 and speed 1 gives 2.25 when nothing is eased.
            Levels(3, 1, 1);
            // The thresholds are 10800, 5400 and 1800 seconds; each row sits 5 s to either side,
            // which allows for the clock moving while the test runs.
            Pref.RecordDate = DateTime.Now.AddSeconds(-secondsAway).ToString("yyyy-MM-dd HH:mm:ss");
            GamePref.everyTimeFirstOpen = true;
            // For example, 10795 s is under 3 h but over 1.5 h, so the coefficient is 0.7 in place
            // of 2.25.
            Assert.Equal(expected, Coefficient(1, 1), 4);
            // Expected is converted to float before ToString, matching a float coefficient, so 0.7
            // reads "0.7" rather than a longer double form.
            Assert.Equal(((float)expected).ToString(), penaltyText.text);
            // The flag is cleared by the target computation itself, which is what limits the
            // easing to one target.
            Assert.False(GamePref.everyTimeFirstOpen);
            Assert.Equal(2.25, Coefficient(1, 1), 4);
        }

        // No RecordDate yet: it is set to now, so nothing is eased, and the level's coefficient is clamped as on later opens.
        [Fact]
        public void LevelTarget_FirstOpenWithoutRecordDate_SetsItAndKeepsCoefficient()
        {
            // With RecordDate still null, the first call stores now, so the time away is about
            // zero and 2.25 is kept.
            Levels(3, 1, 1);
            GamePref.everyTimeFirstOpen = true;
            Assert.Equal(2.25, Coefficient(1, 1), 4);
            Assert.NotNull(Pref.RecordDate);
            // Second first-open pass: RecordDate is now recent, so there is no easing; 1.5^9 =
            // 38.44 is clamped to 30, showing the clamp also applies on the first-open path.
            Levels(10, 1, 1);
            GamePref.everyTimeFirstOpen = true;
            Assert.Equal(30.0, Coefficient(1, 1), 4);
        }
    }

    public class RulesPrefTests : RulesSetup
    {
        /// <summary>
        /// The file was deleted in the constructor, so every value here is a default rather than
        /// something read back from an earlier test.
        /// </summary>
        [Fact]
        public void Defaults_OnFreshInstall()
        {
            Assert.Equal(80, Pref.Energy);
            Assert.Equal(300, Pref.EnergyTimer);
            Assert.Equal(1, Pref.CheckpointLevel);
            Assert.Equal(1, Pref.FireLevel);
            Assert.Equal(1, Pref.ShootSpeedLevel);
            Assert.Equal(1, Pref.Coin金币价值Level);
            Assert.Equal(1, Pref.Coin日常收益Level);
            Assert.Equal("0", Pref.Coin);
            Assert.Equal(-1, Pref.Sub副武器index);
            Assert.Equal(1f, Pref.CheckPoint难度系数);
            Assert.True(Pref.firstOpen);
            Assert.True(Pref.Music);
            Assert.False(Pref.finishStartAnimation);
            Assert.Null(Pref.RecordDate);
        }

        // A setter writes PlayerPrefs at once but saves the file 1 s of game time after the FIRST change; later changes
        // inside that second ride along (the save is not pushed back).
        [Fact]
        public void Setter_SavesFileOneSecondAfterFirstChange()
        {
            // PlayerPrefs holds the value at once while the file does not exist yet; this is the
            // change that starts the one-second timer.
            Pref.Coin = "123";
            Assert.Equal("123", PlayerPrefs.GetString("Coin"));
            Assert.False(File.Exists(PrefsPath));
            Engine.Step(0.5f);
            // At t = 0.5 this change comes inside the pending second, so it rides along with the
            // save due at t = 1.
            Pref.FireLevel = 7;
            Engine.Step(0.44f);                      // t = 0.94
            Assert.False(File.Exists(PrefsPath));
            Engine.Step(0.1f);                       // t = 1.04 (a pushed-back save would wait until 1.5)
            Assert.True(File.Exists(PrefsPath));
            // After the restart both values are read back from the file, which shows the save at t
            // = 1 included the change made at 0.5.
            Engine.Reset();                          // restart: prefs reload from the file
            Assert.Equal("123", Pref.Coin);
            Assert.Equal(7, Pref.FireLevel);
        }

        // Bools are stored as 1 / -1; only 1 reads as true.
        [Fact]
        public void Bools_StoredAsOneAndMinusOne()
        {
            // False is stored as -1, not 0.
            Pref.Music = false;
            Assert.Equal(-1, PlayerPrefs.GetInt("Music"));
            Assert.False(Pref.Music);
            Pref.Music = true;
            Assert.Equal(1, PlayerPrefs.GetInt("Music"));
            // Writing 0 directly shows any value other than exactly 1 reads as false.
            PlayerPrefs.SetInt("Music", 0);
            Assert.False(Pref.Music);
        }

        [Theory]
        [InlineData(79, 79)]
        [InlineData(80, 80)]
        [InlineData(81, 80)]
        public void Energy_ClampedAt80(int set, int expected)
        {
            // 81 reads back as 80; values at or under 80 are kept as set.
            Pref.Energy = set;
            Assert.Equal(expected, Pref.Energy);
        }
    }

    public class RulesDDTests : RulesSetup
    {
        /// <summary>
        /// On matches the DDEvent callback shape (object data) and counts deliveries.
        /// </summary>
        class Counter : MonoBehaviour
        {
            public int calls;
            public void On(object data) { calls++; }
        }

        /// <summary>
        /// Both methods are private and never called here; the counts can only rise if the pool
        /// sends these messages by name.
        /// </summary>
        class PoolProbe : MonoBehaviour
        {
            public int spawned, despawned;
            void OnSpawned() { spawned++; }
            void OnDespawned() { despawned++; }
        }

        /// <summary>
        /// Each call makes a new GameObject carrying one component of type T.
        /// </summary>
        static T New<T>(string name) where T : Component => new GameObject(name).AddComponent<T>();

        [Fact]
        public void Event_DestroyedOwnerDropped_SameCallbackOncePerOwner()
        {
            var gone = New<Counter>("gone");
            var live = New<Counter>("live");
            var other = New<Counter>("other");
            DDEvent.AddListener(gone, GameEventType.CO_Coin更新, gone.On);
            DDEvent.AddListener(live, GameEventType.CO_Coin更新, live.On);
            DDEvent.AddListener(live, GameEventType.CO_Coin更新, live.On);   // same owner, same callback: once
            DDEvent.AddListener(other, GameEventType.CO_Coin更新, live.On);  // another owner, same callback: its own
            // One frame is stepped after Destroy so the destroyed object is really gone before the
            // send.
            UnityEngine.Object.Destroy(gone.gameObject);
            Engine.Step(Engine.FrameTime);
            DDEvent.SendEvent(GameEventType.CO_Coin更新, null);
            // A different event type must reach none of these listeners.
            DDEvent.SendEvent(GameEventType.FI_Fire更新, null);
            Assert.Equal(0, gone.calls);
            // live gets 2: one from its own registration, with the duplicate dropped, and one from
            // other's registration of live.On. other's own counter stays 0 because its callback is
            // live.On.
            Assert.Equal(2, live.calls);
        }

        [Fact]
        public void Delay_DestroyedOwnerDoesNotFire_KeyedReplacedAndKilled()
        {
            var owner = New<Counter>("owner");
            var keeper = New<Counter>("keeper");
            string fired = "";
            // The owned call is dropped because its owner is destroyed before it is due.
            owner.DelayCall(1f, () => fired += "owned;");
            keeper.DelayCall("k", 1f, () => fired += "first;");
            keeper.DelayCall("k", 1f, () => fired += "second;");          // same id replaces
            keeper.DelayCall("x", 1f, () => fired += "killed;");
            // "x" is removed before it fires, so "killed;" never appears.
            keeper.DelayKill("x");
            // The global call has no owner, so nothing here destroys it.
            DDDelay.DelayCall("g", 1f, () => fired += "global;");
            UnityEngine.Object.Destroy(owner.gameObject);
            Engine.Step(0.9f);
            Assert.Equal("", fired);
            // A keyed call is still reported as pending until its time has passed.
            Assert.True(DDDelay.DelayContains("k"));
            Engine.Step(0.2f);
            // At t = 1.1 only the replacing call and the global call fire, in that order.
            Assert.Equal("second;global;", fired);
            // Once fired, the key is no longer pending.
            Assert.False(DDDelay.DelayContains("k"));
        }

        // Game time: paused at timeScale 0.
        [Fact]
        public void Delay_WaitsWhileTimeScaleIsZero()
        {
            bool fired = false;
            DDDelay.DelayCall("p", 0.5f, () => fired = true);
            // Time.timeScale is a global value; it is set back to 1 inside the test so the next
            // step advances game time.
            Time.timeScale = 0;
            Engine.Step(2f);
            Assert.False(fired);
            Time.timeScale = 1;
            // 0.6 s at scale 1 passes the 0.5 s delay; the earlier 2 s at scale 0 added nothing.
            Engine.Step(0.6f);
            Assert.True(fired);
        }

        [Fact]
        public void Pool_ReusesDespawned_NamesWithThreeDigits_SendsMessages_DespawnAll()
        {
            var prefab = Engine.NewPrefab("Bullet");
            prefab.AddComponent<PoolProbe>();
            // Spawn finds the prefab by this registered name.
            Resources.Register("Bullet", prefab);
            var pool = New<DDSpawnPool>("pool");

            // Each newly made instance takes the next three-digit number.
            Transform a = pool.Spawn("Bullet"), b = pool.Spawn("Bullet");
            Assert.Equal("Bullet001", a.name);
            Assert.Equal("Bullet002", b.name);
            pool.Despawn(a);
            Assert.False(a.gameObject.activeSelf);
            Assert.Equal(1, a.GetComponent<PoolProbe>().despawned);

            Transform again = pool.Spawn("Bullet");
            // The despawned instance is handed back, not a new one.
            Assert.Same(a, again);
            Assert.True(a.gameObject.activeSelf);
            // The count is 2 because the first spawn and this reuse each send the message.
            Assert.Equal(2, a.GetComponent<PoolProbe>().spawned);
            // The third new instance is numbered 003 even though four spawns have happened, so the
            // number counts instances made, not spawns.
            Assert.Equal("Bullet003", pool.Spawn("Bullet").name);

            pool.DespawnAll();
            foreach (Transform t in pool.transform)
            {
                if (t.name.StartsWith("Bullet"))
                {
                    Assert.False(t.gameObject.activeSelf);
                    // a was despawned twice (once by hand, once by DespawnAll); the others once.
                    Assert.Equal(t == a ? 2 : 1, t.GetComponent<PoolProbe>().despawned);
                }
            }
            // Three instances in all, so reuse created no extra child.
            Assert.Equal(3, pool.transform.childCount);
        }

        // DDPool.Despawn returns an instance of any DDSpawnPool to its own pool; an object no pool made is destroyed.
        [Fact]
        public void Pool_DDPoolDespawnReturnsToOwnPool_DestroysStrangers()
        {
            Resources.Register("Coin", Engine.NewPrefab("Coin"));
            var pool = New<DDSpawnPool>("GameInit.pool");
            Transform coin = pool.Spawn("Coin");
            // Unparented first, so the return to the pool cannot come from the coin already being
            // its child.
            coin.SetParent(null);
            // DDPool.Despawn finds the pool that made the instance and returns it there,
            // reparented and inactive.
            DDPool.Despawn(coin);
            Assert.Same(pool.transform, coin.parent);
            Assert.False(coin.gameObject.activeSelf);

            var stranger = new GameObject("stranger");
            DDPool.Despawn(stranger.transform);
            // Destroy takes effect after the frame, so one frame is stepped before the check.
            Engine.Step(Engine.FrameTime);
            // Unity's == overload reports a destroyed object as null.
            Assert.True(stranger == null);
        }
    }
}
