/*
 * Scales the "root" child in from zero and out from one over half a second. Unlike the Settlement3
 * version, it does not activate root, so root must already be active for the animation to show.
 */
using DD;
using DG.Tweening;
using UnityEngine;

public class Settlement_Address : MonoBehaviour
{
    Transform root;

    float factor = 0.1f;
    float time = 0.5f;
    void Awake()
    {
        root = transform.Find("root");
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
}
