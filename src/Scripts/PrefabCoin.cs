/*
 * Flies one pooled coin from a given point to the on-screen coin counter along a curved path. When
 * it arrives, it returns the coin to the pool and plays the coin sound.
 */
using DD;
using DG.Tweening;
using UnityEngine;

public class PrefabCoin : MonoBehaviour
{
    Tweener tw;

    void Start()
    {

    }

    public void Func_动画( Vector3 start)
    {
        // Z is forced to zero so the path stays in the flat UI plane whatever depth the caller
        // passes.
        start = new Vector3(start.x, start.y, 0);
        // A pooled coin may be reused while its previous flight is still running. Killing the old
        // tween keeps two paths from moving the same transform.
        if (tw != null)
        {
            tw.Kill();
        }
        Vector3 end = UIManager.Instance.AddressGameCoin.position;
        transform.position = start;
        // The control point is twice the start-to-end difference, used as an absolute position.
        // For example, start (0,0) and end (1,1) give a control point of (2,2).
        Vector3 controlPoint = (end - start) * 2;
        Vector3[] path = BezierUtils.GetBeizerList(start, controlPoint, end, 10);
        float duration = 1;

        tw=transform.DOPath(path, duration, PathType.CatmullRom).OnComplete(() =>
        {
               // The coin is despawned only if it is still active, so a coin already taken back by
               // the pool is not returned twice. The sound plays either way.
               if(gameObject.activeSelf)
                GamePool.DaltelioDespawn(this);
            GamePool.Music_金币(this);

        });  
        
    }
}
