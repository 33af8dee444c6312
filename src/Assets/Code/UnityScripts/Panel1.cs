/*
 * Drives an upgrade panel with two rows, shoot speed and fire, each showing a level, a value and
 * the next upgrade cost. Start writes the row names, fills both rows once, then subscribes to
 * DDEvent events that refill them. The click handlers parse the coin balance (a string in
 * GamePref.sInstance.Coin), check the level cap and the cost, deduct the cost, raise the level and
 * write the balance back. Both refresh methods share the list and time fields: each kills earlier
 * fade tweens, then fades a row to full alpha when the balance covers its cost or to half alpha
 * when it does not.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using DD;
using DG.Tweening;

public class Panel1 : MonoBehaviour
{
    public Image image;
    public Text SSName;
    public Text SSLevel;
    public Text SSValue;
    public Text SSNextGold;
    public Image SSImage;
    [Space(30)]
    public Text FireName;
    public Text FireLevel;
    public Text FireValue;
    public Text FireNextGold;
    public Image FireImage;
    public GameObject btMaskFire;
    public GameObject btMaskSS;
   

    public Transform btSS;
    /// <summary>
    /// Kept so a quick second click can kill the press tween still running on btSS before starting
    /// a new one; twFire does the same for btFire.
    /// </summary>
    Tweener twSs;
    public Transform btFire;
    Tweener twFire;

    /// <summary>
    /// Fade duration read by every DOFade in the refresh methods. UpdateInfoAnimation sets it to 1
    /// second, and UpdateInfo sets it to 0 so the rows land on their target alpha without a visible
    /// fade.
    /// </summary>
    private float time = 1;

    /// <summary>
    /// Holds every fade tween started by the latest refresh. Both refresh methods kill and clear it
    /// first, so an earlier fade cannot keep pulling a row toward an alpha that no longer matches
    /// the balance.
    /// </summary>
    List<Tweener> list = new List<Tweener>();

    /// <summary>
    /// Replays the panel entrance. Every child Text and Image is first set to alpha 0, then each
    /// row fades over one second to 1 if affordable or to 0.5 if not. For example, with 150 coins,
    /// a shoot speed cost of 100 brings that row to full alpha, while a fire cost of 200 leaves the
    /// fire row at half.
    /// </summary>
    public void UpdateInfoAnimation()
    {
        time = 1;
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

        if (coin >= GameUpdateCenter.GetShesuUpdateCoins射速升级费用(GamePref.sInstance.ShootSpeedLevel))
        {
            //开启
            list.Add(SSName.DOFade(1, time));
            list.Add(SSLevel.DOFade(1, time));
            list.Add(SSValue.DOFade(1, time));
            list.Add(SSNextGold.DOFade(1, time));
            list.Add(SSImage.DOFade(1, time));
            
        }
        else
        {

            list.Add(SSName.DOFade(0.5f, time));
            list.Add(SSLevel.DOFade(0.5f, time));
            list.Add(SSValue.DOFade(0.5f, time));
            list.Add(SSNextGold.DOFade(0.5f, time));
            list.Add(SSImage.DOFade(0.5f, time));

        }
        if (coin >= GameUpdateCenter.GetFireUpdateCoins火力升级费用(GamePref.sInstance.FireLevel))
        {
            //开启
            
            list.Add(FireName.DOFade(1, time));
            list.Add(FireLevel.DOFade(1, time));
            list.Add(FireValue.DOFade(1, time));
            list.Add(FireNextGold.DOFade(1, time));
            list.Add(FireImage.DOFade(1, time));
        }
        else
        {
            
            list.Add(FireName.DOFade(0.5f, time));
            list.Add(FireLevel.DOFade(0.5f, time));
            list.Add(FireValue.DOFade(0.5f, time));
            list.Add(FireNextGold.DOFade(0.5f, time));
            list.Add(FireImage.DOFade(0.5f, time));
        }
        list.Add(image.DOFade(1, time));

    }
    /// <summary>
    /// Uses the same affordability check as UpdateInfoAnimation, but without first resetting alpha
    /// to 0 and with zero duration, so rows switch straight to 1 or 0.5. The click handlers call it
    /// after a purchase has changed the balance and the level.
    /// </summary>
    public void UpdateInfo()
    {
        time = 0;
        if (list.Count > 0)
        {
            for (int i = 0; i < list.Count; i++) 
            {
                list[i].Kill();
            }
            list.Clear();
        }
        double coin = double.Parse(GamePref.sInstance.Coin);

        if (coin >= GameUpdateCenter.GetShesuUpdateCoins射速升级费用(GamePref.sInstance.ShootSpeedLevel))
        {
            //开启
            list.Add(SSName.DOFade(1, time));
            list.Add(SSLevel.DOFade(1, time));
            list.Add(SSValue.DOFade(1, time));
            list.Add(SSNextGold.DOFade(1, time));
            list.Add(SSImage.DOFade(1, time));

        }
        else
        {

            list.Add(SSName.DOFade(0.5f, time));
            list.Add(SSLevel.DOFade(0.5f, time));
            list.Add(SSValue.DOFade(0.5f, time));
            list.Add(SSNextGold.DOFade(0.5f, time));
            list.Add(SSImage.DOFade(0.5f, time));

        }
        if (coin >= GameUpdateCenter.GetFireUpdateCoins火力升级费用(GamePref.sInstance.FireLevel))
        {
            //开启

            list.Add(FireName.DOFade(1, time));
            list.Add(FireLevel.DOFade(1, time));
            list.Add(FireValue.DOFade(1, time));
            list.Add(FireNextGold.DOFade(1, time));
            list.Add(FireImage.DOFade(1, time));
        }
        else
        {

            list.Add(FireName.DOFade(0.5f, time));
            list.Add(FireLevel.DOFade(0.5f, time));
            list.Add(FireValue.DOFade(0.5f, time));
            list.Add(FireNextGold.DOFade(0.5f, time));
            list.Add(FireImage.DOFade(0.5f, time));
        }
        list.Add(image.DOFade(1, time));

    }

    void Start()
    {
        if (!GamePref.Cn)
        {
            FireName.text = "Firepower";
            SSName.text = "Shoot Speed";
        }
        else
        {
            FireName.text = "火力";
            SSName.text = "射速";
        }

        ShowSS(null);
        ShowFire(null);
        DDEvent.AddListener(this, GameEventType.SS_射速更新, ShowSS);
        DDEvent.AddListener(this, GameEventType.FI_Fire更新, ShowFire);
    }



    /// <summary>
    /// Fills the fire row from FireLevel: level 7 shows "(Lv7)", and the value and next cost go
    /// through Func_单位转换. Func_火力最大值处理 must run last, because it overwrites the cost text with
    /// "Max" once the level reaches the cap.
    /// </summary>
    void ShowFire(object obj)
    {
        FireLevel.text = string.Format("(Lv{0})", GamePref.sInstance.FireLevel);
        FireValue.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetFire火力(GamePref.sInstance.FireLevel));
        FireNextGold.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetFireUpdateCoins火力升级费用(GamePref.sInstance.FireLevel));

        Func_火力最大值处理();
    }


    void ShowSS(object obj)
    {
        SSLevel.text = string.Format("(Lv{0})", GamePref.sInstance.ShootSpeedLevel);
        SSValue.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetShesu射速(GamePref.sInstance.ShootSpeedLevel));
        SSNextGold.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetShesuUpdateCoins射速升级费用(GamePref.sInstance.ShootSpeedLevel));

        Func_射速等级最大值处理();
    }
    /// <summary>
    /// Handles a shoot speed upgrade press. At or above the cap it plays the same sound as a
    /// shortfall and returns without a tip. Otherwise, if the balance covers the cost, it pays and
    /// raises the level: 500 coins with a cost of 120 leaves 380 saved and the level one higher. A
    /// shortfall plays the sound and shows the noGold_Address tip.
    /// </summary>
    public void ClickUpdateShootSpeed()
    {
        GamePool.Music_按钮(this);

        if (twSs != null) { twSs.Kill(); }
        // Resetting the scale before the new tween keeps a press cut short by Kill from leaving
        // the button shrunk.
        btSS.localScale = Vector3.one;
        // With Ease.Flash, the second argument is the number of flashes, and an even count ends on
        // the start value. So the button dips to 0.9 and returns to 1 within 0.2 seconds.
        twSs = btSS.DOScale(0.9f, 0.2f).SetEase(Ease.Flash, 2);

        if (GamePref.sInstance.ShootSpeedLevel >= GameUpdateCenter.GetMaxShesu射速最大级别())
        {
            GamePool.Music_金币不足(this);
            return;
        }
        double coins = double.Parse(GamePref.sInstance.Coin);
        if (coins >= GameUpdateCenter.GetShesuUpdateCoins射速升级费用(GamePref.sInstance.ShootSpeedLevel))
        {
            coins -= GameUpdateCenter.GetShesuUpdateCoins射速升级费用(GamePref.sInstance.ShootSpeedLevel);
            // The cost is stored before the level increments, so m射速上一级升级费用 holds the price of the
            // level just left.
            GamePref.sInstance.m射速上一级升级费用 = GameUpdateCenter.GetShesuUpdateCoins射速升级费用(GamePref.sInstance.ShootSpeedLevel).ToString();
            GamePref.sInstance.ShootSpeedLevel++;
            GameInit.Instance.player.Func_播放升级特效();
            GamePref.sInstance.Coin = coins.ToString();
            DDLog.Log("射速升级");
            GamePool.Music_升级(this);
            UpdateInfo();
            UIManager.Instance.gameScrollView.Func_升级提示(null);
        }
        else
        {
            DDLog.Log("不够金币");
            GamePool.Music_金币不足(this);
            UIManager.Instance.noGold_Address.ShowTip();
        }
    }
    //这个是升级回退
    public void ClickGoBackShootSpeed()
    {

        // Lowers the level by one but never below 1. Coin is not refunded, and this panel's texts
        // are not refreshed here.
        if (GamePref.sInstance.ShootSpeedLevel > 1)
        {
            GamePref.sInstance.ShootSpeedLevel--;
        }

    }
    /// <summary>
    /// 结束点击升级火力的指引
    /// </summary>
    private void Func_点击升级火力的指引处理()
    {
        // Hides the guide mask and finger and calls sayPanel.Func_遮罩显示. It also sets
        // finishUpdateFireGuide, so the guide branch in ClickUpdateFire does not run again.
        UIManager.Instance.guideMask.gameObject.SetActive(false);
        UIManager.Instance.guideFinger.gameObject.SetActive(false);
        UIManager.Instance.sayPanel.Func_遮罩显示();
        GamePref.sInstance.finishUpdateFireGuide = true;
    }
    /// <summary>
    /// 火力最大值处理
    /// </summary>
    private void Func_火力最大值处理()
    {
        if (GamePref.sInstance.FireLevel >= GameUpdateCenter.GetMaxFireLevel火力最大级别())
        {
            FireNextGold.text = "Max";
        }
    }
    /// <summary>
    /// 射速等级最大值处理
    /// </summary>
    private void Func_射速等级最大值处理()
    {
        if (GamePref.sInstance.ShootSpeedLevel >= GameUpdateCenter.GetMaxShesu射速最大级别())
        {
            SSNextGold.text = "Max";
        }
    }
        
    //火力
    public void ClickUpdateFire()
    {

        DDLog.Log("点击升级火力");
        GamePool.Music_按钮(this);
        if (twFire != null) { twFire.Kill(); }
        btFire.localScale = Vector3.one;
        twFire = btFire.DOScale(0.9f, 0.2f).SetEase(Ease.Flash, 2);

        if (GamePref.sInstance.FireLevel >= GameUpdateCenter.GetMaxFireLevel火力最大级别())
        {
            GamePool.Music_金币不足(this);
            return;
        }
        double coins = double.Parse(GamePref.sInstance.Coin);
        if (coins >= GameUpdateCenter.GetFireUpdateCoins火力升级费用(GamePref.sInstance.FireLevel))
        {
            coins -= GameUpdateCenter.GetFireUpdateCoins火力升级费用(GamePref.sInstance.FireLevel);
            // Both the fire value and the cost of the current level are stored before FireLevel
            // increments, so they describe the level just left.
            GamePref.sInstance.m火力上一级火力的值 = GameUpdateCenter.GetFire火力(GamePref.sInstance.FireLevel).ToString();
            GamePref.sInstance.m火力上一级升级费用 = GameUpdateCenter.GetFireUpdateCoins火力升级费用(GamePref.sInstance.FireLevel).ToString();
            GamePref.sInstance.FireLevel++;
            GameInit.Instance.player.Func_播放升级特效();
            GamePref.sInstance.Coin = coins.ToString();
            DDLog.Log("火力升级");
            
            #region 新手指引 火力升级
            // The guide ends only on a successful purchase made while the flag is unset and
            // CheckpointLevel is 2.
            if (!GamePref.sInstance.finishUpdateFireGuide && GamePref.sInstance.CheckpointLevel == 2)
            {
                Func_点击升级火力的指引处理();
            }
            #endregion
            GamePool.Music_升级(this);
            UpdateInfo();
            UIManager.Instance.gameScrollView.Func_升级提示(null);
        }
        else
        {
            DDLog.Log("不够金币");
            GamePool.Music_金币不足(this);
            UIManager.Instance.noGold_Address.ShowTip();
        }
    }
    public void ClickGoBackFire()
    {

    }
}
