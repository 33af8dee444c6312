/*
 * Spins the object endlessly about z, making one linear turn every ten seconds.
 */
using UnityEngine;
using DG.Tweening;

public class Enemy_三分病毒_Animation : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        transform.DORotate(Vector3.forward * 360, 10, RotateMode.FastBeyond360).SetEase(Ease.Linear).SetLoops(-1, LoopType.Restart);
    }
}
