// Play tests: the game driven through Host like a player (time, touches, taps).
// Extra viruses come from the game's own spawn path (EnemyManger.Func_生成一个enemgy + SetHP, as EnemyManger does),
// placed by hand relative to the plane; damage outside the main gun goes through Enemy.Hurted, the sub-weapons' hit.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DD;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Plays the game through Host like a player and checks the result in the GameInit, UIManager
    /// and EnemyManger singletons after each stretch of time passed to Run. Play reboots on a
    /// chosen save, opens the home screen and starts a level. Spawn then adds viruses at a set
    /// offset from the plane, and Drops records how much health one of them loses in each frame.
    /// Tests that measure damage therefore call Play, then Spawn, then Drops, in that order. GunOff
    /// lifts the finger so a level's own viruses are not shot while a test waits. Most tests set
    /// the static GamePref.wudi right after Play, so that viruses placed near the plane do not end
    /// the run.
    /// </summary>
    public class JobsPlayTests : JobsSetup
    {
        static GameInit G => GameInit.Instance;
        static UIManager UI => UIManager.Instance;
        static EnemyManger EM => EnemyManger.Instance;
        /// <summary>
        /// GetComponentsInChildren skips inactive objects by default, so this counts only bullets
        /// still live under the pool. Spent bullets parked there inactive are not counted, which is
        /// why it can fall back to 0 once shots have flown off.
        /// </summary>
        static int Bullets => G.pool.GetComponentsInChildren<Bullet>().Length;
        /// <summary>
        /// Transform.Find looks only at direct children with this exact name. The tests read this
        /// child's localScale as the progress of a widget's scale-in or scale-out.
        /// </summary>
        static Transform Root(Component c) => c.transform.Find("root");

        // a level past the dialogs (3), started from the home screen
        static void Play(int level = 3, Action<GamePref> save = null)
        {
            // firstOpen = false keeps the comic from playing. The save callback runs last, so a
            // test can override the level or set other fields such as FireLevel or Sub副武器index.
            Reboot(p => { p.firstOpen = false; p.CheckpointLevel = level; save?.Invoke(p); });
            ToHome();
            StartLevel();
        }

        // a virus made as EnemyManger makes one, its split children hidden as the level hides them, placed at plane + (dx, dy)
        static Enemy Spawn(EnemyType type, float dx, float dy, double hp = 100000, Enemy.EnemySize size = Enemy.EnemySize.Size5)
        {
            // Takes the virus from EnemyManger's own factory. As the Hits test shows, that factory
            // hands a dead virus back out again, so the object returned may have been reused.
            var e = EM.Func_生成一个enemgy(type);
            // The size goes in before the radius, health, colour and split calls so they all see
            // it; a Size4 virus splits into 2 children in the Hits test.
            e.size = size;
            e.SetRadius();
            e.SetHP(hp);
            e.SetColor();
            // Division builds the child viruses that appear when this one dies.
            e.Division();
            // isParent marks this as a top-level virus, the kind the wave tests count among the
            // live viruses.
            e.isParent = true;
            // Recurses through every level of children, not only the first, so only the parent is
            // visible until it dies.
            void Hide(Enemy x) { foreach (var c in x.child) { c.gameObject.SetActive(false); Hide(c); } }
            Hide(e);
            // The offset is in world units from the plane, so (0, 3) places the virus 3 units
            // straight above it.
            e.SetPosition(G.player.transform.position + new Vector3(dx, dy, 0));
            return e;
        }

        // per-frame Hp drops of a virus over some time (or until one satisfies `until`)
        static List<double> Drops(Enemy e, float seconds, Func<double, bool> until = null)
        {
            var drops = new List<double>();
            // The loop runs one frame per pass until the time is used up. Passing Engine.FrameTime
            // therefore runs exactly one frame, which the Hits test relies on.
            for (double last = e.Hp; seconds > 0; seconds -= Engine.FrameTime)
            {
                Run(Engine.FrameTime);
                // Only losses are recorded; a frame in which the virus heals adds nothing. last
                // still moves to the new Hp, so the next loss is measured from the healed value.
                if (last - e.Hp > 0) drops.Add(last - e.Hp);
                last = e.Hp;
                // The check runs on the newest recorded drop. Frames with no drop recheck an older
                // one that already failed the test, so they cannot end the loop.
                if (until != null && drops.Count > 0 && until(drops[^1])) break;
            }
            return drops;
        }

        // finger down and up: the main gun stops (and stays off)
        static void GunOff()
        {
            // Each touch phase gets its own frame, so the game sees the finger go down before it
            // sees it go up. As the drag test shows, the finger-up also slows viruses to a speed
            // factor of 0.1.
            Host.Touch(TouchPhase.Began, 0.5f, 0.25f);
            Run(Engine.FrameTime);
            Host.TouchUp();
            Run(Engine.FrameTime);
        }

        [Fact]
        public void Boot_LoadsMainAfterTwoSeconds()
        {
            // Checks both sides of the 2 s mark: at 1.9 s the start scene is still active and no
            // GameInit exists; 0.2 s later main is active and one does.
            Run(1.9f);
            Assert.Equal("start", SceneManager.GetActiveScene().name);
            Assert.Null(Host.Live<GameInit>());
            Run(0.2f);
            Assert.Equal("main", SceneManager.GetActiveScene().name);
            Assert.NotNull(Host.Live<GameInit>());
        }

        [Fact]
        public void Home_ComicOnFirstOpenOnly_ThenWidgetsEnter()
        {
            Run(2.1f);
            // The first and last comic panels are both up at 2.1 s, and no dialog is showing yet.
            Assert.True(UI.p0.gameObject.activeSelf && UI.p4.gameObject.activeSelf);
            Assert.False(UI.sayPanel.gameObject.activeSelf);
            Run(3.8f);
            Assert.True(UI.p0.gameObject.activeSelf);
            Run(0.2f);                                            // 4 s of comic, then the home screen
            Assert.False(UI.p0.gameObject.activeSelf);
            Assert.True(UI.sayPanel.gameObject.activeSelf);       // level 1's dialog
            // Just after the comic ends the title is still scaling in; one more second brings it,
            // and the coin widget, to full size.
            Assert.InRange(Root(UI.title_Address).localScale.x, 0f, 0.99f);
            Run(1);
            Assert.Equal(1f, Root(UI.title_Address).localScale.x, 3);
            Assert.Equal(1f, Root(UI.coin_Address).localScale.x, 3);

            Host.Boot();                                          // restart on the same saved prefs: no comic
            Run(2.1f);
            Assert.False(UI.p0.gameObject.activeSelf);
            Assert.True(UI.sayPanel.gameObject.activeSelf);
        }

        [Fact]
        public void StartLevel_SpendsEnergy_HomeLeaves_WavesCome()
        {
            ToHome();
            // A level costs 5 energy here, 80 down to 75.
            Assert.Equal(80, Pref.Energy);
            StartLevel();
            GunOff();                                             // so that no virus of the wave is shot down
            Assert.Equal(75, Pref.Energy);
            Assert.Equal(GameStates.Game, G.curState);
            Assert.False(UI.clickPanel.gameObject.activeSelf);
            int first = EM.m_firstList.Count, second = EM.m_secondList.Count;
            Assert.True(first > 0 && second > 0);
            // Right after the level starts no virus is on screen; the first wave enters within the
            // next 3 s.
            Assert.DoesNotContain(EM.list, e => e.gameObject.activeSelf);
            Run(3);
            Assert.Equal(0f, Root(UI.title_Address).localScale.x, 3);
            Assert.Empty(EM.m_firstList);                         // the first wave is out, the second waits for its damage
            Assert.Equal(second, EM.m_secondList.Count);
            // Counting only parents leaves out the hidden split children, so the live count
            // matches the first wave's list size exactly.
            Assert.Equal(first, EM.list.Count(e => e.gameObject.activeSelf && e.isParent));
        }

        [Fact]
        public void StartLevel_ShortOfEnergy_OpensTipOnly()
        {
            // 3 energy is short of the 5 that a level costs.
            Reboot(p => { p.firstOpen = false; p.CheckpointLevel = 3; p.Energy = 3; });
            ToHome();
            // The start handler is tapped by name rather than through StartLevel, so that the
            // refusal can be observed.
            Host.Tap("GameInit.Func_点击开始游戏");
            Run(1);
            Assert.True(UI.energyTipPanel.activeSelf);
            Assert.Equal(3, Pref.Energy);
            Assert.NotEqual(GameStates.Game, G.curState);
            Assert.True(UI.clickPanel.gameObject.activeSelf);
            Assert.DoesNotContain(EM.list, e => e.gameObject.activeSelf);
        }

        [Fact]
        public void DragSteersInsideArea_FingerDownFires_FingerUpStopsAndSlows()
        {
            Play();
            GamePref.wudi = true;
            int ups = 0;
            DDEvent.AddListener(G, GameEventType.FingerUp_手指抬起, _ => ups++);
            // The finger starts at (0.5, 0.25) of the screen; the drags that follow are measured
            // from there.
            Host.Touch(TouchPhase.Began, 0.5f, 0.25f);
            Run(0.1f);
            Host.Touch(TouchPhase.Moved, 0.3f, 0.2f);             // a small drag: the plane follows by 1.5x the finger
            Run(0.1f);
            // The finger moves 0.3 - 0.5 = -0.2 of the screen in x, and -0.2 × 10.8 × 1.5 = -3.24.
            // That is compared with the plane's absolute x, so the plane starts at x 0.
            Assert.Equal(-0.2f * 10.8f * 1.5f, G.player.transform.position.x, 2);
            Host.Touch(TouchPhase.Moved, 1f, 1f);                 // far past a corner: held at the edges
            Run(0.1f);
            // A drag far past the top right holds the plane at exactly G.right and G.up.
            Assert.Equal(new Vector2(G.right, G.up), (Vector2)G.player.transform.position);
            Host.Touch(TouchPhase.Moved, 0f, 0f);
            Run(0.1f);
            Assert.Equal(new Vector2(G.left, G.down), (Vector2)G.player.transform.position);
            Assert.Equal(1f, EM.speedFactor);

            Host.TouchUp();
            // 1.5 s is long enough for every bullet already fired to leave, so the count can reach
            // 0.
            Run(1.5f);
            Assert.Equal(1, ups);
            Assert.Equal(0.1f, EM.speedFactor);
            Assert.Equal(0, Bullets);                             // no new shots, the old ones have flown off
            // A new touch, even one in a corner, restarts both the gun and full virus speed.
            Host.Touch(TouchPhase.Began, 0f, 0f);
            Run(0.3f);
            Assert.True(Bullets > 0);
            Assert.Equal(1f, EM.speedFactor);
        }

        [Fact]
        public void Hits_DamageByFireLevel_DeathSplitCoinsBuffPool()
        {
            Play(save: p => p.FireLevel = 5);
            GamePref.wudi = true;
            // Fire level 5 gives 5 damage a bullet, so the 40-health virus takes 40 / 5 = 8 hits.
            double fire = GameUpdateCenter.GetFire火力(5), coin = GameUpdateCenter.GetJinbi金币价值(Pref.Coin金币价值Level);
            Assert.Equal(5, fire);
            var e = Spawn(EnemyType.Type_Empty普通病毒, 0, 3, 40, Enemy.EnemySize.Size4);
            var children = e.child.ToList();
            Assert.Equal(2, children.Count);
            double coins = double.Parse(Pref.GamingCoin);
            var drops = new List<double>();
            // The loop steps one frame at a time for at most 150 frames, stopping as soon as the
            // virus reaches 0.
            for (int i = 0; i < 150 && e.Hp > 0; i++) drops.AddRange(Drops(e, Engine.FrameTime));
            Assert.Equal(0, e.Hp);
            Assert.Equal(40, drops.Sum());
            // Several bullets can land in one frame, so each frame's drop is a multiple of 5
            // rather than exactly 5.
            Assert.All(drops, d => Assert.Equal(0, d % fire));
            Assert.False(e.gameObject.activeSelf);
            // A dead virus is moved under ddPool and taken out of EM.list.
            Assert.Same(G.ddPool, e.transform.parent);
            Assert.DoesNotContain(e, EM.list);
            Assert.All(children, c => Assert.True(c.gameObject.activeSelf));
            // The kill adds exactly one coin value for the current coin level to the coins of the
            // run.
            Assert.Equal(coins + coin, double.Parse(Pref.GamingCoin));
            Assert.Single(G.gameBuffList);                        // the first kill always drops a buff
            Assert.True(G.gameBuffList[0].gameObject.activeSelf);
            // The factory hands back the same dead object, which shows it is reused.
            Assert.Same(e, EM.Func_生成一个enemgy(EnemyType.Type_Empty普通病毒));
        }

        [Fact]
        public void SkinsByHealth_DefenceShieldBlocksHits()
        {
            Play();
            GamePref.wudi = true;
            var res = ResourceReference.Instance;
            var tiers = new HashSet<int>();
            // Checks the level's own viruses together with one healer spawned at half the maximum
            // health, so that at least one mid tier is present.
            foreach (var v in EM.list.Concat(new[] { Spawn(EnemyType.Type_CureOther治愈病毒, 4, 8, EM.m_maxEnemyHp / 2) }))
            {
                // Takes the run of CJK characters just before 病毒 at the end of the type name and
                // uses it to build the name of the matching sprite-array field.
                string kind = Regex.Match(v.type.ToString(), "(\\p{IsCJKUnifiedIdeographs}+)病毒$").Groups[1].Value;
                // Reads the skin as the first MonoBehaviour that is not the Enemy, then reads its
                // outSideSprite field by reflection.
                var skin = v.GetComponents<MonoBehaviour>().First(c => !(c is Enemy));
                var sprite = (SpriteRenderer)skin.GetType().GetField("outSideSprite").GetValue(skin);
                var arr = (Sprite[])typeof(ResourceReference).GetField("m_" + kind + "病毒OutSpriteArr").GetValue(res);
                int tier = 0;
                // Finds the first k from 1 to 8 with Hp below k/9 of the maximum, and the tier is
                // 9 - k. Health at 8/9 of the maximum or more leaves tier 0. For the healer at
                // 1/2: 4/9 ≈ 0.44 is not above 0.5, but 5/9 ≈ 0.56 is, so k = 5 and the tier is 4.
                for (int k = 1; k <= 8 && tier == 0; k++) if (v.Hp < EM.m_maxEnemyHp / 9d * k) tier = 9 - k;
                tiers.Add(tier);
                Assert.Same(arr[tier], sprite.sprite);
            }
            Assert.True(tiers.Count >= 3);

            var shield = Spawn(EnemyType.Type_Close防御病毒, 0, 3);
            Run(1);
            Assert.True(shield.Hp < 100000);                      // open: bullets hurt it
            // Waits at most 150 frames for the shield to close.
            for (int i = 0; i < 150 && !shield.close; i++) Run(Engine.FrameTime);
            Assert.True(shield.close);
            Assert.Empty(Drops(shield, 2));                       // closed: the same bullets don't
        }

        [Fact]
        public void Kinds_CureRegenSlowSuckerBoom()
        {
            Play();
            GamePref.wudi = true;
            // The healer sits 1.5 units above the hurt virus, and the self-healing virus is placed
            // separately on the right.
            var healer = Spawn(EnemyType.Type_CureOther治愈病毒, -3, 3);
            var hurt = Spawn(EnemyType.Type_Empty普通病毒, -3, 1.5f, 100);
            var regen = Spawn(EnemyType.Type_SelfCure再生病毒, 3, 3, 100);
            // Both viruses drop from 100 to 50; 3.3 s later each is at 60.
            hurt.Hurted(50);
            regen.Hurted(50);
            var slow = Spawn(EnemyType.Type_SlowDown减速病毒, 4, 8);
            var sucker = Spawn(EnemyType.Type_Sucker吸附病毒, 3, 0.5f);
            // The prey is 0.4 units right of the sucker, close enough for it to be caught within
            // 0.1 s.
            var prey = Spawn(EnemyType.Type_Empty普通病毒, 3.4f, 0.5f);
            Run(0.1f);
            Assert.Equal(0.5f, G.player.playerControl.Speed);    // the slowing line holds the plane
            Assert.True(prey.isSucked);
            Assert.Same(sucker, prey.suckerEnemy);
            var off = prey.transform.position - sucker.transform.position;
            // The sucker is moved 1 unit up, and the prey keeps its offset from the sucker to
            // three places.
            sucker.SetPosition(sucker.transform.position + Vector3.up);   // it drifts: the held virus goes with it
            Run(0.1f);
            Assert.Equal(off.x, (prey.transform.position - sucker.transform.position).x, 3);
            Assert.Equal(off.y, (prey.transform.position - sucker.transform.position).y, 3);
            // Each virus is killed by a hit equal to all of its health. Removing the slower and
            // the sucker gives back full speed and frees the prey.
            slow.Hurted(slow.Hp);
            sucker.Hurted(sucker.Hp);
            Run(0.1f);
            Assert.Equal(1f, G.player.playerControl.Speed);
            Assert.False(prey.isSucked);
            Assert.Null(prey.suckerEnemy);
            Run(3);
            Assert.Equal(60, hurt.Hp);                            // healed by the 治愈 virus along its line
            Assert.NotNull(Host.Live<CureLine>());
            Assert.Equal(60, regen.Hp);                           // healed itself
            Assert.Equal(100000, healer.Hp);

            // The plane can die from here on, so the blast's reach is what the test measures.
            GamePref.wudi = false;
            // The bomb is 1.5 units to the right, so the plane is still alive until the bomb is
            // killed.
            var boom = Spawn(EnemyType.Type_DestoryBoom爆炸病毒, 1.5f, 0);
            Run(0.1f);
            Assert.True(G.player.gameObject.activeSelf);          // beside the plane, not touching it
            boom.Hurted(boom.Hp);
            Run(0.1f);
            Assert.False(G.player.gameObject.activeSelf);         // its blast reached the cockpit
            Assert.True(UI.ContinuePanel.gameObject.activeSelf);
            // The dead bomb stays visible for up to 0.2 s before it leaves the screen and the
            // list.
            Run(0.2f);
            Assert.False(boom.gameObject.activeSelf);
            Assert.DoesNotContain(boom, EM.list);
        }

        [Fact]
        public void Kinds_FastTrackingLaunching()
        {
            Play();                                               // the gun fires on: no finger-up slowing
            GamePref.wudi = true;
            var fast = Spawn(EnemyType.Type_AddSpeed快速病毒, -4, 8);
            var plain = Spawn(EnemyType.Type_Collision碰撞病毒, 4, 8);   // the same size, another kind
            var follow = Spawn(EnemyType.Type_Follow追踪病毒, -4, 3);
            var launcher = Spawn(EnemyType.Type_CreatChild发射病毒, 4, 3, 1000);
            var weak = Spawn(EnemyType.Type_CreatChild发射病毒, -4, 12, 4);
            // All three viruses get the same upward direction and start moving together, so their
            // distances can be compared.
            foreach (var e in new[] { fast, plain, follow }) { e.curDir = Vector2.up; e.ControlMove(true); }
            Vector3 fast0 = fast.transform.position, plain0 = plain.transform.position;
            Run(0.3f);
            // In 0.3 s the fast virus must cover more than 1.3 times the distance of the plain
            // one.
            Assert.True((fast.transform.position - fast0).magnitude > 1.3f * (plain.transform.position - plain0).magnitude);

            Vector2 Toward(Enemy e) => ((Vector2)(G.player.transform.position - e.transform.position)).normalized;
            Run(2);
            // A dot product above 0.9 means the direction is within about 26° of the line to the
            // plane.
            Assert.True(Vector2.Dot(follow.curDir, Toward(follow)) > 0.9f);   // turned to the plane
            Assert.Equal(0f, plain.curDir.x);                                 // the other kind only bounced

            // Seq values above 1000 tag these two launchers. A launched virus copies its
            // launcher's seq, which is how it is found in EM.list below.
            launcher.seq = 1001;
            weak.seq = 1002;
            Run(1.5f);
            var small = EM.list.Where(v => v.seq > 1000 && v != launcher && v != weak).ToList();
            Assert.Single(small);                                 // one launched, none from the weak launcher
            Assert.Equal(launcher.seq, small[0].seq);
            Assert.Equal(Enemy.EnemySize.Size5, small[0].size);
            Assert.True(small[0].gameObject.activeSelf);
            // The launched virus's health is taken out of the launcher's, so the two add up to the
            // launcher's 1000.
            Assert.Equal(1000, launcher.Hp + small[0].Hp);        // its health came from the launcher's
            // The 4-health launcher launched nothing and kept all of its health.
            Assert.Equal(4, weak.Hp);
            Vector3 at = small[0].transform.position;
            Run(0.5f);
            Assert.NotEqual(at, small[0].transform.position);     // it moves off
        }

        [Fact]
        public void WavesOpenAtTheirDamage_BossBannerAndBackground()
        {
            Play(5);
            GamePref.wudi = true;
            GunOff();
            int second = EM.m_secondList.Count, third = EM.m_thirdList.Count;
            // The second wave opens past 90% of the first wave's health, and the third at 90% of
            // the first two together; with a firstHp of 1000, the second would open past 900
            // damage.
            double t2 = EM.firstHp * 0.9f, t3 = (EM.firstHp + EM.secondHp) * 0.9;
            Assert.All(EM.list, v => Assert.All(v.child, c => Assert.Equal(v.seq, c.seq)));   // children count in their wave
            int bg = Pref.BgIndex;
            var banner = Root(UI.bigEnemyImage);
            Assert.NotEqual(EnemyType.Type_Empty普通病毒, EM.m_bigEnemyType);
            bool opened2 = false;
            // Kills at most 600 viruses, one per 0.1 s, until the third wave opens. Each pass
            // checks that a wave opens only at its threshold and that the second stays closed
            // below its own.
            for (int i = 0; i < 600 && EM.m_thirdList.Count == third; i++)
            {
                KillOne();
                Run(0.1f);
                if (EM.m_secondList.Count < second) { Assert.True(G.M_造成伤害 > t2); opened2 = true; }
                if (EM.m_thirdList.Count < third) Assert.True(G.M_造成伤害 >= t3);
                else if (G.M_造成伤害 < t2) Assert.Equal(second, EM.m_secondList.Count);
            }
            Assert.True(opened2);
            Assert.True(EM.m_thirdList.Count < third);
            // The boss banner is caught part way through its scale animation, between 0 and 1.5.
            Assert.True(banner.gameObject.activeSelf && banner.localScale.x > 0 && banner.localScale.x < 1.5f);
            // 1.5 s later the background index has moved on, and the renderer shows that index's
            // sprite.
            Run(1.5f);
            Assert.NotEqual(bg, Pref.BgIndex);
            Assert.Same(ResourceReference.Instance.spArr[Pref.BgIndex], DALTELIOGameBG.Instance.spRender.sprite);
        }

        [Fact]
        public void Buff_IconActsForItsTimeThenEnds()
        {
            Play(save: p => p.FireLevel = 3);
            GamePref.wudi = true;
            var buff = G.player.Spawnbuff_强化火力();
            // The buff is placed on the plane, so it is picked up within 0.1 s.
            buff.transform.position = G.player.transform.position;
            Run(0.1f);
            Assert.False(buff.activeSelf);
            var icon = G.uiBuff_强化火力;
            Assert.NotNull(icon);
            Assert.Same(G.addressBuff.transform, icon.transform.parent);
            Assert.Equal(BuffState.增强火力, G.lastBuffState);
            Run(0.2f);
            // 0.2 s later the pool holds only fire bullets and no normal ones.
            Assert.Contains(G.pool.GetComponentsInChildren<Bullet>(), b => b.name.StartsWith("BulletFire"));
            Assert.DoesNotContain(G.pool.GetComponentsInChildren<Bullet>(), b => b.name.StartsWith("BulletNormal"));
            var e = Spawn(EnemyType.Type_Empty普通病毒, 0, 3);
            var drops = Drops(e, 1);
            Assert.NotEmpty(drops);
            Assert.All(drops, d => Assert.Equal(0, d % 15));     // 5x the 3 of fire level 3

            GunOff();                                             // (the level's target is not reached meanwhile)
            // 9 more seconds is past the buff's time.
            Run(9);
            // The finger goes down again so the gun fires normal bullets for the check below. The
            // icon and buff state have already been reset before any time runs.
            Host.Touch(TouchPhase.Began, 0.5f, 0.25f);
            Assert.Null(G.uiBuff_强化火力);
            Assert.Equal(BuffState.蓝色, G.lastBuffState);
            Assert.False(icon.gameObject.activeSelf);
            // With normal bullets back, at least one drop is no longer a multiple of 15.
            Assert.Contains(Drops(e, 1), d => d % 15 != 0);

            Pref.ShootSpeedLevel = 2;                             // the support plane fires at the plane's speed
            var help = G.player.Spawnbuff_呼叫支援();
            help.transform.position = G.player.transform.position;
            Run(0.1f);
            // The support plane takes the plane's addRate at shoot-speed level 2.
            Assert.Equal(G.player.playerShootBullet.addRate, G.helpPlayer.addRate);
        }

        [Theory]
        [InlineData(1, typeof(SubWeapon8))]
        [InlineData(2, typeof(SubWeapon5))]
        [InlineData(3, typeof(SubWeapon1))]
        [InlineData(4, typeof(SubWeapon2))]
        [InlineData(5, typeof(SubWeapon3))]
        [InlineData(6, typeof(SubWeapon4))]
        [InlineData(7, typeof(SubWeapon6))]
        [InlineData(8, typeof(SubWeapon7))]
        public void SubWeapon_EquippedFromSave_HurtsAVirus(int index, Type weapon)
        {
            // The save's index picks the sub-weapon component on the plane, following the table
            // above.
            Play(save: p => p.Sub副武器index = index);
            GamePref.wudi = true;
            Assert.NotNull(G.player.GetComponent(weapon));
            Host.Touch(TouchPhase.Began, 0.5f, 0.25f);            // held: main gun (1 a bullet) and sub-weapon at full rate
            var e = Spawn(EnemyType.Type_Empty普通病毒, 0, 2.5f);
            double sub = GameUpdateCenter.GetFuWuQi副武器火力(1, 1);   // 17 at level 1
            // Runs for up to 16 s and stops at the first frame whose loss reaches the sub-weapon's
            // level-1 damage.
            Assert.Contains(Drops(e, 16, d => d >= sub), d => d >= sub);  // (the bouncing balls of SubWeapon5 come every 5 s)
        }

        // 天王星's net at the top of the screen with no virus anywhere: back to the pool, not stuck there
        [Fact]
        public void SubWeapon7Net_AtTheTopWithNoVirus_BackToPool()
        {
            // No level has started, so there is no virus anywhere.
            ToHome();
            var net = GamePool.SpawnSubWeaponBullet7(G.player);
            // The net is placed 0.4 units below the top edge.
            net.transform.position = new Vector3(0, G.up - 0.4f, 0);
            Run(0.1f);
            Assert.False(net.activeSelf);
        }

        [Fact]
        public void Win_ResultScreen_LevelUp_EnergyBack()
        {
            ToHome();
            StartLevel();
            GamePref.wudi = true;
            GunOff();
            Assert.Equal(75, Pref.Energy);
            // Kills at most 600 viruses, one per 0.1 s, until the level is passed.
            for (int i = 0; i < 600 && !G.isPass; i++)
            {
                KillOne();
                Run(0.1f);
            }
            Assert.True(G.isPass);
            Assert.True(G.M_造成伤害 >= G.m_关卡目标 || EM.list.Count == 0);
            Run(1);
            Assert.True(UI.ResultPanel.gameObject.activeSelf);
            Assert.True(UI.allClear.gameObject.activeSelf);
            // Winning moves the checkpoint to level 2 and gives the 5 energy back, 75 up to 80.
            Assert.Equal(2, Pref.CheckpointLevel);
            Assert.Equal(80, Pref.Energy);
            Run(1.5f);                                            // the level path moves its mark on to level 2
            Assert.Equal("2", UI.showCurLevel.eyePos[2].GetComponentsInChildren<lvlUIprefabEye>()[0].text.text);

            // the mark gone green (its eyes shrunk away), back in the pool and reused as a blue one: its eyes again
            var green = UI.showCurLevel.eyePos[1].GetComponentsInChildren<lvlUIprefabEye>()[0];
            GamePool.Despawn(green);
            var blue = GamePool.SpawnLvlUIPrefabEye(UI.showCurLevel).GetComponent<lvlUIprefabEye>();
            // The pool returns the same object that was just despawned.
            Assert.Same(green, blue);
            blue.InitBlue(3, UI.showCurLevel.eyePos[2]);
            Assert.Equal(Vector3.one, blue.leftEyePivot.localScale);
            Assert.True(blue.rightEyePivot.gameObject.activeSelf);
        }

        [Fact]
        public void Die_ReviveByAdGivesShield_RefusedAdFails()
        {
            Play();
            // The virus is placed on the plane with the plane able to die, so one frame's contact
            // kills it.
            var hit = Spawn(EnemyType.Type_Empty普通病毒, 0, 0);
            Run(0.1f);
            Assert.False(G.player.gameObject.activeSelf);
            Assert.True(UI.ContinuePanel.gameObject.activeSelf);
            Assert.Equal(GameStates.Pause, G.curState);
            // The second argument is the one that differs between this revive and the refused one
            // below.
            DDAd.sInstance.SetForTest(true, true);
            Host.Tap("ContinuePanel.Func_点击复活");
            Assert.True(GamePref.wudi);
            Assert.True(G.player.go_保护罩.activeSelf);
            Assert.Equal(GameStates.Game, G.curState);
            // The virus is moved 4 units right, so it is not touching the plane when the
            // protection ends.
            hit.SetPosition(hit.transform.position + Vector3.right * 4);
            // The protection outlasts 4 s but is gone by 5.1 s after the revive.
            Run(4);
            Assert.True(G.player.gameObject.activeSelf);
            Assert.False(UI.ContinuePanel.gameObject.activeSelf);
            Run(1.1f);
            Assert.False(GamePref.wudi);

            DDAd.sInstance.SetForTest(true, false);
            // The virus goes back onto the plane for a second death.
            hit.SetPosition(G.player.transform.position);
            Run(0.1f);
            Assert.True(UI.ContinuePanel.gameObject.activeSelf);
            Host.Tap("ContinuePanel.Func_点击复活");
            // Refusing the ad closes the continue panel and shows the result screen without the
            // all-clear, so the level is lost.
            Run(0.5f);
            Assert.False(UI.ContinuePanel.gameObject.activeSelf);
            Assert.True(UI.ResultPanel.gameObject.activeSelf);
            Assert.False(UI.allClear.gameObject.activeSelf);
            Assert.NotEqual(GameStates.Game, G.curState);
        }
    }
}
