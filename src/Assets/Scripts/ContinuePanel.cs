/*
 * Runs a revive offer. Play restarts a coroutine that pops the panel in, drains fill over 3 s
 * while counting 3, 2, 1, and on timeout hides the panel and calls GameInit.Instance.Func_过关失败.
 * Func_点击复活 shows a reward ad if one is ready. A completed ad stops the countdown and puts the
 * player back into play; any other outcome fails the level the same way as the timeout.
 */
using DD;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ContinuePanel : MonoBehaviour
{
    public Image fill;
    public Text text;
    private Transform root;
    public Transform bt;
    public Image image;
    public Sprite enSp;
    private Tweener tw;
    bool m_点击复活;
    Coroutine cor;
    private void Awake()
    {
        root = transform.Find("root");
    }
    private void Start()
    {
        if (!GamePref.Cn)
        {
            image.sprite = enSp;
        }
        // The button pulses between its current scale and 0.8 every 0.4 s forever.
        bt.DOScale(0.8f, 0.4f).SetEase(Ease.Linear).SetLoops(-1, LoopType.Yoyo);
    }
    private void Update()
    {
    }
    IEnumerator IPlay()
    {
        GamePool.Music_复活倒计时(this);
        root.localScale = Vector3.zero;
        root.DOScale(1, 0.5f);
        // The countdown starts only after the 0.5 s pop-in has finished.
        yield return new WaitForSeconds(0.5f);
        {
            // A fill tween left from an earlier run is killed and fill reset to 1 before the new 3
            // s drain begins.
            if (tw != null)
            {
                tw.Kill();
                fill.fillAmount = 1;
            }
            tw = fill.DOFillAmount(0, 3);
            text.text = 3.ToString();
        }
        yield return new WaitForSeconds(1);
        {
            text.text = 2.ToString();
        }
        yield return new WaitForSeconds(1);
        {
            text.text = 1.ToString();
        }
        // 3.5 s after Play the panel closes and the level fails, unless Func_点击复活 has stopped the
        // coroutine first.
        yield return new WaitForSeconds(1);
        UIManager.Instance.ContinuePanel.gameObject.SetActive(false);
        GameInit.Instance.Func_过关失败();
    }

    public void Play()
    {
        // Stopping the old run first keeps two countdowns from both failing the level.
        if (cor != null)
        {
            StopCoroutine(cor);
        }
        cor = StartCoroutine(IPlay());
    }

    public void Func_点击复活()
    {
        DDLog.Log("点击复活");
        GamePool.Music_按钮(this);
        if (DDAd.sInstance.RewardAdIsReady())
        {
            DDAd.sInstance.RewardAdShow((aSuccess) =>
            {
                if (aSuccess)
                {
                    DDLog.Log("看完了广告");

                    // Stops the countdown so it cannot fail the level after the revive. The player
                    // is then reactivated with a shield, control, shooting and sub-weapon fire,
                    // and the revive count goes up.
                    GameInit.Instance.curState = GameStates.Game;
                    StopCoroutine(cor);
                    gameObject.SetActive(false);
                    m_点击复活 = true;
                    GameInit.Instance.player.gameObject.SetActive(true);
                    GameInit.Instance.player.Func_开启保护罩();

                    GameInit.Instance.player.OpenControl(true);
                    GameInit.Instance.player.OpenShoot(true);
                    GameInit.Instance.player.SubWeaponFire(true);
                    GameInit.Instance.player.enterGame = true;
                    DDEvent.SendEvent(GameEventType.player_启动背景跟随, null);
                    GameInit.Instance._复活次数++;
                    GamePref.randomFailsText = false;
                 
                }
                else
                {
                    DDLog.Log("没有成功看完广告");
                    UIManager.Instance.ContinuePanel.gameObject.SetActive(false);
                    GameInit.Instance.Func_过关失败();
                }
            });
        }
        else
        {
            DDLog.Log("广告没有准备好");
            UIManager.Instance.ContinuePanel.gameObject.SetActive(false);
            GameInit.Instance.Func_过关失败();
        }
    }
       
}
