/*
 * Fades a panel image toward half opacity and back, either with a reusable tween or in small
 * manual steps.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using DG.Tweening.Plugins.Options;
using DD;

public class FingerUpPanel : MonoBehaviour
{
    public Image image;

    Tweener tw;

	void Start ()
    {}

	void Update ()
	{}

    public void PlayAnimation()
    {
        // The tween runs on scaled time and is not auto-killed, so PlayAnimationBack can reverse
        // it later; that method does nothing if no tween exists yet.
        tw = image.DOFade(0.5f, 0.5f).SetUpdate(false);
        tw.SetAutoKill(false);
    }
    public void PlayAnimationBack()
    {
        if (tw == null)
            return;
        tw.PlayBackwards();
    }

    //用来方便控制面板的动画，
    public void Func_变暗()
    {
        Color c = image.color;
        // Each call adds 0.02 alpha, clamped at 0.5, and Func_变亮 removes 0.02, clamped at 0, so 25
        // calls cross the whole range.
        float a = c.a + 0.02f;
        if (a >= 0.5f)
        {
            a = 0.5f;
        }
        c = new Color(c.r, c.g, c.b, a);
        image.color = c;
    }
    public void Func_变亮()
    {
        Color c = image.color;
        float a = c.a - 0.02f;
        if (a <= 0)
        {
            a = 0;
        }
        c = new Color(c.r, c.g, c.b, a);
        image.color = c;
    }
}
