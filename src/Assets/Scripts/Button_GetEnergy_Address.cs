/*
 * Keeps the energy button visible only while GamePref.sInstance.Energy is below 80, checking on
 * Start and on each Energy_体力更新 event. It shakes continuously and slides root in from, and out to,
 * 0.2 viewport heights above.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
public class Button_GetEnergy_Address : MonoBehaviour
{
    public Button bt;
    private Transform root;
    private float factor = .2f;
    private float time = 0.5f;
    private Tweener tw;
    private void Awake()
    {
        root = transform.Find("root");
    }
    private void Start()
    {
        DD.DDEvent.AddListener(this, GameEventType.Energy_体力更新, CallBack, null);
        Func_左右抖动();
        // The threshold matches CallBack: 80 or more hides the button, 79 shows it.
        if (GamePref.sInstance.Energy >= 80)
        {
            gameObject.SetActive(false);

        }
        else
        {
            gameObject.SetActive(true);
        }
    }
    private void CallBack(object obj)
    {
        if (GamePref.sInstance.Energy >= 80)
        {
            gameObject.SetActive(false);

        }
        else
        {
            gameObject.SetActive(true);
        }
    }
    private void CallBack_体力满了(object obj)
    {

        if (GamePref.sInstance.Energy >= 80)
        {
            gameObject.SetActive(false);

        }
        else
        {
            gameObject.SetActive(true);
        }
    }
    private void CallBack_体力没满(object obj)
    {
        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }
    }
    private void Update()
    {
    }
    public void PlayEnterAnimation()
    {
        Vector2 viewPortPos = Camera.main.WorldToViewportPoint(root.position);
        viewPortPos = viewPortPos + new Vector2(0, 1) * factor;
        Vector2 targetPos = Camera.main.ViewportToWorldPoint(viewPortPos);
        root.position = targetPos;
        root.DOLocalMove(Vector3.zero, time);
    }
    public void PlayExitAnimation()
    {
        Vector2 viewPortPos = Camera.main.WorldToViewportPoint(root.position);
        viewPortPos = viewPortPos + new Vector2(0, 1) * factor;
        Vector2 targetPos = Camera.main.ViewportToWorldPoint(viewPortPos);
        root.DOMove(targetPos, time);
    }
    /// <summary>
    /// 左右抖动
    /// </summary>
    public void Func_左右抖动()
    {
        // Shakes for 1 s with strength 5, vibrato 50 and randomness 90, looping forever; Yoyo
        // plays every other loop in reverse.
        transform.DOShakePosition(1, 5, 50, 90).SetLoops(-1, LoopType.Yoyo);

    }
    public void Fun_点击按钮的动画()
    {
        // Only an existing tween is killed and its scale reset, so a new tap restarts from full
        // size instead of a mid-tween scale.
        if (tw != null)
        {
            tw.Kill();
            root.localScale = Vector3.one;
        }
        tw = root.DOScale(0.8f, 0.25f).SetEase(Ease.Flash, 2);
    }
}
