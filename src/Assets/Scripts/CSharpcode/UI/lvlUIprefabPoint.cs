/*
 * A two-state marker that swaps between the child objects one and two. The Init methods set a
 * state at once. The Change methods reparent the marker, move it to the parent's origin, shrink
 * the outgoing child to half scale, then swap which child is active.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using DD;

public class lvlUIprefabPoint : MonoBehaviour {

	public GameObject one;
	public GameObject two;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void InitOne()
	{
		one.transform.localScale = Vector3.one;
		one.SetActive (true);
		two.SetActive (false);
	}
	public void InitTwo()
	{
		two.transform.localScale = Vector3.one;
		one.SetActive (false);
		two.SetActive (true);
	}

	public void Func_ChangeOne(Transform parent,float time)
	{
		transform.SetParent (parent);
		transform.DOLocalMove (Vector3.zero,time);
		// The hidden child keeps its 0.5 scale after the swap; InitTwo resets it to full scale.
		two.transform.DOScale (0.5f , time).OnComplete (()=>
		{
			two.SetActive(false);
			one.SetActive(true);
		});
	}

	public void FUnc_ChangTwo(Transform parent,float time)
	{
		transform.SetParent (parent);
		transform.DOLocalMove (Vector3.zero,time);
		one.transform.DOScale (0.5f , time).OnComplete (()=>
			{
				one.SetActive(false);
				two.SetActive(true);
			});
	}

	public void Func_消失(Transform parent,float time)
	{
		transform.SetParent (parent);
		transform.DOLocalMove (Vector3.zero,time);
		// The marker returns to GamePool only once its scale tween completes.
		transform.DOScale (0 , time).OnComplete (()=>
			{
				GamePool.Despawn(this);
			});
	}

	public void Func_出现(Transform parent,float time)
	{
		transform.SetParent (parent);
		transform.DOLocalMove (Vector3.zero,time);
		transform.DOScale (1 , time);
	}

}
