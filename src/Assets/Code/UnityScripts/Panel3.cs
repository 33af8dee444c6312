/*
 * Drives an upgrade panel with two coin rows, 金币价值 and 日常收益, each showing a level, a value and the
 * next upgrade cost. Start writes the row names, fills both rows, then subscribes to DDEvent
 * events that refill them. The two upgrade handlers check the cap, compare the parsed coin balance
 * with the cost, deduct it, raise the level and save the balance. The shared list and fadeTime
 * fields let UpdateInfoAnimation and UpdateInfo dim an unaffordable row to half alpha and show an
 * affordable one at full alpha.
 */
using UnityEngine;
using DD;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;

public class Panel3 : MonoBehaviour
{
    public Image image;
    public Text text_金币价值;
    public Text m_金币价值text;
    public Text m_金币价值ValueText;
    public Text m_金币价值nextGoinText;
    public Image m_金币价值Image;
    [Space(30)]
    public Text text_日常收益;
    public Text m_日常收益text;
    public Text m_日常收益ValueText;
    public Text m_日常收益nextGoinText;
    public Image m_日常收益Image;
    public GameObject btMaskDay;
    public GameObject btMaskValue;
    public Transform btValue;
    Tweener twValue;
    public Transform btDay;
    Tweener twDay;

    List<Tweener> list = new List<Tweener>();
    /// <summary>
    /// Fade duration for all row tweens. It is 1 second for the entrance and 0 for the
    /// post-purchase refresh, where rows snap to their alpha.
    /// </summary>
    float fadeTime = 1;
    /// <summary>
    /// Kills earlier fades, sets every child Text and Image to alpha 0, then fades each row to 1 or
    /// 0.5 over one second. With 300 coins, a 日常收益 cost of 250 gives full alpha, and a 金币价值 cost of
    /// 400 gives half.
    /// </summary>
    public void UpdateInfoAnimation()
    {
        fadeTime = 1f;
        if (list.Count > 0)
        {
            for (int i = 0; i < list.Count; i++)
            {
                list[i].Kill();
            }
            list.Clear();
        }
        Text[] texts = transform.GetComponentsInChildren<Text>();
        Image[] images = transform.GetComponentsInChildren<Image>();
        for (int i = 0; i < texts.Length; i++)
        {
            Color color = texts[i].color;
            texts[i].color = new Color(color.r, color.g, color.b, 0);
        }
        for (int i = 0; i < images.Length; i++)
        {
            Color color = images[i].color;
            images[i].color = new Color(color.r, color.g, color.b, 0);
        }
        double coin = double.Parse(GamePref.sInstance.Coin);

        if (coin >= GameUpdateCenter.GetDailyBonusUpdateCoins日常收益升级费用(GamePref.sInstance.Coin日常收益Level))
        {
            //开启

            list.Add(text_日常收益.DOFade(1, fadeTime));
            list.Add(m_日常收益text.DOFade(1, fadeTime));
            list.Add(m_日常收益ValueText.DOFade(1, fadeTime));
            list.Add(m_日常收益nextGoinText.DOFade(1, fadeTime));
            list.Add(m_日常收益Image.DOFade(1, fadeTime));
        }
        else
        {

            list.Add(text_日常收益.DOFade(0.5f, fadeTime));
            list.Add(m_日常收益text.DOFade(0.5f, fadeTime));
            list.Add(m_日常收益ValueText.DOFade(0.5f, fadeTime));
            list.Add(m_日常收益nextGoinText.DOFade(0.5f, fadeTime));
            list.Add(m_日常收益Image.DOFade(0.5f, fadeTime));

        }
        if (coin >= GameUpdateCenter.GetJinbiUpdateCoins金币升级费用(GamePref.sInstance.Coin金币价值Level))
        {
            //开启

            list.Add(text_金币价值.DOFade(1, fadeTime));
            list.Add(m_金币价值text.DOFade(1, fadeTime));
            list.Add(m_金币价值ValueText.DOFade(1, fadeTime));
            list.Add(m_金币价值nextGoinText.DOFade(1, fadeTime));
            list.Add(m_金币价值Image.DOFade(1, fadeTime));
        }
        else
        {

            list.Add(text_金币价值.DOFade(0.5f, fadeTime));
            list.Add(m_金币价值text.DOFade(0.5f, fadeTime));
            list.Add(m_金币价值ValueText.DOFade(0.5f, fadeTime));
            list.Add(m_金币价值nextGoinText.DOFade(0.5f, fadeTime));
            list.Add(m_金币价值Image.DOFade(0.5f, fadeTime));

        }
        list.Add(image.DOFade(1, fadeTime));

    }
    public void UpdateInfo()
    {
        // Unlike UpdateInfoAnimation, this does not zero alpha first; with a zero duration, each
        // row moves straight to 1 or 0.5 for the new balance.
        fadeTime = 0f;
        if (list.Count > 0)
        {
            for (int i = 0; i < list.Count; i++)
            {
                list[i].Kill();
            }
            list.Clear();
        }
        double coin = double.Parse(GamePref.sInstance.Coin);
        if (coin >= GameUpdateCenter.GetDailyBonusUpdateCoins日常收益升级费用(GamePref.sInstance.Coin日常收益Level))
        {
            //开启

            list.Add(text_日常收益.DOFade(1, fadeTime));
            list.Add(m_日常收益text.DOFade(1, fadeTime));
            list.Add(m_日常收益ValueText.DOFade(1, fadeTime));
            list.Add(m_日常收益nextGoinText.DOFade(1, fadeTime));
            list.Add(m_日常收益Image.DOFade(1, fadeTime));
        }
        else
        {

            list.Add(text_日常收益.DOFade(0.5f, fadeTime));
            list.Add(m_日常收益text.DOFade(0.5f, fadeTime));
            list.Add(m_日常收益ValueText.DOFade(0.5f, fadeTime));
            list.Add(m_日常收益nextGoinText.DOFade(0.5f, fadeTime));
            list.Add(m_日常收益Image.DOFade(0.5f, fadeTime));

        }
        if (coin >= GameUpdateCenter.GetJinbiUpdateCoins金币升级费用(GamePref.sInstance.Coin金币价值Level))
        {
            //开启

            list.Add(text_金币价值.DOFade(1, fadeTime));
            list.Add(m_金币价值text.DOFade(1, fadeTime));
            list.Add(m_金币价值ValueText.DOFade(1, fadeTime));
            list.Add(m_金币价值nextGoinText.DOFade(1, fadeTime));
            list.Add(m_金币价值Image.DOFade(1, fadeTime));
        }
        else
        {

            list.Add(text_金币价值.DOFade(0.5f, fadeTime));
            list.Add(m_金币价值text.DOFade(0.5f, fadeTime));
            list.Add(m_金币价值ValueText.DOFade(0.5f, fadeTime));
            list.Add(m_金币价值nextGoinText.DOFade(0.5f, fadeTime));
            list.Add(m_金币价值Image.DOFade(0.5f, fadeTime));
        }
        list.Add(image.DOFade(1, fadeTime));
    }

