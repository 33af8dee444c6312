using UnityEngine;
using DG.Tweening;

public class GuideFinger : MonoBehaviour
{
    Tweener tw1;
    Tweener tw2;
    Tweener tw3;
    public RectTransform zhuwuqi;
    public RectTransform fireBtn;
 
    void Start()
    {
    }
    

    void Update()
    {
    }

    public void Func_手指动画(Vector3 pos)
    {
        InitTw();
        RectTransform transform = this.transform as RectTransform;
        transform.anchoredPosition = pos;
        gameObject.SetActive(true);
        this.transform.localScale = Vector3.zero;
        tw1 = this.transform.DOScale(1,0.2f);
        tw2 = this.transform.DOScale(1.1f, 0.4f).SetLoops(-1,LoopType.Yoyo).SetDelay(0.2f);
    }

    public void Func_手指左右滑动(Vector3 pos)
    {
        GamePref.wudi = true;
        InitTw();
        gameObject.SetActive(true);
        RectTransform transform = this.transform as RectTransform;
        this.transform.localScale = Vector3.one;
        transform.anchoredPosition = pos;
        tw3 = transform.DOAnchorPosX(100,1f).SetEase(Ease.Linear).SetLoops(-1,LoopType.Yoyo);
    }

    void InitTw()
    {
        if (tw1 != null)
        {
            tw1.Kill();
        }
        if (tw2 != null)
        {
            tw2.Kill();
        }
        if (tw3 != null)
        {
            tw3.Kill();
        }
    }
}
