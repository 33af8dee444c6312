/*
 * Scales its root child in and out over 0.5 s and moves it between anchor transforms held by
 * UIManager.
 */
using DG.Tweening;
using UnityEngine;
public class CurLevel_Address : MonoBehaviour
{
    Transform root;
    float factor = .1f;
    float time = 0.5f;

    private void Awake()
    {
        root = transform.Find("root");
    }
    private void Start()
    {
    }
    public void PlayEnterAnimation()
    {
        root.localScale = Vector3.zero;
        root.DOScale(1, time);
    }
    public void PlayExitAnimation()
    {
        root.localScale = Vector3.one;
        root.DOScale(0, time);
    }
    public void Func_移动到上方()
    {
        Vector2 targetPos = UIManager.Instance.addressCurLevel.position;
        root.DOMove(targetPos, time);
        root.DOScale(0.8f, time);
    }
    /// <summary>
    /// Reparents the whole object under ResultPanel, then tweens root to addressResultCurLevel at
    /// full scale. Func_移动到上方 goes to addressCurLevel at 0.8 scale without reparenting.
    /// </summary>
    public void Func_移动到下方()
    {
        Vector2 targetPos = UIManager.Instance.addressResultCurLevel.position;
        transform.SetParent(UIManager.Instance.ResultPanel);
        root.DOScale(1f, time);
        root.DOMove(targetPos, time);
    }
}
