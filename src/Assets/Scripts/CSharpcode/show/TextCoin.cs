/*
 * A coin counter. On each CO_Coin更新 event it tweens mOldCoin from the last shown value to the
 * stored Coin value over 0.5 s, and Update writes the rounded-up value to the text while the tween
 * runs. PlayAnimation punch-scales the coin icon.
 */
using System;
using UnityEngine;
using DD;
using UnityEngine.UI;
using DG.Tweening;

public class TextCoin : MonoBehaviour {
	public Text text;
	public Transform image;
	private bool doTextAnimation;
	private Tweener tw_coin;
	private double mOldCoin;
	// Use this for initialization
	void Start () {
		DDEvent.AddListener (this, GameEventType.CO_Coin更新, Show);

		double coin = double.Parse (GamePref.sInstance.Coin);
		text.text = GameUpdateCenter.Func_单位转换 (coin);
		mOldCoin = coin;
	}

	void Update()
	{
		if (doTextAnimation) 
		{
			// Rounding up each frame means the text only shows whole numbers during the tween.
			mOldCoin = Math.Ceiling (mOldCoin);
			text.text = GameUpdateCenter.Func_单位转换 (mOldCoin);
		}
	}

	private void Show(object obj)
	{
		double targetCoin = double.Parse (GamePref.sInstance.Coin);

		if (tw_coin != null) {
			tw_coin.Kill ();
		}


			// The tween starts from mOldCoin, which is wherever any killed tween stopped, so a
			// quick second event carries on smoothly instead of jumping.
			tw_coin = DOTween.To (() => mOldCoin, X => {
				mOldCoin = X;
			}, targetCoin, 0.5F)
				.OnComplete (() => {
					doTextAnimation = false;
				});
			doTextAnimation = true;

	}

	Tweener tw;
	private Sequence mScoreSequence;
	private float newScore;
	public void PlayAnimation()
	{
		
		// Killing the tween and resetting the scale makes a repeated call start from scale 1
		// rather than from partway through a punch.
		if (tw != null) {
			tw.Kill ();
			image.localScale = Vector3.one;
		}
		tw = image.DOPunchScale (Vector3.one ,1.5f , 10 , 1).SetDelay(0.5f);
	}
}
