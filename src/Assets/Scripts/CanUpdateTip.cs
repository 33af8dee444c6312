/*
 * Bobs the object 10 units up and back every 0.5 s forever; the blendable move lets other moves on
 * this transform add to it.
 */
using DG.Tweening;
using UnityEngine;
public class CanUpdateTip : MonoBehaviour
{
    private void Start()
    {
        transform.DOBlendableLocalMoveBy(Vector3.up * 10, 0.5f).SetLoops(-1, LoopType.Yoyo);
    }
    private void Update()
    {
    }
}
