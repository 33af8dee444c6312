/*
 * Fades a not-enough-gold tip in and out, using a different sprite when GamePref.Cn is false.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class NoGold_Address : MonoBehaviour
{
    public Image image;
    void Start()
    {
        if (!GamePref.Cn)
        {
            image.sprite = ResourceReference.Instance._金币不足提示;
        }
    }

    Tweener tw1;
    Tweener tw2;
    public void ShowTip()
    {
        // Both tweens are set together, so checking one is enough.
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
