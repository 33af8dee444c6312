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

    private float factor = .3f;
    private float time = 0.5f;
    public int allTime = 24 * 3600;
    private float rate = 10f;
    private Tweener twGetCoin;
    public Transform AddressCoin;

    private void Awake()
    {
        root = transform.Find("root");
    }

    public void PlayEnterAnimation()
    {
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

        timer_pass = Func_记录的时间和现在相差多少秒();
        yellow.fillAmount = timer_pass / (24 * 3600f);

        var v = 24 * 3600 - timer_pass;
        var v1 = v / 3600;
        var v2 = (v / 60) % 60;
        text倒计时.text = string.Format("{0:d2}:{1:d2}", v1, v2);
        allTime = v;
        startRun = true;

        var v3 = timer_pass / 10;
        var v4 = double.Parse(GamePref.sInstance.CoinPool);
        var v5 = v3 * (GameUpdateCenter.GetDailyBonus日常收益基础回报(GamePref.sInstance.Coin日常收益Level) * .1f);
        v5 = System.Math.Floor(v5);
        textCoinCounter.text = GameUpdateCenter.Func_单位转换(v5);
        GamePref.sInstance.CoinPool = v5.ToString();
    }

    private void Update()
    {
        if (startRun)
        {
            if (allTime <= 0)
            {
                return;
            }

            timer += Time.deltaTime;
            filledImage.fillAmount = Mathf.Lerp(0, 1, timer / rate);
            if (timer >= rate)
            {
                timer = 0;
                filledImage.fillAmount = 0;
                allTime -= 10;
                tempHour = allTime / 3600;
                tempMinute = (allTime / 60) % 60;
                text倒计时.text = string.Format("{0:d2}:{1:d2}", tempHour, tempMinute);

                var v = double.Parse(GamePref.sInstance.CoinPool);
                var v1 = GameUpdateCenter.GetDailyBonus日常收益基础回报(GamePref.sInstance.Coin日常收益Level) * .1f;
                v += System.Math.Floor(v1);
                textCoinCounter.text = GameUpdateCenter.Func_单位转换(v);
                yellow.fillAmount += 1f / (24 * 3600) * 10;
                GamePref.sInstance.CoinPool = v.ToString();
            }
        }
    }

    private int Func_记录的时间和现在相差多少秒()
    {
        if (GamePref.sInstance.RecordDate == null)
        {
            GamePref.sInstance.RecordDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        var старый = System.Convert.ToDateTime(GamePref.sInstance.RecordDate);
        var сейчас = System.DateTime.Now;

        var t1 = new System.TimeSpan(старый.Ticks);
        var t2 = new System.TimeSpan(сейчас.Ticks);
        var t3 = t1.Subtract(t2).Duration();
        if (t3.Days >= 1)
        {
            return 24 * 3600;
        }

        var total = t3.Hours * 60 * 60 + t3.Minutes * 60 + t3.Seconds;
        return total;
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

        transform.localScale = Vector3.one;
        twGetCoin = transform.DOScale(0.9f, .2f).SetEase(Ease.Flash, 2);
        var v = double.Parse(GamePref.sInstance.CoinPool);
        if (v == 0)
        {
            return;
        }

        UIManager.Instance.Get3or1Panel.SetActive(true);
        UIManager.Instance.getCoinPanel_Address.PlayEnterAnimation();
    }

    #region 播放金币特效

    public void Func_普通的金币动画(int count)
    {
        for (int i = 0; i < count; i++)
        {
            var v = GamePool.SpawnPrefabCoin(this);
            v.transform.position = UIManager.Instance.Button_GetCoin.localPosition * 0.01f;

            var time = UnityEngine.Random.Range(0.75f, 2f);
            var newPos = v.transform.position + new Vector3(Random.Range(-2f, 2), Random.Range(-2f, 2), 0);
            var targetPos = AddressCoin.localPosition * 0.01f;
            var v1 = new Vector3[] { newPos, targetPos };
            v.transform.DOPath(v1, time, PathType.CatmullRom, PathMode.Full3D, 10).SetEase(Ease.InQuad).OnComplete(() =>
            {
                if (v.gameObject.activeSelf)
                {
                    GamePool.DaltelioDespawn(v);
                }
                GamePool.Music_金币(this);
            });
        }
    }

    public void Play(int Multiple)
    {
        Func_普通的金币动画(Multiple * 10);
        GamePref.sInstance.RecordDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        var v = double.Parse(GamePref.sInstance.Coin);
        var v1 = double.Parse(GamePref.sInstance.CoinPool);
        v = v + v1 * Multiple;
        GamePref.sInstance.Coin = v.ToString();
        GamePref.sInstance.CoinPool = "0";
        InitShow();
    }

    private List<Vector3> GetShowCoinEffectPos(float radiu0, float radiu1, int shareCount)
    {
        var list = new List<Vector3>();
        var a = radiu0;
        var b = radiu1;
        var shareRotation = 0f;
        var perRotation = 360f / (shareCount) + 0f;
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

    private void ShowAnimation()
    {
        var time = 0.3f;
        var list = GetShowCoinEffectPos(200, 100, 20);
        for (int i = 0; i < list.Count; i++)
        {
            list[i] = (list[i] + UIManager.Instance.Button_GetCoin.localPosition) * 0.01f;
        }
        for (int i = 0; i < list.Count; i++)
        {
            var v = GamePool.SpawnPrefabCoin(this);
            v.transform.localScale = Vector3.zero;
            v.transform.position = UIManager.Instance.Button_GetCoin.localPosition * 0.01f;
            v.transform.DOMove(list[i], time).SetEase(Ease.Linear);
            v.transform.DOScale(1, time).SetEase(Ease.Linear).OnComplete(() =>
            {
                v.transform.DOMove(AddressCoin.localPosition * 0.01f, Random.value).SetDelay(Random.value * 0.3f).OnComplete(() =>
                {
                    if (v.gameObject.activeSelf)
                    {
                        GamePool.DaltelioDespawn(v);
                    }
                });
            });
        }
        AddressCoin.GetComponent<TextCoin>().PlayAnimation();
    }

    #endregion 播放金币特效

    #endregion 金币

    #region 播放金币升级特效

    public void Func_播放金币升级特效()
    {
        var v = GamePool.Spawn金币升级特效(this);
        v.transform.SetParent(root);
        v.transform.localPosition = new Vector3(0, 25, 0);
        v.transform.localScale = Vector3.one * 100;
    }

    #endregion 播放金币升级特效
}
