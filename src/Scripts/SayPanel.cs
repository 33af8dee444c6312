/*
 * Shows the guide dialog over a dimmed mask, types out the level's intro line, and moves the
 * tutorial forward when the player taps continue. Func_遮罩显示 opens the panel and starts the text.
 * Func_点击继续 then branches on checkpoint level: granting starter coins and pointing at the player
 * button, showing a second line before closing, starting the coating guide, unlocking the
 * max-level sub-weapon trial, or finishing the level. canClose holds the two-tap state for level
 * 2.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class SayPanel : MonoBehaviour
{
    public GameObject enTip, cnTip;
    public Image mask;
    public RectTransform dialogBox;
    public Text text;

    public string str;

    public Time time;

    Tweener twText;

    public RectTransform zhuwuqi;
    public RectTransform playerPosUI;//玩家按钮位置
    public RectTransform tuXing;

    /// <summary>
    /// Only level 2 uses this. The first tap shows a second line and sets it; the next tap closes
    /// the panel and clears it.
    /// </summary>
    bool canClose;

    void Start()
    {
        if(GamePref.Cn)
        {
            enTip.SetActive(false);
            cnTip.SetActive(true);
        }
        else
        {
            enTip.SetActive(true);
            cnTip.SetActive(false);
        }
    }

    void Update()
    {

    }

    /// <summary>
    /// The font is set before text is typed so the typing runs in the right font. The mask fades to
    /// half alpha over 0.2 seconds, and the box scales in only after that 0.2-second delay.
    /// </summary>
    public void Func_遮罩显示()
    {
        Func_设置字体();
        gameObject.SetActive(true);
        dialogBox.localScale = Vector3.zero;
        mask.color = new Color(0, 0, 0, 0);
        mask.DOFade(0.5f, 0.2f);
        dialogBox.DOScale(1, 0.2f).SetDelay(0.2f);
        str = DialogBoxText.GetStartText();
        // The tween is kept so a later tap can kill it before replacing the text.
        twText = text.DOText(str, DialogBoxText.GetTimeByStrLength(str), true, ScrambleMode.None, null);
    }

    public void Func_普通的金币动画(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Transform tran = GamePool.SpawnPrefabCoin(this);
            // Unlike the result-panel version, coins start at the world origin rather than at a
            // button.
            tran.position = Vector3.zero;
            float duration = Random.Range(0.75f, 1.5f);
            Vector3 midPoint = tran.position + new Vector3(Random.Range(-2f, 2f), Random.Range(-2f, 2f), 0);
            Vector3[] path = new Vector3[] { midPoint, UIManager.Instance.coin_Address.transform.localPosition * 0.01f };
            tran.DOPath(path, duration, PathType.CatmullRom).SetEase(Ease.InQuad).OnComplete(() =>
            {
                if (tran.gameObject.activeSelf)
                    GamePool.DaltelioDespawn(tran);

                GamePool.Music_金币(this);

            });
        }               
    }

    public void Func_点击继续()
    {
        int level = GamePref.sInstance.CheckpointLevel;

        if(level==1)//点击开启玩家位置遮罩
        {
            Func_普通的金币动画(10);

            // Level 1 grants a flat 280 coins, with 10 coins flying to the counter for show.
            double coin = double.Parse(GamePref.sInstance.Coin) + 280;

            GamePref.sInstance.Coin = coin.ToString();

            gameObject.SetActive(false);
            GamePref.isGuide = true;
            // The guide mask highlights the player button, and the finger is placed at that
            // button's anchored position.
            UIManager.Instance.guideMask.target = playerPosUI.GetComponent<Image>();
            UIManager.Instance.guideMask.gameObject.SetActive(true);
            UIManager.Instance.guideFinger.Func_手指动画(playerPosUI.anchoredPosition);

            UIManager.Instance.clickPanel.gameObject.SetActive(true);
            UIManager.Instance.clickPanel.SetAsLastSibling();
        }
        else if(level == 2)
        {
            if(canClose)
            {
                gameObject.SetActive(false);
                canClose = false;
                UIManager.Instance.clickPanel.gameObject.SetActive(true);
            }
            else
            {
                //武器
                if(twText!=null)
                {
                    twText.Kill();
                }

                // The text is cleared and the running tween killed first, so the old typing cannot
                // keep writing over the new line.
                text.text = string.Empty;

                string s = string.Empty;

                if(GamePref.Cn)
                {
                    s = "驱赶变异生物并拿回我们的家园。我相信你可以轻易做到。";
                }
                else
                {
                    s = "Drive mutant creature out, and get back our home, I believe you can do it easily.";
                }

                text.DOText(s, DialogBoxText.GetTimeByStrLength(s), true, ScrambleMode.None, null);
                canClose = true;
            }

        }
        else if(level==6)
        {
            if(GamePref.clickTuXing)
            {
                gameObject.SetActive(false);
                canClose = false;
                UIManager.Instance.clickPanel.gameObject.SetActive(true);
                // Marks the sub-weapon guide as finished once the level-6 coating step has been
                // done.
                GamePref.sInstance.finishSubWeaponGuide = true;
            }
            else
            {
                //开启涂层引导
                gameObject.SetActive(false);
                UIManager.Instance.newWeaponUnLock_Address.Func_动画();
                UIManager.Instance.guideMask.Func_开启遮罩(tuXing.GetComponent<Image>());
                // World position is multiplied by 100, reversing the 0.01 factor used elsewhere to
                // map UI positions into world space.
                UIManager.Instance.guideFinger.Func_手指动画(tuXing.transform.position * 100);
            }
           
        }
        else if(level==7)//满级解锁副武器 第二次进来
        {
            GamePref.isGuide = false;
            gameObject.SetActive(false);
            UIManager.Instance.clickPanel.gameObject.SetActive(true);

            GamePref.sInstance.finishMaxLvlSubWeapon = true;
            // Level 7 grants a trial of this specific sub-weapon and opens its trial UI.
            GameInit.Instance._满级解锁副武器类型 = SubWeaponType.土星_电锯;
            GameInit.Instance._出现满级试用ui = true;
            UIManager.Instance.gameScrollView.Init_满级试用();
        }
        else if(level==200)
        {
            GamePref.isGuide = false;
            gameObject.SetActive(false);
            // Level 200 skips the click panel and goes straight to the level-cleared flow.
            GameInit.Instance.Func_过关成功();
        }
        else if(level>=10)
        {
            GamePref.isGuide = false;
            gameObject.SetActive(false);
            UIManager.Instance.clickPanel.gameObject.SetActive(true);
        }
        else
        {
            GamePref.isGuide = false;
            gameObject.SetActive(false);
            UIManager.Instance.clickPanel.gameObject.SetActive(true);
        }


    }

    void Func_设置字体()
    {
        if(GamePref.Cn)
        {
            text.font = ResourceReference.Instance.cnFont;
        }
        else
        {
            text.font = ResourceReference.Instance.enFont;
            // Only English sets a font size; the Chinese branch keeps whatever size the Text
            // already has.
            text.fontSize = 28;
        }
    }
}
