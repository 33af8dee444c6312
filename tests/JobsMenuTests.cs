// Menu tests: the result screen, the upgrade panels, idle coins, energy, dialogs and guides,
// settings and saved progress, driven through the handlers the scene's buttons call (Host.Tap), game time (Run) and
// saved progress written before boot (Reboot). Ads are decided here only, through DDAd.sInstance.SetForTest.
using System;
using System.Linq;
using DD;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class JobsMenuTests : JobsSetup
    {
        static UIManager UI => UIManager.Instance;
        /// <summary>
        /// Pref.Coin is stored as text, so each read parses it again and sees the latest value.
        /// </summary>
        static double Coin => double.Parse(Pref.Coin);
        /// <summary>
        /// This is local time, in the text form the tests write into RecordDate and
        /// RecordDate_energy.
        /// </summary>
        static string HoursAgo(double hours) => DateTime.Now.AddHours(-hours).ToString("yyyy-MM-dd HH:mm:ss");

        /// <summary>Saved progress (first open already done), then main's home screen.</summary>
        static void Home(Action<GamePref> save)
        {
            // firstOpen is cleared before save runs, so a test can still set it back inside save.
            Reboot(p => { p.firstOpen = false; save(p); });
            ToHome();
        }

        /// <summary>A tip that ShowTip/Play fades in: transparent at the call, opaque 0.3 s later.</summary>
        static void AssertTipShown(Graphic tip)
        {
            // Compared to three decimals, because a fade can stop just short of its end value.
            Assert.Equal(0f, tip.color.a, 3);
            Run(0.3f);
            Assert.Equal(1f, tip.color.a, 3);
        }

        // ---------------- result screen ----------------

        /// <summary>From the home screen: a level started, the plane hit (what PlayerHead sets), the revive offer
        /// with no ad ready, the fail screen with the level's coins.</summary>
        static ResultPanel ToResult(double levelCoins)
        {
            StartLevel();
            Run(0.5f);
            // Set after the level has run 0.5 s, so this amount is what the fail screen shows.
            Pref.GamingCoin = levelCoins.ToString();
            GameInit.Instance.M_游戏失败 = true;
            Run(0.1f);
            Assert.True(UI.ContinuePanel.gameObject.activeSelf);
            // With no ad ready, the revive tap falls through to the result screen.
            DDAd.sInstance.SetForTest(false, false);
            Host.Tap("ContinuePanel.Func_点击复活");
            Run(1f);
            Assert.True(UI.ResultPanel.gameObject.activeSelf);
            return UI.ResultPanel.GetComponent<ResultPanel>();
        }

        /// <summary>The claim's delay, then "main" again: a new GameInit, the home screen's click panel (level 3).</summary>
        static void AssertBackHome(GameInit before)
        {
            // This is long enough for the claim's delay and the reload of main.
            Run(2.5f);
            Assert.NotSame(before, GameInit.Instance);
            Assert.False(UI.ResultPanel.gameObject.activeSelf);
            Assert.True(UI.clickPanel.gameObject.activeSelf);
            Assert.Equal("0", Pref.GamingCoin);
        }

        [Fact]
        public void ResultScreen_X1_X3OnlyAfterWatchedAd_LuckyBarByTwo_FullBarPaysLuckyPrize()
        {
            Home(p => { p.CheckpointLevel = 3; p.Coin = "1000"; p.Luckybar = 2; });

            // x1 (an x3 without a ready ad first does nothing at all)
            var result = ToResult(40);
            // Each trip to the result screen adds 2 to the bar: 2 -> 4, then 6, 8 and 10.
            Assert.Equal(4, Pref.Luckybar);
            Assert.True(result.bt3.activeSelf);
            Assert.False(result.bt_lucky.activeSelf);
            Assert.Equal("40", result.GamingCoinText.text);
            // The x3 amount is 3 * 40 = 120.
            Assert.Equal("120", result.GamingCoinText3.text);
            // ToResult left no ad ready, so this x3 tap must change nothing, even after 2.5 s.
            Host.Tap("ResultPanel.ClickGameResultGetCoins3");
            Run(2.5f);
            Assert.Equal(1000, Coin);
            Assert.True(UI.ResultPanel.gameObject.activeSelf);
            var init = GameInit.Instance;
            Host.Tap("ResultPanel.ClickGameResultGetCoins");
            Assert.Equal(1040, Coin);
            AssertBackHome(init);

            // x3 with the ad refused: x1 only
            ToResult(40);
            Assert.Equal(6, Pref.Luckybar);
            DDAd.sInstance.SetForTest(true, false);
            init = GameInit.Instance;
            Host.Tap("ResultPanel.ClickGameResultGetCoins3");
            // The refused ad pays x1 only: 1040 + 40 = 1080.
            Assert.Equal(1080, Coin);
            AssertBackHome(init);

            // x3 with the ad watched
            ToResult(40);
            Assert.Equal(8, Pref.Luckybar);
            DDAd.sInstance.SetForTest(true, true);
            init = GameInit.Instance;
            Host.Tap("ResultPanel.ClickGameResultGetCoins3");
            // The watched ad pays x3: 1080 + 120 = 1200.
            Assert.Equal(1200, Coin);
            int coins = UnityEngine.Object.FindObjectsOfType<PrefabCoin>().Length;
            Host.Tap("ResultPanel.ClickGameResultGetCoins3");   // tapped again while the reload waits: no second ad or claim
            Host.Tap("ResultPanel.ClickGameResultGetCoins");
            Assert.Equal(coins, UnityEngine.Object.FindObjectsOfType<PrefabCoin>().Length);
            AssertBackHome(init);

            // the bar full: the lucky prize instead of x3, paid five times by LuckyPanel
            result = ToResult(40);
            // At 10 the bar is full, so the lucky button takes the place of x3.
            Assert.Equal(10, Pref.Luckybar);
            Assert.True(result.bt_lucky.activeSelf);
            Assert.False(result.bt3.activeSelf);
            Host.Tap("ResultPanel.Func_点击幸运大奖");
            Run(0.6f);
            Assert.True(UI.luckyPanel.activeSelf);
            Assert.False(UI.ResultPanel.gameObject.activeSelf);
            // The prize is five times the level's coins: 5 * 40 = 200.
            Assert.Equal("200", UI.luckyPanel.GetComponent<LuckyPanel>().prizeText.text);
            init = GameInit.Instance;
            Host.Tap("LuckyPanel.Func_点击领取");
            // 1200 + 200 = 1400, and claiming the prize empties the bar.
            Assert.Equal(1400, Coin);
            Assert.Equal(0, Pref.Luckybar);
            AssertBackHome(init);
            Assert.False(UI.luckyPanel.activeSelf);
        }

        // ---------------- upgrades ----------------

        /// <summary>One upgrade button: with its cost + 5 coins it pays, levels up and shows level, value and next cost;
        /// with 5 coins the no-gold tip and no change; at the maximum no change and "Max".</summary>
        static void AssertUpgrade(string handler, Func<int> level, Action<int> setLevel, int max, Func<int, double> cost,
            Func<int, double> value, Text levelText, Text valueText, Text nextText)
        {
            int l = level();
            // Cost + 5 leaves exactly 5 coins after a successful upgrade, and those 5 are too few
            // for the second tap.
            Pref.Coin = (cost(l) + 5).ToString();
            Host.Tap(handler);
            Assert.Equal(l + 1, level());
            Assert.Equal(5, Coin);
            Assert.Equal($"(Lv{l + 1})", levelText.text);
            Assert.Equal(GameUpdateCenter.Func_单位转换(value(l + 1)), valueText.text);
            Assert.Equal(GameUpdateCenter.Func_单位转换(cost(l + 1)), nextText.text);

            Host.Tap(handler);
            Assert.Equal(l + 1, level());
            Assert.Equal(5, Coin);
            AssertTipShown(UI.noGold_Address.image);

            // At the maximum, even 1e12 coins must buy nothing, so the balance stays exactly 1e12.
            setLevel(max);
            Pref.Coin = "1000000000000";
            Host.Tap(handler);
            Assert.Equal(max, level());
            Assert.Equal(1e12, Coin);
            Assert.Equal("Max", nextText.text);
            Run(1.5f);
        }

        [Fact]
        public void FireAndShootSpeedUpgrades_PayLevelShow_NoGoldTip_StopAtMax()
        {
            Home(p => p.CheckpointLevel = 3);
            Host.Tap("GameScrollView.Func_点击主武器");
            var panel = Host.Live<Panel1>();
            Assert.NotNull(panel);
            // This is the level 1 -> 2 fire cost, which the saved-progress test relies on (1000 -
            // 236).
            Assert.Equal(236, GameUpdateCenter.GetFireUpdateCoins火力升级费用(1));
            AssertUpgrade("Panel1.ClickUpdateFire", () => Pref.FireLevel, v => Pref.FireLevel = v,
                GameUpdateCenter.GetMaxFireLevel火力最大级别(), GameUpdateCenter.GetFireUpdateCoins火力升级费用,
                GameUpdateCenter.GetFire火力, panel.FireLevel, panel.FireValue, panel.FireNextGold);
            // each shooting-speed level fires faster than the one before (a float division)
            var shooter = GameInit.Instance.player.playerShootBullet;
            // before starts at float.MaxValue, so the first tap only has to give a finite rate.
            // Every later level must come out strictly below the one before.
            for (float before = float.MaxValue; Pref.ShootSpeedLevel < 4; before = shooter.addRate)
            {
                Pref.Coin = "1000000";
                Host.Tap("Panel1.ClickUpdateShootSpeed");
                Assert.True(shooter.addRate < before);
            }
            AssertUpgrade("Panel1.ClickUpdateShootSpeed", () => Pref.ShootSpeedLevel, v => Pref.ShootSpeedLevel = v,
                GameUpdateCenter.GetMaxShesu射速最大级别(), GameUpdateCenter.GetShesuUpdateCoins射速升级费用,
                l => GameUpdateCenter.GetShesu射速(l), panel.SSLevel, panel.SSValue, panel.SSNextGold);
        }

        [Fact]
        public void CoinValueAndDailyIncomeUpgrades_PayLevelShow_NoGoldTip_StopAtMax()
        {
            Home(p => p.CheckpointLevel = 3);
            Host.Tap("GameScrollView.Func_点击金币");
            var panel = Host.Live<Panel3>();
            Assert.NotNull(panel);
            AssertUpgrade("Panel3.Update金币价值", () => Pref.Coin金币价值Level, v => Pref.Coin金币价值Level = v,
                GameUpdateCenter.GetMaxJinbi金币价值最大级别(), GameUpdateCenter.GetJinbiUpdateCoins金币升级费用,
                l => GameUpdateCenter.GetJinbi金币价值(l), panel.m_金币价值text, panel.m_金币价值ValueText, panel.m_金币价值nextGoinText);
            AssertUpgrade("Panel3.Update日常收益", () => Pref.Coin日常收益Level, v => Pref.Coin日常收益Level = v,
                GameUpdateCenter.GetMaxDailyBonus日常收益最大级别(), GameUpdateCenter.GetDailyBonusUpdateCoins日常收益升级费用,
                GameUpdateCenter.GetDailyBonus日常收益基础回报, panel.m_日常收益text, panel.m_日常收益ValueText, panel.m_日常收益nextGoinText);
        }

        // ---------------- sub-weapons ----------------

        static int[] SubLevels(string kind) =>
            Enumerable.Range(1, 8).Select(i => (int)typeof(GamePref).GetProperty($"Sub{i}{kind}Level").GetValue(Pref)).ToArray();

        [Fact]
        public void SubWeaponPanel_LockedHint_Equip_UpgradesAllEight_FireCappedByMain_MaxTrialAfterAd()
        {
            // Level 21 keeps 水星 locked, because it needs more than level 40. The finished guide
            // keeps the guide mask away. Main fire 2 is the ceiling for sub-weapon fire.
            Home(p => { p.CheckpointLevel = 21; p.finishSubWeaponGuide = true; p.FireLevel = 2; p.Coin = "100000"; });
            var view = UI.gameScrollView;
            var player = GameInit.Instance.player;

            // 水星 unlocks after level 40: the hint says so and nothing is equipped
            Host.Tap("GameScrollView.Func_点击水星");
            Assert.Equal(-1, Pref.Sub副武器index);
            Assert.Contains("40", UI.unlock_hint_Address.text.text);
            AssertTipShown(UI.unlock_hint_Address.image);

            // 海王星 (index 2): equipped on the plane
            Host.Tap("GameScrollView.Func_点击海王星");
            Run(0.1f);
            Assert.Equal(2, Pref.Sub副武器index);
            Assert.NotNull(player.GetComponent<SubWeapon5>());
            Assert.True(view.Panel_副武器.activeSelf);

            // strength: its cost, all eight levels rise
            double coin = Coin, cost = GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(1, 2);
            // One strength upgrade raises all eight sub-weapons from 1 to 2, at the cost for level
            // 1 of index 2.
            Host.Tap("GameScrollView.Click升级强度");
            Assert.Equal(coin - cost, Coin);
            Assert.All(SubLevels("强度"), l => Assert.Equal(2, l));
            Assert.Equal("(Lv2)", view.text强度level.text);

            // fire: 1 -> 2 (main fire is 2), then it can't pass main fire: the tip, nothing changes
            coin = Coin;
            cost = GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(1, 2);
            Host.Tap("GameScrollView.Click升级火力");
            Assert.Equal(coin - cost, Coin);
            Assert.All(SubLevels("火力"), l => Assert.Equal(2, l));
            coin = Coin;
            Host.Tap("GameScrollView.Click升级火力");
            Assert.Equal(coin, Coin);
            Assert.All(SubLevels("火力"), l => Assert.Equal(2, l));
            AssertTipShown(UI.subFireOverFireTip.image);

            // the max-level trial of 土星 as the level-7 dialog offers it: only a watched ad equips it at max
            GameInit.Instance._满级解锁副武器类型 = SubWeaponType.土星_电锯;
            GameInit.Instance._出现满级试用ui = true;
            view.Init_满级试用();
            Assert.True(view.button_土星.ad.activeSelf);
            // Neither an ad that isn't ready nor one that is closed unwatched may start the trial
            // or change the equipped index.
            foreach (var (ready, watched) in new[] { (false, false), (true, false) })
            {
                DDAd.sInstance.SetForTest(ready, watched);
                Host.Tap("GameScrollView.Func_点击土星");
                Assert.False(GameInit.Instance._副武器满级试用);
                Assert.Equal(2, Pref.Sub副武器index);
            }
            DDAd.sInstance.SetForTest(true, true);
            Host.Tap("GameScrollView.Func_点击土星");
            Run(0.1f);
            Assert.True(GameInit.Instance._副武器满级试用);
            Assert.False(GameInit.Instance._出现满级试用ui);
            // 土星 is index 1, so it replaces 海王星 (index 2) and its SubWeapon5.
            Assert.Equal(1, Pref.Sub副武器index);
            Assert.NotNull(player.GetComponent<SubWeapon8>());
            Assert.Null(player.GetComponent<SubWeapon5>());
            Assert.False(view.button_土星.ad.activeSelf);
            Run(1.5f);
        }

        // ---------------- idle coins ----------------

        [Fact]
        public void IdleCoins_GrowWithTime_CappedAtADay_CollectPaysThem()
        {
            // 2 h away at daily income level 1 (12 a day-unit): floor(720 * 1.2) = 864, then +1 every 10 s
            Home(p => { p.CheckpointLevel = 3; p.RecordDate = HoursAgo(2); });
            Assert.Equal("864", Pref.CoinPool);
            Run(10);
            Assert.Equal("865", Pref.CoinPool);

            // 3 days away: a day's worth (8640 ten-second steps), and no more growth
            Home(p => p.RecordDate = HoursAgo(72));
            // 8640 steps * 1.2 = 10368. The cap holds however long the player was away, and it
            // holds while the game runs.
            Assert.Equal("10368", Pref.CoinPool);
            Run(15);
            Assert.Equal("10368", Pref.CoinPool);

            // collecting: the claim panel, then x1 pays the pool and starts it again from now
            Host.Tap("Button_GetCoin.ClickGetCoins");
            Assert.True(UI.Get3or1Panel.activeSelf);
            double coin = Coin;
            // The argument 1 chooses the x1 claim.
            Host.Tap("Button_GetCoin.Play", 1);
            Assert.Equal(coin + 10368, Coin);
            Assert.Equal("0", Pref.CoinPool);
            Run(10);
            // The pool restarts from now, so one step is floor(1.2) = 1.
            Assert.Equal("1", Pref.CoinPool);

            // 25 s short of a day away: the countdown runs out with the panel open, and the pool stops there
            Home(p => p.RecordDate = HoursAgo(24 - 25 / 3600.0));
            Run(40);
            string full = Pref.CoinPool;
            Run(30);
            Assert.Equal(full, Pref.CoinPool);
        }

        // ---------------- energy ----------------

        [Fact]
        public void Energy_OnePointPerFiveMinutes_OfflineCounted_Plus20AfterWatchedAd_NeverAbove80()
        {
            // the session's first load, 100 s away with 50 s left on the counter: its point, and the rest off the next one
            GamePref._计算能量倒计时 = false;
            Home(p => { p.CheckpointLevel = 3; p.Energy = 10; p.RecordDate_energy = HoursAgo(100 / 3600.0); p.EnergyTimer = 50; });
            Assert.Equal(11, Pref.Energy);
            // Of the 100 s away, 50 s finish the saved counter for one point, and the other 50 s
            // come off the next 300 s. That leaves 250, less the frames run since.
            Assert.InRange(Pref.EnergyTimer, 245, 250);

            // an hour away: 12 points; the five-minute counter as saved (this session's offline time already counted)
            GamePref._计算能量倒计时 = true;
            Home(p => { p.CheckpointLevel = 3; p.Energy = 10; p.RecordDate_energy = HoursAgo(1); p.EnergyTimer = 21; });
            // An hour away is 3600 / 300 = 12 points: 10 + 12 = 22.
            Assert.Equal(22, Pref.Energy);
            Home(p => { });                                 // main loaded again at once: that hour is not granted twice
            Assert.Equal(22, Pref.Energy);
            Run(15);
            Assert.Equal(22, Pref.Energy);
            // The saved counter of 21, less the 15 s just run, gives about 6.
            Assert.InRange(Pref.EnergyTimer, 5, 7);
            Run(8);                                         // the counter runs out: one point, and five minutes again
            Assert.Equal(23, Pref.Energy);
            // About 300 s again, less the 1 to 2 s that have run since the counter ran out.
            Assert.InRange(Pref.EnergyTimer, 293, 299);
            Pref.RecordDate_energy = HoursAgo(1);           // the counter's point records its time too
            Run(310);
            // Only the counter's point is added (23 + 1). The hour set on RecordDate_energy before
            // it is not granted on this reload.
            Home(p => { });
            Assert.Equal(24, Pref.Energy);

            // StartPanel's ad button: +20 only after a watched ad
            foreach (var (ready, watched) in new[] { (false, false), (true, false) })
            {
                DDAd.sInstance.SetForTest(ready, watched);
                Host.Tap("StartPanel.Func_点击看广告增加20能量");
                Assert.Equal(24, Pref.Energy);
            }
            Run(2.5f);                                      // no ad again after the tip has faded: it shows again
            Assert.False(UI.NorewardTip.activeSelf);
            DDAd.sInstance.SetForTest(false, false);
            Host.Tap("StartPanel.Func_点击看广告增加20能量");
            Assert.True(UI.NorewardTip.activeSelf);
            Assert.Equal(1f, UI.NorewardTip.GetComponent<NorewardTip>().image.color.a);
            DDAd.sInstance.SetForTest(true, true);
            Host.Tap("StartPanel.Func_点击看广告增加20能量");
            // 24 + 20 = 44.
            Assert.Equal(44, Pref.Energy);

            // the energy window's ad: +20, capped at 80; at 80 the window no longer opens
            foreach (int expected in new[] { 64, 80 })
            {
                Host.Tap("StartPanel.Func_弹出能量窗口");
                Assert.True(UI.energyTipPanel.activeSelf);
                Host.Tap("EnergyTipPanel.AddEnergy");
                Assert.Equal(expected, Pref.Energy);
                Assert.False(UI.energyTipPanel.activeSelf);
            }
            Host.Tap("StartPanel.Func_弹出能量窗口");
            Assert.False(UI.energyTipPanel.activeSelf);
            Host.Tap("StartPanel.Func_点击看广告增加20能量");
            Assert.Equal(80, Pref.Energy);
        }

        // ---------------- dialogs and guides ----------------

        [Fact]
        public void DialogsAndGuides_Levels1_2_6_7_GreenHint_NewWeaponBanner()
        {
            // level 1: +280 coins, the guide on the plane and the click panel; a finger on the plane ends the guide
            Home(p => { });
            Assert.True(UI.sayPanel.gameObject.activeSelf);
            Host.Tap("SayPanel.Func_点击继续");
            // The first dialog's continue pays 280 coins, and the test started with none.
            Assert.Equal(280, Coin);
            Assert.False(UI.sayPanel.gameObject.activeSelf);
            Assert.True(GamePref.isGuide);
            Assert.True(UI.guideMask.gameObject.activeSelf);
            Assert.Same(UI.sayPanel.playerPosUI.GetComponent<Image>(), UI.guideMask.target);
            Assert.True(UI.clickPanel.gameObject.activeSelf);
            Host.Tap("GameInit.Func_点击开始游戏");
            Run(1);
            Host.Touch(TouchPhase.Began, 0.5f, 0.3f);
            Run(0.1f);
            Host.Touch(TouchPhase.Moved, 0.5f, 0.2f);
            Run(0.1f);
            Host.TouchUp();
            Run(0.1f);
            Assert.False(GamePref.isGuide);
            Assert.False(UI.guideMask.gameObject.activeSelf);
            Assert.True(Pref.finishStartGameGuide);

            // level 2: two pages, then the click panel
            Home(p => { p.CheckpointLevel = 2; p.FireLevel = 6; p.ShootSpeedLevel = 30; });
            Host.Tap("SayPanel.Func_点击继续");
            Assert.True(UI.sayPanel.gameObject.activeSelf);
            Assert.False(UI.clickPanel.gameObject.activeSelf);
            Host.Tap("SayPanel.Func_点击继续");
            Assert.False(UI.sayPanel.gameObject.activeSelf);
            Assert.True(UI.clickPanel.gameObject.activeSelf);

            // level 2's green hint: once 10 < viruses <= 30, the game pauses under GreenBoxMask; its continue resumes
            GamePref.wudi = true;
            Host.Tap("GameInit.Func_点击开始游戏");
            Run(1);
            Host.Touch(TouchPhase.Began, 0.5f, 0.3f);
            Run(0.1f);
            Host.Touch(TouchPhase.Moved, 0.5f, 0.05f);
            // This runs at most 1200 steps of 0.1 s, and it stops as soon as the hint pauses the
            // game (timeScale 0).
            for (int i = 0; i < 1200 && Time.timeScale > 0; i++) { KillOne(); Run(0.1f); }
            var green = Host.Live<GreenBoxMask>();
            Assert.NotNull(green);
            Assert.Equal(0f, Time.timeScale);
            // 11..30 is the 10 < viruses <= 30 window in which the hint opens.
            Assert.InRange(EnemyManger.Instance.list.Count, 11, 30);
            Host.Tap("GreenBoxMask.Func_点击继续");
            Host.TouchUp();
            Assert.Equal(1f, Time.timeScale);
            Assert.False(green.gameObject.activeSelf);
            Assert.True(Pref.finishEjectGreenBox);
            GamePref.wudi = false;

            // level 6: the new-weapon banner unlocks 土星; the dialog's continue opens the guide on it; choosing it
            // brings the dialog back, whose continue opens the click panel
            Assert.False(Pref.UnlockS1);
            Home(p => p.CheckpointLevel = 6);
            // Reaching level 6 is what sets UnlockS1; it was false just before.
            Assert.True(Pref.UnlockS1);
            Run(2);
            Assert.Equal(0f, UI.newWeaponUnLock_Address.image.color.a);      // the banner flashed and hid itself
            Assert.True(UI.sayPanel.gameObject.activeSelf);
            Host.Tap("SayPanel.Func_点击继续");
            Assert.False(UI.sayPanel.gameObject.activeSelf);
            Assert.True(UI.guideMask.gameObject.activeSelf);
            Assert.Same(UI.sayPanel.tuXing.GetComponent<Image>(), UI.guideMask.target);
            Host.Tap("GameScrollView.Func_点击土星");
            Assert.Equal(1, Pref.Sub副武器index);
            Assert.False(UI.guideMask.gameObject.activeSelf);
            Assert.True(UI.sayPanel.gameObject.activeSelf);
            Assert.Equal("往后会有更多的星球前来助力，到时请领主阁下允许他们进入，协力消灭变异生物！", UI.sayPanel.str);
            Host.Tap("SayPanel.Func_点击继续");
            Assert.False(UI.sayPanel.gameObject.activeSelf);
            Assert.True(UI.clickPanel.gameObject.activeSelf);
            Assert.True(Pref.finishSubWeaponGuide);

            // level 7: the max-level trial of 土星 offered on its button
            Home(p => p.CheckpointLevel = 7);
            Host.Tap("SayPanel.Func_点击继续");
            Assert.True(UI.clickPanel.gameObject.activeSelf);
            Assert.True(GameInit.Instance._出现满级试用ui);
            Assert.Equal(SubWeaponType.土星_电锯, GameInit.Instance._满级解锁副武器类型);
            Assert.True(UI.gameScrollView.button_土星.ad.activeSelf);
            Run(2);
            // The banner stays at full alpha because nothing new was unlocked to flash it.
            Assert.Equal(1f, UI.newWeaponUnLock_Address.image.color.a);      // no new weapon, no banner
        }

        // ---------------- settings ----------------

        [Fact]
        public void SettingsButton_OpensSettingsPanel()
        {
            Home(p => p.CheckpointLevel = 3);
            Assert.False(UI.SettingPanel.gameObject.activeSelf);
            Host.Tap("Setting_Address.ClickSettingButton");
            Assert.True(UI.SettingPanel.gameObject.activeSelf);
        }

        // ---------------- saved progress ----------------

        [Fact]
        public void SavedProgress_UpgradeCoinsAndEnergy_SurviveARestart()
        {
            Home(p => { p.CheckpointLevel = 3; p.Coin = "1000"; });
            Host.Tap("GameScrollView.Func_点击主武器");
            Host.Tap("Panel1.ClickUpdateFire");
            StartLevel();
            // Starting the level spends energy, and the restart must keep this reduced value.
            Assert.Equal(75, Pref.Energy);
            Run(1.5f);                                      // GamePref's debounced save

            Host.Boot();                                    // a restart on the same PlayerPrefs file
            Run(3);
            Assert.Equal(2, Pref.FireLevel);
            // Only the level 1 -> 2 fire upgrade was paid, at 236.
            Assert.Equal(1000 - 236, Coin);
            Assert.Equal(75, Pref.Energy);
            Assert.Equal(3, Pref.CheckpointLevel);
            Host.Tap("GameScrollView.Func_点击主武器");
            Assert.Equal("(Lv2)", Host.Live<Panel1>().FireLevel.text);
        }
    }
}
