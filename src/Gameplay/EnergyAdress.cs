/*
 * Runs an energy meter capped at 80 that regains one point every 300 seconds, both while this
 * scene runs and, on start, for the real time since a saved timestamp. Start turns that gap into
 * whole points plus a carry into the saved countdown, and Update then ticks the countdown once a
 * second. Energy, countdown and timestamp are kept on GamePref.sInstance.
 */
using UnityEngine;
using UnityEngine.UI;
using DD;
using DG.Tweening;

public class EnergyAdress : MonoBehaviour
{
    private const float rate = 10f;
    public Text text;
    public Image fill;
    public Text timerText;
    private int passtime;
    public Transform image_tran; 
	
	/// <summary>
	/// Handler for the energy update event; the bar fills as a fraction of the cap, so 40 energy
	/// gives 0.5.
	/// </summary>
	void ShowEnergy(object obj)
    {
        text.text =GamePref.sInstance.Energy.ToString();
        fill.fillAmount = GamePref.sInstance.Energy / 80f;
    }

    void Start ()
    {
        DDEvent.AddListener(this, GameEventType.Energy_体力更新, ShowEnergy);

        // Whole 300-second periods become points and the remainder goes into the countdown: 950
        // seconds gives 3 points with 50 left over.
        passtime = Func_记录的时间和现在相差多少秒();
        int energygive = passtime / 300;
        int energyrest = passtime % 300;

        // This flag on GamePref means the remainder is applied only once while it stays set, but
        // the whole periods above are still added on every Start.
        if (!GamePref._计算能量倒计时)
        {
            //计算能量给予
            GamePref._计算能量倒计时 = true;
            // If the remainder uses up the countdown, the countdown wraps and one more point is
            // earned: with 100 seconds left and 120 elapsed it becomes 100 + 180 = 280.
            if ((GamePref.sInstance.EnergyTimer - energyrest) > 0)
            {
                GamePref.sInstance.EnergyTimer -= energyrest;
            }
            else
            {
                GamePref.sInstance.EnergyTimer += 300 - energyrest;
                energygive += 1;
            }
        }


        if (GamePref.sInstance.Energy + energygive >= 80)
        {
            GamePref.sInstance.Energy = 80;
        }
        else
        {
            GamePref.sInstance.Energy = GamePref.sInstance.Energy + energygive;
        }
        // Restamping now makes the next offline calculation start from this moment.
        GamePref.sInstance.RecordDate_energy = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        if (GamePref.sInstance.Energy == 80)
        {
            timerText.text  = string.Empty;
        }
        else
        {

            // Shows the time until the next point as minutes and seconds, so 125 reads 02:05+1.
            timerText.text = string.Format("{0:d2}:{1:d2}+1", (GamePref.sInstance.EnergyTimer /60), (GamePref.sInstance.EnergyTimer%60));
        }


        text.text = GamePref.sInstance.Energy.ToString();
        fill.fillAmount = GamePref.sInstance.Energy / 80f;
        ShowEnergy(null);
        
    }
    private float timer;//实际时间
    private int minute; //分
    private int second; //秒
	// Update is called once per frame
	void Update ()
    {
        // At the cap the countdown stops and its text is hidden.
        if (GamePref.sInstance.Energy >=80)
        {
            if(timerText.text != string.Empty)
            {
                timerText.text = string.Empty;
            }
            return;
        }

        timer += Time.deltaTime;
        if (timer >= 1)
        {
            // Resetting to zero drops any fraction of time beyond one second.
            timer = 0;
            GamePref.sInstance.EnergyTimer -= 1;

            // When the countdown reaches zero it restarts at 300, grants a point and restamps the
            // saved time.
            if (GamePref.sInstance.EnergyTimer == 0)
            {
                GamePref.sInstance.EnergyTimer = 300;
                if (GamePref.sInstance.Energy < 80)
                {
                    GamePref.sInstance.Energy += 1;
                    GamePref.sInstance.RecordDate_energy = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                }
            }
            
            minute = GamePref.sInstance.EnergyTimer / 60;
            second = GamePref.sInstance.EnergyTimer % 60;

            timerText.text = string.Format("{0:d2}:{1:d2}+1", minute, second);
        }
	}
    /// <summary>
    /// 计算上次记录的的时间和现在差了多少秒
    /// </summary>
    /// <returns></returns>
    int Func_记录的时间和现在相差多少秒()
    {

        // With no saved time the stamp becomes now, so the gap is zero.
        if (GamePref.sInstance.RecordDate_energy == null)
        {
            GamePref.sInstance.RecordDate_energy = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
        
        System.DateTime recordDate = System.Convert.ToDateTime(GamePref.sInstance.RecordDate_energy);
        System.DateTime curentDateTime = System.DateTime.Now;

        System.TimeSpan recordedSpan = new System.TimeSpan(recordDate.Ticks);
        System.TimeSpan nowSpan = new System.TimeSpan(curentDateTime.Ticks);
        // Duration keeps the gap positive even if the saved time lies ahead of the clock.
        System.TimeSpan elapsed = recordedSpan.Subtract(nowSpan).Duration();
        // A day or more counts as 86400 seconds, which at 288 points is enough to reach the cap
        // from empty.
        if(elapsed.Days >=1)
        {
            return 86400;
        }
        return elapsed.Hours * 60 * 60 + elapsed.Minutes * 60 + elapsed.Seconds;
    }






    Transform root;
    void Awake()
    {
        // The animation methods move this child, so it must be found before they run.
        root = transform.Find("root");
    }
    float factor = 0.2f;
    float time = 0.5f;
    public void PlayEnterAnimation()
    {
        // Root is moved up by a fifth of the viewport height, then its local position is tweened
        // back to zero over half a second, so it slides in from above.
        Vector2 startPos = Camera.main.WorldToViewportPoint(root.position);//获取初始位置的视口位置
        startPos = startPos + new Vector2(0, 1) * factor;//计算出自己应该的起始视口位置
        startPos = Camera.main.ViewportToWorldPoint(startPos);//计算出世界位置

        root.position = startPos;//设置自己的位置为世界点
        root.DOLocalMove(Vector3.zero, time);//动画
    }

    public void PlayExitAnimation()
    {
        // Root's world position is tweened to a point a fifth of the viewport height above where
        // it is now.
        Vector2 endPos = Camera.main.WorldToViewportPoint(root.position);
        endPos = endPos + new Vector2(0, 1) * factor;
        endPos = Camera.main.ViewportToWorldPoint(endPos);

        root.DOMove(endPos, time);
    }
}