    /// <summary>
    /// Row names depend on GamePref.Cn. The Show calls fill both rows immediately, and the
    /// listeners refresh them whenever their events are raised.
    /// </summary>
    void Start()
    {
        if (!GamePref.Cn)
        {
            text_金币价值.text = "Value";
            text_日常收益.text = "Daily";
        }
        else
        {
            text_金币价值.text = "金币价值";
            text_日常收益.text = "日常收益";
        }
        Show金币价值(null);
        Show日常收益(null);
        DDEvent.AddListener(this, GameEventType.Coin_金币价值更新, Show金币价值);
        DDEvent.AddListener(this, GameEventType.Coin_日常收益更新, Show日常收益);
    }

    /// <summary>
    /// Writes the level as "(LvN)" and formats the value and the next cost through Func_单位转换. The
    /// cap check runs last so its "Max" replaces the cost text rather than being overwritten.
    /// </summary>
    void Show金币价值(object obj)
    {

        m_金币价值text.text = string.Format("(Lv{0})", GamePref.sInstance.Coin金币价值Level);
        m_金币价值ValueText.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetJinbi金币价值(GamePref.sInstance.Coin金币价值Level));
        m_金币价值nextGoinText.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetJinbiUpdateCoins金币升级费用(GamePref.sInstance.Coin金币价值Level));

        Func_金币价值等级最大处理();
    }


    /// <summary>
    /// 日常收益 counterpart of Show金币价值, using GetDailyBonus日常收益基础回报 for the value and ending with its
    /// own cap check.
    /// </summary>
    void Show日常收益(object obj)
    {

        m_日常收益text.text = string.Format("(Lv{0})", GamePref.sInstance.Coin日常收益Level);
        m_日常收益ValueText.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetDailyBonus日常收益基础回报(GamePref.sInstance.Coin日常收益Level));
        m_日常收益nextGoinText.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetDailyBonusUpdateCoins日常收益升级费用(GamePref.sInstance.Coin日常收益Level));

        Func_日常收益等级最大处理();
    }
    
    private void Func_金币价值等级最大处理()
    {
        if (GamePref.sInstance.Coin金币价值Level >= GameUpdateCenter.GetMaxJinbi金币价值最大级别())
        {
            m_金币价值nextGoinText.text = "Max";
        }
    }

    private void Func_日常收益等级最大处理()
    {
        if (GamePref.sInstance.Coin日常收益Level >= GameUpdateCenter.GetMaxDailyBonus日常收益最大级别())
        {
            m_日常收益nextGoinText.text = "Max";
        }
    }
    /// <summary>
    /// Handles a 金币价值 upgrade press. After the press tween, a level at or above the cap only plays
    /// the shortfall sound. Otherwise the cost is paid if the balance covers it; for example, 1000
    /// coins and a cost of 400 leave 600 saved. A shortfall shows the noGold_Address tip.
    /// </summary>
    public void Update金币价值()
    {
        GamePool.Music_按钮(this);
        if (twValue != null) { twValue.Kill(); }
        btValue.localScale = Vector3.one;
        // Ease.Flash with an even flash count of 2 brings the button to 0.9 and back to 1 within
        // 0.2 seconds.
        twValue = btValue.DOScale(0.9f, 0.2f).SetEase(Ease.Flash, 2);

        if (GamePref.sInstance.Coin金币价值Level >= GameUpdateCenter.GetMaxJinbi金币价值最大级别())
        {
            GamePool.Music_金币不足(this);
            return;
        }
        DDLog.Log("Update金币价值");
        // The cost is read once, so the comparison, the deduction and the stored previous cost all
        // use the same figure for the level being left.
        double upgradeCost = GameUpdateCenter.GetJinbiUpdateCoins金币升级费用(GamePref.sInstance.Coin金币价值Level);
        double coin = double.Parse(GamePref.sInstance.Coin);
        if (coin >= upgradeCost)
        {
            coin -= upgradeCost;
            // Stored before the increment, so it records the price of the level just left.
            GamePref.sInstance.m金币价值上一级的升级费用 =upgradeCost.ToString();
            GamePref.sInstance.Coin金币价值Level++;
            GamePref.sInstance.Coin = coin.ToString();

            GamePool.Music_升级(this);
            // Both handlers play the upgrade effect through button_GetCoin, then refresh the row
            // alpha and notify gameScrollView.
            UIManager.Instance.button_GetCoin.Func_播放金币升级特效();
            UpdateInfo();
            UIManager.Instance.gameScrollView.Func_升级提示(null);


        }
        else
        {
            GamePool.Music_金币不足(this);
            UIManager.Instance.noGold_Address.ShowTip();
        }
    }
    /// <summary>
    /// Same flow as Update金币价值, using the 日常收益 level, cap and cost.
    /// </summary>
    public void Update日常收益()
    {
        GamePool.Music_按钮(this);
        if (twDay != null) { twDay.Kill(); }
        btDay.localScale = Vector3.one;
        twDay = btDay.DOScale(0.9f, 0.2f).SetEase(Ease.Flash, 2);

        if (GamePref.sInstance.Coin日常收益Level >= GameUpdateCenter.GetMaxDailyBonus日常收益最大级别())
        {
            GamePool.Music_金币不足(this);
            return;
        }
        DDLog.Log("Update日常收益");
        double coin日常收益 = GameUpdateCenter.GetDailyBonusUpdateCoins日常收益升级费用(GamePref.sInstance.Coin日常收益Level);
        double coin = double.Parse(GamePref.sInstance.Coin);
        if (coin >= coin日常收益)
        {
            coin -= coin日常收益;
            GamePref.sInstance.m日常收益上一级的升级费用 = coin日常收益.ToString();
            GamePref.sInstance.Coin日常收益Level++;
            GamePref.sInstance.Coin = coin.ToString();

            GamePool.Music_升级(this);
            UIManager.Instance.button_GetCoin.Func_播放金币升级特效();
            UpdateInfo();
            UIManager.Instance.gameScrollView.Func_升级提示(null);

        }
        else
        {
            GamePool.Music_金币不足(this);
            UIManager.Instance.noGold_Address.ShowTip();
        }
    }
}
