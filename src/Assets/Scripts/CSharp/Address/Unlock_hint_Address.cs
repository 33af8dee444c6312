/*
 * Flashes a hint naming the unlock level in Chinese or English: image and text fade in over 0.2 s,
 * start fading out at 1.2 s and are gone at 1.4 s.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/*##副武器未解锁提示：第N关之后解锁*/
public class Unlock_hint_Address : MonoBehaviour
{
    public Image image;
    public Text text;

    Tweener tw1;
    Tweener tw2;
    Tweener tw3;
    Tweener tw4;

    void Start()
    {
        image.color = new Color(1, 1, 1, 0);
        text.color = new Color(1, 1, 1, 0);
    }

    public void Play(int level)
    {
        // A repeated Play kills the last run's fades so they don't fight the new ones; all four
        // are set together, so checking tw1 is enough.
        if (tw1 != null)
        {
            tw1.Kill();
            tw2.Kill();
            tw3.Kill();
            tw4.Kill();
        }

        text.text = GamePref.Cn ? string.Format("第{0}关之后解锁", level) : string.Format("Unlocks after level {0}", level);

        image.color = new Color(1, 1, 1, 0);
        text.color = new Color(1, 1, 1, 0);
        tw1 = image.DOFade(1, 0.2f).SetEase(Ease.Linear);
        tw2 = text.DOFade(1, 0.2f).SetEase(Ease.Linear);
        tw3 = image.DOFade(0, 0.2f).SetEase(Ease.Linear).SetDelay(1.2f);
        tw4 = text.DOFade(0, 0.2f).SetEase(Ease.Linear).SetDelay(1.2f);
    }
}
