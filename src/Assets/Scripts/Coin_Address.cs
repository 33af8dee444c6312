/*
 * Slides its root child in from 0.2 viewport heights above and back out, 0.5 s each way, and moves
 * coinModel along its local z-axis at the same moments.
 */
using DG.Tweening;
using UnityEngine;
public class Coin_Address : MonoBehaviour
{
    Transform root;
    public GameObject coinModel;

    float factor = .2f;
    float time = 0.5f;
    private void Awake()
    {
        root = transform.Find("root");
    }
    private void Start()
    {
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
        // coinModel jumps to 700 units along local negative z on enter and back to zero on exit,
        // with no tween.
        coinModel.transform.localPosition = -Vector3.forward * 700;
    }
    public void PlayExitAnimation()
    {
        Vector2 viewPortPos = Camera.main.WorldToViewportPoint(root.position);
        viewPortPos = viewPortPos + new Vector2(0, 1) * factor;
        Vector2 targetPos = Camera.main.ViewportToWorldPoint(viewPortPos);
        root.DOMove(targetPos, time);
        coinModel.transform.localPosition = Vector3.zero;
    }
}
