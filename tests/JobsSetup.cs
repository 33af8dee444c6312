// Shared fixture for the play and menu tests: a fresh player on its own PlayerPrefs file, the game's session
// statics as on a restart, the start booted through Host; each test ends with no game errors.
using System;
using DD;
using UnityEngine;
using Xunit;

namespace Tests
{
    // RulesSetup's fresh player (own prefs file, engine reset), with the other session statics reset and the game booted
    public abstract class JobsSetup : RulesSetup, IDisposable
    {
        protected JobsSetup()
        {
            // These statics live for the whole process, so each test resets them to a restart's
            // values.
            GamePref.wudi = GamePref.isGuide = GamePref.isGreenBox = GamePref.randomFailsText = GamePref.clickTuXing = false;
            GamePref.Cn = true;
            GamePref.locked = true;
            // Ads start off. Tests that need a revive turn them on.
            DDAd.sInstance.SetForTest(false, false);
            Host.Boot();
        }

        /// <summary>Saved progress for the next boot: sets it (e.g. p => p.CheckpointLevel = 5), writes the file, boots again.</summary>
        protected static void Reboot(Action<GamePref> save = null)
        {
            save?.Invoke(Pref);
            // Saving writes the file that Host.Boot then reloads.
            PlayerPrefs.Save();
            Host.Boot();
        }

        protected static void Run(float seconds) => Engine.Step(seconds);

        // kills the first live virus through the game's own Enemy.Hurted, as a sub-weapon hit does
        protected static bool KillOne()
        {
            // activeInHierarchy skips hidden split children. Hp >= 1 skips a virus already at 0.
            var e = EnemyManger.Instance.list.Find(v => v.gameObject.activeInHierarchy && v.Hp >= 1);
            // Nothing happens when no virus is found, and KillOne returns false.
            e?.Hurted(e.Hp);
            return e != null;
        }

        /// <summary>Steps until main's home screen is up (2 s boot, + 4 s comic on the very first open unless comicSeen).</summary>
        protected static void ToHome(bool comicSeen = true)
        {
            // A reboot is needed only when the comic would otherwise show.
            if (comicSeen && Pref.firstOpen) Reboot(p => p.firstOpen = false);
            // 3 s covers the 2 s boot and 1 s for the widgets. 7 s adds the 4 s comic.
            Run(comicSeen ? 3f : 7f);
        }

        /// <summary>From the home screen: taps through the dialog while it shows, then the click panel's start.</summary>
        protected static void StartLevel()
        {
            // This taps through at most 5 dialog pages.
            for (int i = 0; i < 5 && UIManager.Instance.sayPanel.gameObject.activeSelf; i++)
            {
                Host.Tap("SayPanel.Func_点击继续");
                Run(0.5f);
            }
            Host.Tap("GameInit.Func_点击开始游戏");
        }

        public virtual void Dispose()
        {
            // Touches are cleared so no finger leaks into the next test.
            Input.ClearTouches();
            Assert.Empty(Engine.Errors);
        }
    }
}
