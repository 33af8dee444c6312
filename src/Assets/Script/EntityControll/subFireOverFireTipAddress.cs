using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/*##提示：副武器火力不能超过主武器火力*/
public class subFireOverFireTipAddress : MonoBehaviour
{
    public Image image;
    void Start()
    {
        image.color = new Color(1, 1, 1, 0);
        if (!GamePref.Cn)
        {
            image.sprite = ResourceReference.Instance._火力等级提示;
        }
    }

    Tweener tw1;
    Tweener tw2;
    public void ShowTip()
    {
        if (tw1 != null)
        {
            tw1.Kill();
            tw2.Kill();
        }

        image.color = new Color(1, 1, 1, 0);
        tw1 = image.DOFade(1, 0.2f).SetEase(Ease.Linear);
        tw2 = image.DOFade(0, 0.2f).SetEase(Ease.Linear).SetDelay(1.2f);
    }
}
