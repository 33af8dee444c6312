/*
 * Button handlers for the start screen's energy controls. The reward-ad button stays disabled
 * while an ad runs, and every branch turns it back on. The energy window opens only when energy is
 * below 80.
 */
using UnityEngine;
using DD;
using DG.Tweening;

public class StartPanel : MonoBehaviour {

	[Space(30)]
	public Transform Setting;

	// Use this for initialization
	void Start () {
	
	}



	public void Func_点击看广告增加20能量()
	{
		GamePool.Music_按钮 (this);
		// Disabling the button blocks repeat taps until the ad result or the no-ad branch turns it
		// back on.
		UIManager.Instance.button_GetEnergy_Address.bt.enabled = false;
		UIManager.Instance.button_GetEnergy_Address.Fun_点击按钮的动画();
		if (DDAd.sInstance.RewardAdIsReady()) {
			DDAd.sInstance.RewardAdShow (delegate(bool aSuccess) {
				if (aSuccess) {
					// Energy goes up by 20 only when the ad callback reports success.
					GamePref.sInstance.Energy = GamePref.sInstance.Energy + 20;
					DDLog.Log ("看广告能量加20");
					UIManager.Instance.button_GetEnergy_Address.bt.enabled = true;
				} else {
					DDLog.Log ("关闭广告");
					UIManager.Instance.button_GetEnergy_Address.bt.enabled = true;
				}
			});
		} else {
			UIManager.Instance.NorewardTip.GetComponent<NorewardTip> ().Play ();
			DDLog.Log ("不看广告");
			UIManager.Instance.button_GetEnergy_Address.bt.enabled = true;
		}
	}

	public void Func_弹出能量窗口()
	{
		GamePool.Music_按钮 (this);
		DDLog.Log ("弹出能量窗口");
		if(GamePref.sInstance.Energy<80)
			UIManager.Instance.energyTipPanel.SetActive(true);

	}


}
