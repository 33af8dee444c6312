/*
 * Drives a round in the main scene. Start measures the visible area, places the spawn points,
 * creates the player and shows the home screen, after a 4 s comic on first open. Func_点击开始游戏
 * spends 5 energy and switches to Game. While in Game, Update either pauses on the failure flag
 * and opens the continue panel, or calls Func_过关成功 once damage reaches the target or no enemies
 * remain. Winning raises the checkpoint up to the final level and gives the energy back.
 */
using DD;
using System;
using System.Collections.Generic;
using UnityEngine;

/*##游戏流程-场景的中枢：首页、关卡、结算*/
public class GameInit : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so the last GameInit to wake is the one others reach.
    /// </summary>
    public static GameInit Instance;

    [NonSerialized] public GameStates curState;

    /// <summary>
    /// player is the live plane, returned by playerPoint.CreatPlayer in Start.
    /// </summary>
    public GamePlayer prefab_GamePlayer;
    [NonSerialized] public GamePlayer player;
    [NonSerialized] public HelpPlayer helpPlayer;

    public Camera gameCamera;
    public PlayerPoint playerPoint;
    public EnemyManger enemyPoint;
    public AddressBuff addressBuff;
    public DDSpawnPool pool;
    [NonSerialized] public Transform ddPool;

    //游戏区域
    [NonSerialized] public float left, right, up, down;

    /// <summary>
    /// Set by Func_过关成功; nothing in this class clears it, so Update stops testing for a pass once
    /// it holds.
    /// </summary>
    [NonSerialized] public bool isPass;
    /// <summary>
    /// A one-shot request: Update clears it and pauses, which opens the continue panel once per
    /// failure.
    /// </summary>
    [NonSerialized] public bool M_游戏失败;
    [NonSerialized] public double M_造成伤害;
    /// <summary>
    /// With both values at 0 the pass test already holds, so the target must be set before the
    /// state becomes Game.
    /// </summary>
    [NonSerialized] public double m_关卡目标;
    [NonSerialized] public int allEnemyCount;
    [NonSerialized] public int _复活次数;

    [NonSerialized] public uiBuff uiBuff_弱化病毒;
    [NonSerialized] public uiBuff uiBuff_活化病毒;
    [NonSerialized] public uiBuff uiBuff_巨化病毒;
    [NonSerialized] public uiBuff uiBuff_点石成金;
    [NonSerialized] public uiBuff uiBuff_限制移动;
    [NonSerialized] public uiBuff uiBuff_强化火力;
    [NonSerialized] public uiBuff uiBuff_强化射速;
    [NonSerialized] public uiBuff uiBuff_呼叫支援;

    [NonSerialized] public int GameBuffCount;
    [NonSerialized] public List<BuffType> buffList = new List<BuffType>();
    [NonSerialized] public List<GameBuff> gameBuffList = new List<GameBuff>();
    [NonSerialized] public BuffState lastBuffState;

    //副武器满级试用
    [NonSerialized] public bool _副武器满级试用;
    [NonSerialized] public SubWeaponType _满级解锁副武器类型;
    [NonSerialized] public bool _出现满级试用ui;

    public AudioSource bgMusic;
    public AudioClip bossMusic;

    const int 开始游戏消耗体力 = 5;

    private void Awake()
    {
        Instance = this;
        ddPool = DDPool.Root;
    }

    private void Start()
    {
        // The order matters: first the area, then the spawn points, then the player, placed at
        // playerPoint's position.
        Func_设置游戏区域();
        enemyPoint.SetPosition();
        playerPoint.SetPosition();
        player = playerPoint.CreatPlayer();
        player.transform.position = playerPoint.transform.position;
        player.SetSubWeaponBySave();
        player.Func_飞机首页进场动画();
        enemyPoint.Func_生成关卡();

        if (GamePref.sInstance.firstOpen)
        {
            GamePref.sInstance.firstOpen = false;
            UIManager.Instance.Func_首页漫画();
            // Tied to this component, so the comic stays up if GameInit is destroyed within the 4
            // s.
            this.DelayCall(4, () =>
            {
                UIManager.Instance.Func_漫画消失();
                Func_首页();
            });
        }
        else
        {
            Func_首页();
        }
    }

    private void Update()
    {
        // Home and Pause frames skip both checks.
        if (curState != GameStates.Game)
        {
            return;
        }
        if (M_游戏失败)
        {
            M_游戏失败 = false;
            curState = GameStates.Pause;
            DDEvent.SendEvent(GameEventType.player_关闭背景跟随, null);
            UIManager.Instance.ContinuePanel.gameObject.SetActive(true);
            UIManager.Instance.ContinuePanel.GetComponent<ContinuePanel>().Play();
        }
        else if (!isPass && (M_造成伤害 >= m_关卡目标 || EnemyManger.Instance.list.Count == 0))
        {
            // Either condition passes, so a round at 980/1000 damage still passes when the last
            // enemy dies.
            Func_过关成功();
        }
    }

    void Func_设置游戏区域()
    {
        // The camera at z -10 gives z = 10, so both viewport corners are taken on the z = 0 plane.
        // left and down come from (0, 0), right and up from (1, 1).
        float z = Mathf.Abs(gameCamera.transform.position.z);
        Vector3 min = gameCamera.ViewportToWorldPoint(new Vector3(0, 0, z));
        Vector3 max = gameCamera.ViewportToWorldPoint(new Vector3(1, 1, z));
        left = min.x;
        down = min.y;
        right = max.x;
        up = max.y;
    }

    //首页：进场动画，关卡对话或点击开始
    void Func_首页()
    {
        UIManager.Instance.Func_开始首页进场动画();
        int lvl = GamePref.sInstance.CheckpointLevel;
        // Dialogue appears at levels 1, 2, 6 and 7, at the final level, or when randomFailsText is
        // set; otherwise the click panel is shown.
        if (lvl == 1 || lvl == 2 || lvl == 6 || lvl == 7 || lvl == GamePref.fianlLvl || GamePref.randomFailsText)
        {
            UIManager.Instance.sayPanel.Func_遮罩显示();
        }
        else
        {
            UIManager.Instance.clickPanel.gameObject.SetActive(true);
        }
    }

    //点击面板：开始关卡
    public void Func_点击开始游戏()
    {
        // With Energy 4 only the tip shows and the state stays Home; with Energy 5 the round
        // starts and leaves 0.
        if (GamePref.sInstance.Energy < 开始游戏消耗体力)
        {
            UIManager.Instance.energyTipPanel.SetActive(true);
            return;
        }
        GamePref.sInstance.Energy -= 开始游戏消耗体力;
        UIManager.Instance.clickPanel.gameObject.SetActive(false);
        UIManager.Instance.Func_点击游戏开始动画();
        player.Func_能量动画();
        player.ControlInit();
        player.OpenControl(true);
        player.OpenShoot(true);
        player.SubWeaponFire(true);
        enemyPoint.start = true;
        // The state becomes Game only after the player and spawning are switched on.
        curState = GameStates.Game;
        DDEvent.SendEvent(GameEventType.player_启动背景跟随, null);
    }

    public void Func_过关成功()
    {
        // Set first so Update does not call this again on later frames.
        isPass = true;
        enemyPoint.start = false;
        DDEvent.SendEvent(GameEventType.player_关闭背景跟随, null);
        player.Func_飞机成功退场动画();
        // Once at fianlLvl, the level no longer rises.
        if (GamePref.sInstance.CheckpointLevel < GamePref.fianlLvl)
        {
            GamePref.sInstance.CheckpointLevel++;
        }
        // The start cost is added back on a win, so a won round costs no energy.
        GamePref.sInstance.Energy += 开始游戏消耗体力;
        UIManager.Instance.Func_胜利动画();
    }

    public void Func_过关失败()
    {
        // Stops spawning and plays the failure animations without changing curState or the level.
        enemyPoint.start = false;
        player.Func_飞机失败爆炸动画();
        UIManager.Instance.Func_失败动画();
    }

    //当前关卡病毒可能掉落的buff：前4关只有增益buff
    public void Func_根据关卡等级设置buffList()
    {
        // Rebuilt each call: 5 entries below level 5 and 8 from level 5 on.
        buffList.Clear();
        buffList.Add(BuffType.buff_强化射速);
        buffList.Add(BuffType.buff_强化火力);
        buffList.Add(BuffType.buff_点石成金);
        buffList.Add(BuffType.buff_呼叫支援);
        buffList.Add(BuffType.buff_弱化病毒);
        if (GamePref.sInstance.CheckpointLevel >= 5)
        {
            buffList.Add(BuffType.buff_活化病毒);
            buffList.Add(BuffType.buff_巨化病毒);
            buffList.Add(BuffType.buff_限制移动);
        }
    }

    //巨型病毒出现时切换背景音乐
    public void Func_切换背景声音()
    {
        // Swaps the clip and restarts playback from the start.
        bgMusic.clip = bossMusic;
        bgMusic.Play();
    }
}
