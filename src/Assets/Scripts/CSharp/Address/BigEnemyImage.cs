/*
 * Pops up a banner held by the child named root, and swaps enSp into image when GamePref.Cn is
 * false.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/*##最后一波提示：出现巨型病毒*/
public class BigEnemyImage : MonoBehaviour
{
    public Image image;
    public Sprite enSp;

    Transform root;
    float time = 0.3f;
    float showTime = 1.5f;

    private void Awake()
    {
        root = transform.Find("root");
    }

    void Start()
    {
        if (!GamePref.Cn)
        {
            image.sprite = enSp;
        }
    }

    public void Play()
    {
        root.gameObject.SetActive(true);
        root.localScale = Vector3.zero;
        root.DOScale(1, time).SetEase(Ease.OutBack);
        // The delay is grow time plus hold, so shrinking starts 1.8 s after Play and root hides at
        // 2.1 s.
        root.DOScale(0, time).SetDelay(time + showTime).OnComplete(() =>
        {
            root.gameObject.SetActive(false);
        });
    }
}
