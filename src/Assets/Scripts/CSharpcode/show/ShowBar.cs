/*
 * An in-game HUD with three parts: a progress bar for how much of the level target is left, an
 * animated gaming-coin counter, and a one-time tip box. Start subscribes ShowProgress to damage
 * events and ShowGameCoin to gaming-coin events. ShowGameCoin tweens mOldCoin toward the stored
 * coin value, and Update writes mOldCoin to the text while doTextAnimation is set. Update also
 * opens the tip box on checkpoint level 2 when the enemy count falls into range.
 */
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using DD;

public class ShowBar : MonoBehaviour {

	public Text GameCoinText;
	public Image fill;
	public Text precent;
	public Image image;
	public Sprite enSp;
	private Tweener tw_coin;
	private double mOldCoin;
	private bool doTextAnimation;
	public RectTransform greenBox;
	public RectTransform greenBoxMask;
	public Text greenBoxText;

	string str;
	private bool eject;
	void Start () {
		

		if (!GamePref.Cn) {
			image.sprite = enSp;
		}				

		image.SetNativeSize ();

		GameCoinText.text = GamePref.sInstance.GamingCoin+"";
		mOldCoin = double.Parse(GamePref.sInstance.GamingCoin);
		DD.DDEvent.AddListener (this, GameEventType.EH_EnemyHurted造成伤害,ShowProgress );
		DD.DDEvent.AddListener (this , GameEventType.GC_GameCoin游戏中金币更新, ShowGameCoin);
	}

	public void init()
	{
		fill.fillAmount = 1.0f;
		precent.text = 100+"%";
		GameCoinText.text = "0";
	}

	public void ShowProgress(object obj)
	{
		{
			// The bar shows the part that is left. For example, 250 damage against a target of
			// 1000 gives 0.75, shown as "75%".
			fill.fillAmount = 1-(float)(GameInit.Instance.M_造成伤害 /GameInit.Instance.m_关卡目标);
			precent.text = (int)(fill.fillAmount * 100) + "%";
		}
	}

	public void ShowGameCoin(object obj)
	{
		double targetCoin = double.Parse(GamePref.sInstance.GamingCoin);
		if (tw_coin != null) {
			// Killing the running tween first stops two tweens from writing mOldCoin; the new
			// tween starts from wherever the old one stopped.
			tw_coin.Kill ();
		}
		targetCoin = Math.Ceiling (targetCoin);
			tw_coin = DOTween.To (() => mOldCoin, X => {
			mOldCoin = X;
		}, targetCoin, 0.5F)
			.OnComplete (() => {
				doTextAnimation = false;
			});
		doTextAnimation = true;
	}


	public void Func_弹出绿色小提示()
	{	
		GamePref.isGreenBox = true;
		GamePref.isGuide = true;
		// Setting timeScale to 0 pauses the game, so SetUpdate(true) is needed for the pop-up and
		// typing tweens to run on unscaled time.
		Time.timeScale = 0;
		greenBoxMask.GetComponent<GreenBoxMask> ().Func_淡入遮罩 ();
		greenBox.gameObject.SetActive(true);
		greenBox.localScale = Vector3.zero;
		greenBox.DOScale (1, 0.3f).SetUpdate(true);

		Func_设置字体 ();
		greenBoxText.DOText (str,DialogBoxText.GetTimeByStrLength(str),true,DG.Tweening.ScrambleMode.None,null).SetUpdate(true);
	}


	void Func_设置字体()
	{
		if(GamePref.Cn)
		{
			greenBoxText.font = ResourceReference.Instance.cnFont;
			str = "外星侵入者的数量。就剩几个了，即将消灭成功！";
		}else{
			greenBoxText.font = ResourceReference.Instance.enFont;
			str = "A few left, success will be coming.";
		}
	}

	void Update()
	{
		// eject keeps this instance from opening the box twice. For example, 30 enemies triggers
		// it, but 31 or 10 does not.
		if(!GamePref.sInstance.finishEjectGreenBox && EnemyManger.Instance.list.Count <=30 && EnemyManger.Instance.list.Count >10 && !eject && GamePref.sInstance.CheckpointLevel == 2 && GameInit.Instance.curState == GameStates.Game)
		{
			eject = true;
			Func_弹出绿色小提示();
		}

		if (doTextAnimation) {
			mOldCoin = Math.Ceiling (mOldCoin);

			GameCoinText.text = GameUpdateCenter.Func_单位转换(mOldCoin);
		}



		if (mOldCoin < 1) {
			GameCoinText.text = "0";
		}
			
		// Once the level is passed, the bar is forced to 0% and the text is set to match.
		if (GameInit.Instance.isPass && fill.fillAmount != 0) {
			fill.fillAmount = 0;
			precent.text = (int)(fill.fillAmount * 100) + "%";
		}
	}
}
