/*
 * A hit effect that grows from zero to 0.7 scale over 0.2 s, then returns itself to the pool.
 */
using UnityEngine;
using DG.Tweening;
using DD;

public class bulletHitAnimation : MonoBehaviour {

	Tweener tw;
	public void Func_动画()
	{
		// Killing the earlier tween makes the effect restart cleanly when it is triggered again.
		if (tw != null) {
			tw.Kill ();
		}

		transform.localScale = Vector3.zero;

		tw = transform.DOScale(0.7f , 0.2f).OnComplete(()=>
			{
				GamePool.DaltelioDespawn(this);
			});
	}
}
