/*
 * A start-screen hint. Start swaps in the English sprite when GamePref.Cn is false, then runs an
 * endless fade. The enter and exit methods scale the child named "root".
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class StartTip_Address : MonoBehaviour
{
	Transform root;
	float factor = 0.1f;
	float time = 0.5f;
	
	public Image image;
	public Sprite enSp;
	void Awake ()
	{
		root = transform.Find ("root");
	}

	void Start()
	{
		if (!GamePref.Cn) {
			image.sprite = enSp;
		}
		image.SetNativeSize ();
		Func_滑屏射击Iamge透明循环 ();
	}
	
	public void PlayEnterAnimation ()
	{
		root.localScale = Vector3.zero;
		root.DOScale (1, time);
	}
	
	public void PlayExitAnimation ()
	{
		root.localScale = Vector3.one;
		root.DOScale (0, time);
	}

	public void Func_滑屏射击Iamge透明循环()
	{	
		// With -1 loops and Yoyo, the alpha fades to 0 over 0.8 s, fades back, and keeps
		// repeating.
		image.DOFade (0, 0.8f).SetLoops (-1, LoopType.Yoyo);
	}
	
}
