/*
 * Runs looping DOTween effects on an enemy: an optional fading pulse on sp, an endless slow spin,
 * and a stop call that ends only the fade.
 */
using UnityEngine;
using DG.Tweening;

public class EnemyCureSelfAnimation : MonoBehaviour
{
    public SpriteRenderer sp;

    Tweener twRotae;
    Tweener twFade;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void Func_动画()
    {
        // Half of the calls start no fade at all.
        if (Random.value < 0.5f)
        {

            twFade = sp.DOFade(0, 0.5f).SetEase(Ease.Flash, 2).SetLoops(-1, LoopType.Yoyo);
        }
    }
    public void Func_旋转动画()
    {
        twRotae = transform.DORotate(Vector3.forward * 360, 10, RotateMode.FastBeyond360).SetEase(Ease.Linear).SetLoops(-1, LoopType.Restart);
    }
    public void Func_停止动画()
    {
        if (twFade != null)
        {
            twFade.Kill();
        }
        // Alpha is set back to 1 because the kill can leave sp partly faded.
        sp.color = new Color(1, 1, 1, 1);
    }
}
