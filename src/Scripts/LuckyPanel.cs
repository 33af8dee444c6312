/*
 * Shows the lucky prize, GamingCoin times 5, and scales root in. Claiming adds that prize to the
 * saved Coin, resets Luckybar and GamingCoin, and plays the coin animation; after 1.5 s it
 * despawns all pooled objects and loads main.
 */
using DD;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/*##幸运大奖面板：幸运条满后领取本关金币的5倍*/
public class LuckyPanel : MonoBehaviour
{
    public Text prizeText;
    public Image image;
    public Sprite enSp;

    Transform root;
    float time = 0.5f;
    float delayTime = 1.5f;
    int 倍数 = 5;
    bool click;

    private void Awake()
    {
        root = transform.Find("root");
    }

    void Start()
    {
        if (!GamePref.Cn)
        {
            image.sprite = enSp;
        }
    }

    public void Func_luckyPanel出场动画()
    {
        prizeText.text = GameUpdateCenter.Func_单位转换(double.Parse(GamePref.sInstance.GamingCoin) * 倍数);
        root.localScale = Vector3.zero;
        root.DOScale(1, time).SetEase(Ease.OutBack);
    }

    public void Func_点击领取()
    {
        GamePool.Music_按钮(this);

        // click ignores further taps until the delayed reload, so the prize is added once.
        if (click)
        {
            return;
        }
        click = true;

        double coin = double.Parse(GamePref.sInstance.Coin);
        // Coins are kept as strings: Coin 1000 and GamingCoin 120 become 1600.
        coin += double.Parse(GamePref.sInstance.GamingCoin) * 倍数;
        GamePref.sInstance.Coin = coin.ToString();
        GamePref.sInstance.Luckybar = 0;

        UIManager.Instance.ResultPanel.GetComponent<ResultPanel>().Func_普通的金币动画(prizeText.transform, 30);
        this.DelayCall(delayTime, () =>
        {
            click = false;
            GameInit.Instance.pool.DespawnAll();
            DDLoadLevel.LoadRoot("main");
        });

        GamePref.sInstance.GamingCoin = "0";
    }
}
