/*
 * Animates a guide finger in one of two ways: it pops in and then pulses forever at a given
 * anchored position, or it swipes sideways forever. Both call InitTw first, so earlier tweens are
 * killed and animations never stack.
 */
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
        RectTransform rectTransform = transform as RectTransform;
        rectTransform.anchoredPosition = pos;
        gameObject.SetActive(true);
        transform.localScale = Vector3.zero;
        tw1 = transform.DOScale(1,0.2f);
        // The 0.2 s delay matches the pop-in, so pulsing between scale 1 and 1.1 starts once full
        // size is reached.
        tw2 = transform.DOScale(1.1f, 0.4f).SetLoops(-1,LoopType.Yoyo).SetDelay(0.2f);
    }

    public void Func_手指左右滑动(Vector3 pos)
    {
        // Sets the flag before swiping; nothing here clears it.
        GamePref.wudi = true;
        InitTw();
        gameObject.SetActive(true);
        RectTransform rectTransform = transform as RectTransform;
        transform.localScale = Vector3.one;
        rectTransform.anchoredPosition = pos;
        // Swings anchored x between pos.x and 100; from pos.x = -100 it sweeps 200 units each way.
        tw3 = rectTransform.DOAnchorPosX(100,1f).SetEase(Ease.Linear).SetLoops(-1,LoopType.Yoyo);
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
