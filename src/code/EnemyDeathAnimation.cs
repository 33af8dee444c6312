/*
 * Grows a death effect from the virus diameter to 1.5 times that size over 0.4 seconds while its
 * sprites fade out, then returns it to GamePool.
 */
using UnityEngine;
using DG.Tweening;

/*##病毒死亡动画（对象池 "EnemyDeathAnimation1".."4"）：按病毒大小炸开、淡出，然后回收*/
public class EnemyDeathAnimation : MonoBehaviour
{
    private float time = 0.4f; //动画时长
    private float scale = 1.5f; //炸开到病毒大小的几倍
    public SpriteRenderer[] spArr;

    public void Func_播放死亡动画(float radius)
    {
        transform.localScale = Vector3.one * radius * 2f;
        foreach (SpriteRenderer sp in spArr)
        {
            // Alpha is reset to 1 first, because a reused instance comes back faded. Example:
            // radius 0.5 gives scale 1, growing to 1.5.
            sp.color = new Color(sp.color.r, sp.color.g, sp.color.b, 1f);
            sp.DOFade(0f, time);
        }
        transform.DOScale(radius * 2f * scale, time).SetEase(Ease.OutQuad).OnComplete(() =>
        {
            GamePool.DaltelioDespawn(this);
        });
    }
}
