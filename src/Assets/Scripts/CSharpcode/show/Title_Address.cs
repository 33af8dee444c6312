/*
 * A title whose image switches to the English sprite in Awake when GamePref.Cn is false. Its enter
 * and exit methods scale the child named "root" in or out over 0.5 s.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Title_Address : MonoBehaviour
{
	Transform root;
	float factor = 0.1f;
	float time = 0.5f;
	public Image render;
	public Sprite enTitle;
	void Awake ()
	{
		root = transform.Find ("root");

		if (!GamePref.Cn) {
			render.sprite = enTitle;
		}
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
}
