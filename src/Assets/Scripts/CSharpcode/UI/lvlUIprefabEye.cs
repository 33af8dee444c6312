/*
 * A pooled level marker shown in one of two styles: a full-size cyan style with eye pivots, or a
 * 0.6-scale green style with the pivots hidden. The Init methods set a style at once.
 * Func_ChangeGrenn, Func_ChangeBlue, Func_消失 and Func_出现 reparent the marker and use DOTween to
 * reach their target over the given time. The eye objects shown (open or closed) depend on the
 * level number.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using DD;

public class lvlUIprefabEye : MonoBehaviour {

	public Text text;
	public Transform leftEyePivot;
	public Transform rightEyePivot;
	public Image Image;

	public GameObject leftEyeclose;
	public GameObject rightEyeclose;
	public GameObject rightEyeOpen;
	public GameObject leftEyeOpen;

	void Start () {
	
	}

	/// <summary>
	/// Puts the pivots back to full scale and active, because Func_ChangeGrenn shrinks them to zero
	/// and the green Init methods deactivate them.
	/// </summary>
	public void InitBlue(int lvl,Transform parent)
	{
		transform.SetParent(parent);

		transform.localPosition = Vector3.zero;
		transform.localScale = Vector3.one;
		text.text = lvl.ToString();
		leftEyePivot.localScale = Vector3.one;
		rightEyePivot.localScale = Vector3.one;
		leftEyePivot.gameObject.SetActive(true);
		rightEyePivot.gameObject.SetActive(true);

		// Levels 2, 5, 10 and 15 get open eyes; 3, 4 and 7 get closed ones. A level of 0 also
		// counts as open, since 0 % 5 == 0.
		if (lvl == 2 || lvl%5 == 0) {
			Func_开眼 ();

		} else {
			Func_闭眼 ();
		}

		Image.color = new Color (0,1,1,1);
		text.color = new Color (0,1,1,1);

	}

	/// <summary>
	/// The green style is the marker at 0.6 scale with both eye pivots inactive, coloured (0, 1,
	/// 170/255, 1).
	/// </summary>
	public void InitGreen(int lvl,Transform parent)
	{
		transform.SetParent(parent);
		transform.localPosition = Vector3.zero;
		transform.localScale = Vector3.one* 0.6f;
		text.text = lvl.ToString();

		Image.color = new Color (0,1,170/255f,1);
		text.color = new Color (0,1,170/255f,1);
		leftEyePivot.gameObject.SetActive(false);
		rightEyePivot.gameObject.SetActive(false);
	}

	/// <summary>
	/// The same as InitGreen but at zero scale, so Func_出现 can grow it to 0.6 from nothing.
	/// </summary>
	public void InitGreenScale0(int lvl,Transform parent)
	{
		transform.SetParent(parent);
		transform.localPosition = Vector3.zero;
		transform.localScale = Vector3.zero;
		text.text = lvl.ToString();

		Image.color = new Color (0,1,170/255f,1);
		text.color = new Color (0,1,170/255f,1);
		leftEyePivot.gameObject.SetActive(false);
		rightEyePivot.gameObject.SetActive(false);
	}

	private void Func_开眼()
	{
		leftEyeclose.SetActive (false);
		rightEyeclose.SetActive (false);
		leftEyeOpen.SetActive (true);
		rightEyeOpen.SetActive (true);
	}

	private void Func_闭眼()
	{
		leftEyeclose.SetActive (true);
		rightEyeclose.SetActive (true);
		leftEyeOpen.SetActive (false);
		rightEyeOpen.SetActive (false);
	}

	/// <summary>
	/// The eye pivots shrink to zero but stay active; the colour tween ends on the same green that
	/// InitGreen sets.
	/// </summary>
	public void Func_ChangeGrenn(Transform parent,float time)
	{
		transform.SetParent (parent);

		transform.DOScale (0.6f,time);
		transform.DOLocalMove (Vector3.zero,time);
		leftEyePivot.DOScale (0 , time);
		rightEyePivot.DOScale (0 , time).OnComplete (()=>{ 				
		});
		Image.DOColor(new Color(0, 1, 170/255f, 1) , time);
		text.DOColor(new Color(0, 1, 170/255f, 1) , time);
	}

	/// <summary>
	/// Both pivots start from zero and grow to 1 while the marker grows to full size, so the eyes
	/// appear to open up out of the green style.
	/// </summary>
	public void Func_ChangeBlue(Transform parent,float time)
	{
		transform.SetParent (parent);
		transform.DOScale (1,time);
		transform.DOLocalMove (Vector3.zero,time);
		leftEyePivot.localScale = Vector3.zero;
		rightEyePivot.localScale = Vector3.zero;
		leftEyePivot.gameObject.SetActive(true);
		rightEyePivot.gameObject.SetActive(true);

		leftEyePivot.DOScale (1 , time);
		rightEyePivot.DOScale (1 , time);	

		Image.DOColor(new Color(0, 1, 1, 1) , time);
		text.DOColor(new Color(0, 1, 1, 1) , time);

		// The eye state comes from the current checkpoint level, not from the number shown in the
		// text.
		int lvl = GamePref.sInstance.CheckpointLevel;
		if (lvl == 2 || lvl%5 == 0) 
		{
			Func_开眼 ();

		} else {
			Func_闭眼 ();
		}
	}




	public void Func_消失(Transform parent,float time)
	{
		transform.SetParent (parent);

		transform.DOLocalMove (Vector3.zero,time);
		// The marker goes back to GamePool only in OnComplete, after its scale reaches zero.
		transform.DOScale (0,time).OnComplete (()=>
		{
			GamePool.Despawn(this);
		});
	}

	public void Func_出现(Transform parent,float time)
	{
		transform.SetParent (parent);
		transform.DOLocalMove (Vector3.zero,time);
		transform.DOScale (0.6f,time);
	}
}
