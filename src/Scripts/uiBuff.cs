/*
 * Runs one timed buff shown as a HUD icon. SetType must come first: it sets type and picks the
 * icon for that type and language, and SetGameInitUIbuff switches on type to fill GameInit's slot
 * and apply the effect. Init starts a 10 s countdown that Update shows by draining fill. At the
 * end, Func_buff结束 undoes the effect and clears the slot before the icon goes to
 * AddressBuff.RemoveUIBuff. AnimationExit shrinks the icon and returns it to GamePool.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/*##buff图标：持续期间buff生效，时间到撤销效果、离开HUD并回收*/
public class uiBuff : MonoBehaviour
{
    public Image image;
    public Image fill;//剩余时间
    public float timer;
    public BuffType type;

    Transform root;
    float time = 0.25f;
    float buffTime = 10f;//buff持续时间
    /// <summary>
    /// Multipliers written to EnemyManger or the player while the buff is on; ending the buff
    /// writes 1 back.
    /// </summary>
    float factor_病毒弱化 = 0.5f;
    float factor_病毒活化 = 1.5f;
    float factor_限制移动 = 0.5f;
    /// <summary>
    /// Set by Init and cleared on expiry, so the end steps run once and an idle pooled icon does
    /// nothing until its next Init.
    /// </summary>
    bool run;

    private void Awake()
    {
        root = transform.Find("root");
    }

    private void Update()
    {
        if (!run)
        {
            return;
        }
        timer += Time.deltaTime;
        // fill runs from 1 to 0 over buffTime: 2.5 s in, it reads 0.75.
        fill.fillAmount = 1 - timer / buffTime;
        if (timer >= buffTime)
        {
            run = false;
            Func_buff结束();
            GameInit.Instance.addressBuff.RemoveUIBuff(this);
        }
    }

    public void Init()
    {
        timer = 0;
        fill.fillAmount = 1;
        run = true;
    }

    public void SetType(BuffType _type)
    {
        type = _type;
        var res = ResourceReference.Instance;
        bool cn = GamePref.Cn;
        // A type with no case leaves the sprite as it was.
        switch (type)
        {
            case BuffType.buff_弱化病毒: image.sprite = cn ? res.sp弱化怪物 : res.ensp弱化怪物; break;
            case BuffType.buff_活化病毒: image.sprite = cn ? res.sp活化怪物 : res.ensp活化怪物; break;
            case BuffType.buff_巨化病毒: image.sprite = cn ? res.sp巨化怪物 : res.ensp巨化怪物; break;
            case BuffType.buff_点石成金: image.sprite = cn ? res.sp点石成金 : res.ensp点石成金; break;
            case BuffType.buff_限制移动: image.sprite = cn ? res.sp限制移动 : res.ensp限制移动; break;
            case BuffType.buff_强化火力: image.sprite = cn ? res.sp强化火力 : res.ensp强化火力; break;
            case BuffType.buff_强化射速: image.sprite = cn ? res.sp强化射速 : res.ensp强化射速; break;
            case BuffType.buff_呼叫支援: image.sprite = cn ? res.sp呼叫支援 : res.ensp呼叫支援; break;
        }
    }

    /// <summary>
    /// 登记到GameInit并开始生效
    /// </summary>
    public void SetGameInitUIbuff()
    {
        var game = GameInit.Instance;
        switch (type)
        {
            case BuffType.buff_弱化病毒:
                game.uiBuff_弱化病毒 = this;
                EnemyManger.Instance.factor_病毒弱化 = factor_病毒弱化;
                break;
            case BuffType.buff_活化病毒:
                game.uiBuff_活化病毒 = this;
                EnemyManger.Instance.factor_病毒活化 = factor_病毒活化;
                break;
            // For this type and for 强化射速, the slot is the only change made here.
            case BuffType.buff_巨化病毒:
                game.uiBuff_巨化病毒 = this;
                break;
            case BuffType.buff_点石成金:
                game.uiBuff_点石成金 = this;
                // 点石成金 and 强化火力 share lastBuffState: the one started last sets it, and ending
                // either falls back to the other if its slot is still set, else to 蓝色.
                game.lastBuffState = BuffState.点石成金;
                break;
            case BuffType.buff_限制移动:
                game.uiBuff_限制移动 = this;
                game.player.playerControl.factor_限制移动 = factor_限制移动;
                break;
            case BuffType.buff_强化火力:
                game.uiBuff_强化火力 = this;
                game.lastBuffState = BuffState.增强火力;
                break;
            case BuffType.buff_强化射速:
                game.uiBuff_强化射速 = this;
                break;
            case BuffType.buff_呼叫支援:
                game.uiBuff_呼叫支援 = this;
                game.helpPlayer = GamePool.SpawnHelpPlayer(this).GetComponent<HelpPlayer>();
                // Places the helper at x 0, one unit below game.down: with down at -5 it starts at
                // (0, -6, 0).
                game.helpPlayer.transform.position = (game.down - 1) * Vector3.up;
                game.helpPlayer.SetTarget(game.player.transform);
                break;
        }
    }

    /// <summary>
    /// 撤销效果并从GameInit移除
    /// </summary>
    private void Func_buff结束()
    {
        var game = GameInit.Instance;
        switch (type)
        {
            case BuffType.buff_弱化病毒:
                game.uiBuff_弱化病毒 = null;
                EnemyManger.Instance.factor_病毒弱化 = 1f;
                break;
            case BuffType.buff_活化病毒:
                game.uiBuff_活化病毒 = null;
                EnemyManger.Instance.factor_病毒活化 = 1f;
                break;
            case BuffType.buff_巨化病毒:
                game.uiBuff_巨化病毒 = null;
                break;
            case BuffType.buff_点石成金:
                game.uiBuff_点石成金 = null;
                game.player.rotateCoin.SetActive(false);
                game.lastBuffState = game.uiBuff_强化火力 != null ? BuffState.增强火力 : BuffState.蓝色;
                break;
            case BuffType.buff_限制移动:
                game.uiBuff_限制移动 = null;
                game.player.playerControl.factor_限制移动 = 1f;
                break;
            case BuffType.buff_强化火力:
                game.uiBuff_强化火力 = null;
                game.lastBuffState = game.uiBuff_点石成金 != null ? BuffState.点石成金 : BuffState.蓝色;
                break;
            case BuffType.buff_强化射速:
                game.uiBuff_强化射速 = null;
                break;
            case BuffType.buff_呼叫支援:
                game.uiBuff_呼叫支援 = null;
                // GoBack runs on the helper before GameInit drops its reference to it.
                game.helpPlayer.GoBack();
                game.helpPlayer = null;
                break;
        }
    }

    public void AnimationEnter()
    {
        root.localScale = Vector3.zero;
        root.DOScale(1, time);
    }

    /// <summary>
    /// 由AddressBuff.RemoveUIBuff调用，结束后回收
    /// </summary>
    public void AnimationExit()
    {
        // The icon is despawned only when the 0.25 s shrink completes.
        root.DOScale(0, time).OnComplete(() =>
        {
            GamePool.Despawn(this);
        });
    }
}
