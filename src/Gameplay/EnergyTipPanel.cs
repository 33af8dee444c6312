/*
 * Shows current energy against the cap of 80, redrawn on start and on each energy update event,
 * with another sprite and text position when GamePref.Cn is false. A rewarded ad can add energy.
 */
using UnityEngine;
using UnityEngine.UI;
using DD;


public class EnergyTipPanel : MonoBehaviour
{
    public Image image;
    public Text text;


    public Sprite enSp;

 
    void Start ()
    {
        CallBack(null);
        DDEvent.AddListener(this, GameEventType.Energy_体力更新, CallBack);

        if (GamePref.Cn == false)
        {
            image.sprite = enSp;
            text.GetComponent<RectTransform>().anchoredPosition = new Vector2(194, 40);
        }
	}
    void CallBack(object obj)
    {
        text.text = string.Format("({0}/80)", GamePref.sInstance.Energy);
    }
	// Update is called once per frame
	void Update ()
    {
        
        
	}
    public void Close()
    {
        gameObject.SetActive(false);

        DDLog.Log("隐藏面板");
        
    }
    public void AddEnergy()
    {
        GamePool.Music_按钮(this);
        DDLog.Log("看广告");
        if(DDAd.sInstance.RewardAdIsReady())
        {
            // Only a fully watched ad grants 20 energy, clamped at 80, so 70 becomes 80.
            DDAd.sInstance.RewardAdShow((bool aSuccess) => {
                if (aSuccess)
                {
                    if (GamePref.sInstance.Energy + 20 >= 80)
                    {
                        GamePref.sInstance.Energy = 80;
                    }
                    else
                    {
                        GamePref.sInstance.Energy = GamePref.sInstance.Energy + 20;
                    }
                }
                else
                {
                    DDLog.Log("没有成功看完广告");
                }

            });
        }
        else
            DDLog.Log("广告没有准备好");

        // The panel is hidden straight after the request, whether or not an ad was ready.
        gameObject.SetActive(false);
    }
}
