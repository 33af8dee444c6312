/*
 * Drives the end-of-level reward panel. It shows the round's earned coins, fills a lucky bar and
 * lets the player claim the coins normally, triple them through a rewarded ad, or open the
 * lucky-prize panel. Each claim adds GamingCoin to the saved Coin total and flies coin sprites to
 * the counter. After a fixed delay it despawns pooled objects and reloads the "main" root scene.
 * The shared click flag blocks repeat presses until that delayed step, or the lucky-panel timer,
 * clears it.
 */
using DD;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class ResultPanel : MonoBehaviour
{
    public Text GamingCoinText;
    public Text GamingCoinText3;
    public Image fill;
    public GameObject bt3;
    public GameObject bt_lucky;

    /// <summary>
    /// These are hidden when the round earned nothing, so no bonus option is offered for zero
    /// coins.
    /// </summary>
    public GameObject go_幸运大奖, go_3倍奖励;

    public Image image1;
    public Image imageLucky;
    public Image youEarnImage;
    public Image precentImage;
    public Image imageLuckyInfo;

    public Sprite enSp1;
    public Sprite enSpLucky;
    public Sprite enSpYouEarn;
    public Sprite enSpPrecentImage;
    public Sprite enSpLuckyInfo;

    /// <summary>
    /// Wait before the scene reload, giving the flying coins time to reach the counter.
    /// </summary>
    float delayTime = 1.5f;

    float btTime = 0.3f;

    /// <summary>
    /// Set by any claim button and cleared only in the delayed callbacks. While it is set, further
    /// presses still animate and click but change nothing.
    /// </summary>
    bool click;

    public Transform button1, button3;

    Tweener tw;

    float time = 0.5f;
    private void Start()
    {
        // Chinese sprites are assumed to be set in the scene; only English swaps them.
        // SetNativeSize is applied to the three images whose English art may differ in size.
        if(!GamePref.Cn)
        {
            image1.sprite = enSp1;
            imageLucky.sprite = enSpLucky;
            youEarnImage.sprite = enSpYouEarn;
            precentImage.sprite = enSpPrecentImage;
            imageLuckyInfo.sprite = enSpLuckyInfo;

            youEarnImage.SetNativeSize();
            precentImage.SetNativeSize();
            imageLuckyInfo.SetNativeSize();
        }
    }

    private void Update()
    {
    }

    public void ShowResult()
    {
        GamingCoinText.text = GameUpdateCenter.Func_单位转换(double.Parse(GamePref.sInstance.GamingCoin));
        GamingCoinText3.text = GameUpdateCenter.Func_单位转换(double.Parse(GamePref.sInstance.GamingCoin) * 3);

        // The lucky bar is an integer from 0 to 10 that gains 2 per result. For example, a stored
        // 9 starts the fill at 0.9, becomes 11 and is clamped to 10, and the fill then animates to
        // full. At exactly 10 the lucky button replaces the triple button.
        float preFill = GamePref.sInstance.Luckybar / 10f;
        fill.fillAmount = preFill;
        GamePref.sInstance.Luckybar += 2;
        if (GamePref.sInstance.Luckybar >= 10)
        { GamePref.sInstance.Luckybar = 10; }
        float fill2 = GamePref.sInstance.Luckybar / 10f;
        fill.DOFillAmount(fill2, 1.5f).SetEase(Ease.Linear);
        if (GamePref.sInstance.Luckybar == 10)
        {
            bt_lucky.SetActive(true);
            bt3.SetActive(false);
        }
        else
        {
            bt3.SetActive(true);
            bt_lucky.SetActive(false);
        }

        // GamingCoin is compared as a string, so this only matches the exact text "0".
        if (GamePref.sInstance.GamingCoin == "0")
        {
            go_幸运大奖.SetActive(false);
            go_3倍奖励.SetActive(false);
        }
    }

    public void ClickGameResultGetCoins()
    {
        if (tw != null)
        {
            tw.Kill();
            button1.localScale = Vector3.one;
        }
        // A short press pulse on the button. It runs before the click guard, so even ignored
        // presses give visual and audio feedback.
        button1.DOScale(0.9f, 0.3f).SetEase(Ease.Flash, 2);

        GamePool.Music_按钮(this);

        if (click)
        {
            return;
        }
        click = true;

        // Coin totals are kept as strings and parsed to double for the arithmetic. A value that
        // does not parse throws here.
        double coins = double.Parse(GamePref.sInstance.Coin);

        double add = double.Parse(GamePref.sInstance.GamingCoin);

        coins += add;

        GamePref.sInstance.Coin = coins.ToString();

        if(GameInit.Instance.isPass)
        {
            Func_普通的金币动画(GamingCoinText.transform, 10);            
            this.DelayCall(delayTime, () =>
            {
                click = false; 
                GameInit.Instance.pool.DespawnAll();
                DDLoadLevel.LoadRoot("main");
            });
        }
        else
        {
            Func_普通的金币动画(GamingCoinText.transform, 10);
            this.DelayCall(delayTime, () =>
            {
                click = false;
                GameInit.Instance.pool.DespawnAll();
                DDLoadLevel.LoadRoot("main");
            });
        }
        // Active buff pickups are returned to the pool before the scene reload.
        GameBuff[] gameBuffs = FindObjectsOfType<GameBuff>();
        for (int i = 0; i < gameBuffs.Length; i++)
        {
            GamePool.Despawn(gameBuffs[i].transform);
        }

        // Earnings are reset right away, while the coin flight and reload are still pending.
        GamePref.sInstance.GamingCoin = "0";
    }


    public void ClickGameResultGetCoins3()
    {
        if (tw != null)
        {
            tw.Kill();
            button3.localScale = Vector3.one;
        }
        button3.DOScale(0.9f, 0.3f).SetEase(Ease.Flash, 2);

        GamePool.Music_按钮(this);

        if (click)
        {
            return;
        }

        // If no rewarded ad is ready, nothing is credited and click stays false, so the player can
        // press again.
        if(DD.DDAd.sInstance.RewardAdIsReady())
        {
            click = true;
            DD.DDAd.sInstance.RewardAdShow(aSuccess =>
            {
                // A successful ad credits three times the earnings. A failed or skipped ad still
                // credits the single amount, but shows the same 30-coin animation from the tripled
                // label.
                if (aSuccess)
                {
                    double coins = double.Parse(GamePref.sInstance.Coin);
                    double add = double.Parse(GamePref.sInstance.GamingCoin) *3;
                    coins += add;

                    GamePref.sInstance.Coin = coins.ToString();

                    if (GameInit.Instance.isPass)
                    {
                        Func_普通的金币动画(GamingCoinText3.transform, 30);
                        this.DelayCall(delayTime, () =>
                        {
                            click = false;
                            GameInit.Instance.pool.DespawnAll();
                            DDLoadLevel.LoadRoot("main");
                        });
                    }
                    else
                    {
                        Func_普通的金币动画(GamingCoinText3.transform, 30);
                        this.DelayCall(delayTime, () =>
                        {
                            click = false;
                            GameInit.Instance.pool.DespawnAll();
                            DDLoadLevel.LoadRoot("main");
                        });
                    }
                    GameBuff[] gameBuffs = FindObjectsOfType<GameBuff>();
                    for (int i = 0; i < gameBuffs.Length; i++)
                    {
                        GamePool.Despawn(gameBuffs[i].transform);
                    }
                    GamePref.sInstance.GamingCoin = "0";
                }
                else
                {
                    double coins = double.Parse(GamePref.sInstance.Coin);

                    double add = double.Parse(GamePref.sInstance.GamingCoin);

                    coins += add;

                    GamePref.sInstance.Coin = coins.ToString();

                    if (GameInit.Instance.isPass)
                    {
                        Func_普通的金币动画(GamingCoinText3.transform, 30);
                        this.DelayCall(delayTime, () =>
                        {
                            click = false;
                            GameInit.Instance.pool.DespawnAll();
                            DDLoadLevel.LoadRoot("main");
                        });
                    }
                    else
                    {
                        Func_普通的金币动画(GamingCoinText3.transform, 30);
                        this.DelayCall(delayTime, () =>
                        {
                            click = false;
                            GameInit.Instance.pool.DespawnAll();
                            DDLoadLevel.LoadRoot("main");
                        });
                    }
                    GameBuff[] gameBuffs = FindObjectsOfType<GameBuff>();
                    for (int i = 0; i < gameBuffs.Length; i++)
                    {
                        GamePool.Despawn(gameBuffs[i].transform);
                    }
                    GamePref.sInstance.GamingCoin = "0";
                }
            });
        }
    }


    public void Func_点击幸运大奖()
    {
        // Buffs and active enemy copies are hidden before the click guard, so this cleanup runs
        // even on a repeated press.
        GameBuff[] gameBuffs = GameInit.Instance.ddPool.GetComponentsInChildren<GameBuff>();
        for (int i = 0; i < gameBuffs.Length; i++)
        {
            gameBuffs[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < EnemyManger.Instance.copyArr.Length; i++)
        {
            if(EnemyManger.Instance.copyArr[i].gameObject.activeSelf)
            {
                EnemyManger.Instance.copyArr[i].gameObject.SetActive(false);
            }
        }

        GamePool.Music_按钮(this);

        if (click)
        { return; }
        click = true;

        gameObject.SetActive(false);
        UIManager.Instance.luckyPanel.SetActive(true);
        UIManager.Instance.luckyPanel.GetComponent<LuckyPanel>().Func_luckyPanel出场动画();

        UIManager.Instance.addressBuff.gameObject.SetActive(false);

        // The coin counter is first moved to the canvas, the lucky panel is brought to the top,
        // and then the counter is made a child of the lucky panel. This order keeps the counter
        // visible above the panel.
        UIManager.Instance.coin_Address.transform.SetParent(UIManager.Instance.canvas);
        UIManager.Instance.luckyPanel.transform.SetAsLastSibling();
        UIManager.Instance.coin_Address.transform.SetParent(UIManager.Instance.luckyPanel.transform);

        UIManager.Instance.setting_Address.gameObject.SetActive(false);

        // The lucky path has no scene reload to clear the guard, so a one-second timer does it.
        this.DelayCall(1, () =>
        {
            click = false;
        });
    }

    /// <summary>
    /// Spawns count pooled coins at the button's position, scaled by 0.01 from its local UI
    /// coordinates. Each coin gets a random midpoint within ±2 on x and y and a random duration of
    /// 0.75 to 1.5 seconds, then eases toward the coin counter's similarly scaled position.
    /// </summary>
    public void Func_普通的金币动画(Transform bt, int count)
    {
        for (int i = 0; i < count; i++)
        {
            Transform tran = GamePool.SpawnPrefabCoin(this);
            tran.position = bt.localPosition * 0.01f;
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


}
