/*
 * Shows a coin pool that fills over a 24-hour window. InitShow derives the elapsed seconds since
 * GamePref RecordDate and uses them to set the yellow progress, the HH:mm countdown and the pool.
 * Update then ticks every 10 seconds of play and adds one period's income to the stored CoinPool
 * string. ClickGetCoins opens Get3or1Panel when the pool is non-zero, and Play(Multiple) pays pool
 * × Multiple into Coin, resets RecordDate and the pool, and reruns InitShow. GamePref strings are
 * parsed with double.Parse on each read and written back with ToString.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Button_GetCoin : MonoBehaviour
{
    private Transform root;
    public Image clickToGet;
    public Sprite enSp;
    public Image filledImage;
    public Text text倒计时;
    public Text textCoinCounter;
    public Image yellow;
    #region 计时器

    private int timer_pass;
    private bool startRun;
    private int tempHour, tempMinute;
    [SerializeField] private float timer;

    #endregion 计时器

    /// <summary>
    /// Horizontal slide offset as a fraction of viewport width, shared by both slide animations;
    /// time is their duration in seconds.
    /// </summary>
    private float factor = .3f;
    private float time = 0.5f;
    /// <summary>
    /// Seconds left in the 24-hour window; InitShow sets it, Update subtracts 10 per tick, and
    /// ticks stop once it reaches 0 or below.
    /// </summary>
    public int allTime = 24 * 3600;
    /// <summary>
    /// Length in seconds of one income period; filledImage shows progress through the current
    /// period.
    /// </summary>
    private float rate = 10f;
    private Tweener twGetCoin;
    public Transform AddressCoin;

    private void Awake()
    {
        root = transform.Find("root");
    }

    public void PlayEnterAnimation()
    {
        // Moves root 0.3 viewport widths to the right of where it is now, then tweens its local
        // position back to zero, so it slides in from the right.
        Vector2 viewPortPos = Camera.main.WorldToViewportPoint(root.position);
        viewPortPos = viewPortPos + new Vector2(1, 0) * factor;
        Vector2 targetPos = Camera.main.ViewportToWorldPoint(viewPortPos);
        root.position = targetPos;
        root.DOLocalMove(Vector3.zero, time);
    }

    public void PlayExitAnimation()
    {
        Vector2 viewPortPos = Camera.main.WorldToViewportPoint(root.position);
        viewPortPos = viewPortPos + new Vector2(1, 0) * factor;
        Vector2 targetPos = Camera.main.ViewportToWorldPoint(viewPortPos);
        // Tweens root out to the same right-hand offset without snapping it first.
        root.DOMove(targetPos, time);
    }

    private void Start()
    {
        InitShow();
    }

    private void InitShow()
    {
        if (!GamePref.Cn)
        {
            clickToGet.sprite = enSp;
            clickToGet.rectTransform.anchoredPosition = new Vector2(0, -99.5f);
            clickToGet.SetNativeSize();
        }

        // Example: a RecordDate one hour ago gives timer_pass 3600, a yellow fill of 3600/86400 ≈
        // 0.042, and 82800 s remaining, shown as 23:00.
        timer_pass = Func_记录的时间和现在相差多少秒();
        yellow.fillAmount = timer_pass / (24 * 3600f);

        var remainingSeconds = 24 * 3600 - timer_pass;
        var hours = remainingSeconds / 3600;
        var minutes = (remainingSeconds / 60) % 60;
        text倒计时.text = string.Format("{0:d2}:{1:d2}", hours, minutes);
        allTime = remainingSeconds;
        startRun = true;

        // One period per 10 seconds. The pool is recomputed as periods × (daily bonus × 0.1),
        // floored once, and overwrites the stored CoinPool; a bonus of 50 after an hour gives 360
        // × 5 = 1800.
        var periods = timer_pass / 10;
        var savedPool = double.Parse(GamePref.sInstance.CoinPool);
        var poolCoins = periods * (GameUpdateCenter.GetDailyBonus日常收益基础回报(GamePref.sInstance.Coin日常收益Level) * .1f);
        poolCoins = System.Math.Floor(poolCoins);
        textCoinCounter.text = GameUpdateCenter.Func_单位转换(poolCoins);
        GamePref.sInstance.CoinPool = poolCoins.ToString();
    }

    private void Update()
    {
        if (startRun)
        {
            if (allTime <= 0)
            {
                return;
            }

            // filledImage grows from 0 to 1 across rate seconds, then the tick below resets it.
            timer += Time.deltaTime;
            filledImage.fillAmount = Mathf.Lerp(0, 1, timer / rate);
            if (timer >= rate)
            {
                timer = 0;
                filledImage.fillAmount = 0;
                // Keeps the countdown in step with the pool: each tick removes 10 seconds, adds
                // floor(bonus × 0.1) coins and raises the yellow fill by 10/86400.
                allTime -= 10;
                tempHour = allTime / 3600;
                tempMinute = (allTime / 60) % 60;
                text倒计时.text = string.Format("{0:d2}:{1:d2}", tempHour, tempMinute);

                var poolCoins = double.Parse(GamePref.sInstance.CoinPool);
                var income = GameUpdateCenter.GetDailyBonus日常收益基础回报(GamePref.sInstance.Coin日常收益Level) * .1f;
                poolCoins += System.Math.Floor(income);
                textCoinCounter.text = GameUpdateCenter.Func_单位转换(poolCoins);
                yellow.fillAmount += 1f / (24 * 3600) * 10;
                GamePref.sInstance.CoinPool = poolCoins.ToString();
            }
        }
    }

    /// <summary>
    /// Returns the absolute number of seconds between the stored RecordDate and now, capped at
    /// 86400. A gap of a day or more returns exactly 86400; otherwise hours, minutes and seconds
    /// are summed, so 1 h 2 min 3 s gives 3723. A null RecordDate is first set to now, which gives
    /// 0.
    /// </summary>
    private int Func_记录的时间和现在相差多少秒()
    {
        if (GamePref.sInstance.RecordDate == null)
        {
            GamePref.sInstance.RecordDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        var recordTime = System.Convert.ToDateTime(GamePref.sInstance.RecordDate);
        var now = System.DateTime.Now;

        var t1 = new System.TimeSpan(recordTime.Ticks);
        var t2 = new System.TimeSpan(now.Ticks);
        // Duration makes the gap non-negative, so a RecordDate ahead of the clock counts the same
        // as one that far in the past.
        var t3 = t1.Subtract(t2).Duration();
        if (t3.Days >= 1)
        {
            return 24 * 3600;
        }

        return t3.Hours * 60 * 60 + t3.Minutes * 60 + t3.Seconds;
    }

    #region 金币

    /// <summary>
    /// ClickGetCoins按钮
    /// </summary>
    public void ClickGetCoins()
    {
        GamePool.Music_按钮(this);
        if (twGetCoin != null)
        {
            twGetCoin.Kill();
        }

        // Killing the previous tween and resetting the scale keeps repeated taps from starting at
        // a mid-animation size; the Flash ease with an even count of 2 ends back at the start
        // scale.
        transform.localScale = Vector3.one;
        twGetCoin = transform.DOScale(0.9f, .2f).SetEase(Ease.Flash, 2);
        var poolCoins = double.Parse(GamePref.sInstance.CoinPool);
        // An empty pool stops here after the tap sound and animation, so the panel is not opened.
        if (poolCoins == 0)
        {
            return;
        }

        UIManager.Instance.Get3or1Panel.SetActive(true);
        UIManager.Instance.getCoinPanel_Address.PlayEnterAnimation();
    }

    #region 播放金币特效

    /// <summary>
    /// Spawns count coins at the button's local position × 0.01. Each coin follows a Catmull-Rom
    /// path through a random point within ±2 units to AddressCoin over 0.75–2 s, is then despawned
    /// if still active, and plays the coin sound.
    /// </summary>
    public void Func_普通的金币动画(int count)
    {
        for (int i = 0; i < count; i++)
        {
            var coin = GamePool.SpawnPrefabCoin(this);
            coin.position = UIManager.Instance.Button_GetCoin.localPosition * 0.01f;

            var duration = UnityEngine.Random.Range(0.75f, 2f);
            var newPos = coin.position + new Vector3(Random.Range(-2f, 2), Random.Range(-2f, 2), 0);
            var targetPos = AddressCoin.localPosition * 0.01f;
            var path = new Vector3[] { newPos, targetPos };
            coin.DOPath(path, duration, PathType.CatmullRom, PathMode.Full3D, 10).SetEase(Ease.InQuad).OnComplete(() =>
            {
                if (coin.gameObject.activeSelf)
                {
                    GamePool.DaltelioDespawn(coin);
                }
                GamePool.Music_金币(this);
            });
        }
    }

    /// <summary>
    /// Example: Multiple 3 with a pool of 100 spawns 30 coins and adds 300 to Coin. Because
    /// RecordDate is reset before InitShow, the rerun sees about 0 elapsed seconds, so the
    /// countdown restarts near 24:00 with a pool of 0.
    /// </summary>
    public void Play(int Multiple)
    {
        Func_普通的金币动画(Multiple * 10);
        GamePref.sInstance.RecordDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        var coins = double.Parse(GamePref.sInstance.Coin);
        var poolCoins = double.Parse(GamePref.sInstance.CoinPool);
        coins = coins + poolCoins * Multiple;
        GamePref.sInstance.Coin = coins.ToString();
        GamePref.sInstance.CoinPool = "0";
        InitShow();
    }

    /// <summary>
    /// Returns shareCount points spaced evenly by angle on an ellipse around the origin, starting
    /// at angle 0. x uses radiu1 and y uses radiu0, so (200, 100, 20) gives points 18° apart with x
    /// within ±100 and y within ±200. A shareCount of 0 yields an empty list.
    /// </summary>
    private List<Vector3> GetShowCoinEffectPos(float radiu0, float radiu1, int shareCount)
    {
        var list = new List<Vector3>();
        var a = radiu0;
        var b = radiu1;
        var shareRotation = 0f;
        var perRotation = 360f / shareCount;
        for (int i = 0; i < shareCount; i++)
        {
            var totalRotation = shareRotation / 180 * Mathf.PI;
            var x = b * Mathf.Cos(totalRotation);
            var y = a * Mathf.Sin(totalRotation);
            list.Add(new Vector3(x, y, 0));
            shareRotation += perRotation;
        }
        return list;
    }

    /// <summary>
    /// Coins grow from zero at the button over 0.3 s while moving to the ellipse points offset by
    /// the button's position. Each then flies to AddressCoin after a random delay of up to 0.3 s
    /// and is despawned if still active. TextCoin's animation starts at once rather than after the
    /// coins land.
    /// </summary>
    private void ShowAnimation()
    {
        var duration = 0.3f;
        var list = GetShowCoinEffectPos(200, 100, 20);
        for (int i = 0; i < list.Count; i++)
        {
            list[i] = (list[i] + UIManager.Instance.Button_GetCoin.localPosition) * 0.01f;
        }
        for (int i = 0; i < list.Count; i++)
        {
            var coin = GamePool.SpawnPrefabCoin(this);
            coin.localScale = Vector3.zero;
            coin.position = UIManager.Instance.Button_GetCoin.localPosition * 0.01f;
            coin.DOMove(list[i], duration).SetEase(Ease.Linear);
            coin.DOScale(1, duration).SetEase(Ease.Linear).OnComplete(() =>
            {
                coin.DOMove(AddressCoin.localPosition * 0.01f, Random.value).SetDelay(Random.value * 0.3f).OnComplete(() =>
                {
                    if (coin.gameObject.activeSelf)
                    {
                        GamePool.DaltelioDespawn(coin);
                    }
                });
            });
        }
        AddressCoin.GetComponent<TextCoin>().PlayAnimation();
    }

    #endregion 播放金币特效

    #endregion 金币

    #region 播放金币升级特效

    /// <summary>
    /// Parented under root at local height 25 with scale 100, so the effect moves with the sliding
    /// root.
    /// </summary>
    public void Func_播放金币升级特效()
    {
        var effect = GamePool.Spawn金币升级特效(this);
        effect.transform.SetParent(root);
        effect.transform.localPosition = new Vector3(0, 25, 0);
        effect.transform.localScale = Vector3.one * 100;
    }

    #endregion 播放金币升级特效
}
