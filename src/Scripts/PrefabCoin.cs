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
        start = new Vector3(start.x, start.y, 0);
        if (tw != null)
        {
            tw.Kill();
        }
        Vector3 end = UIManager.Instance.AddressGameCoin.position;
        transform.position = start;
        Vector3 p1 = (end - start) * 2;
        Vector3[] path = BezierUtils.GetBeizerList(start, p1, end, 10);
        float gap = 1 / (end - start).magnitude;
        gap = 1;

        tw=transform.DOPath(path, gap, PathType.CatmullRom).OnComplete(() =>
        {
               if(gameObject.activeSelf)
                GamePool.DaltelioDespawn(this);
            GamePool.Music_金币(this);

        });  
        
    }
}
