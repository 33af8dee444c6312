/*
 * Spins the object about its Y axis forever, each turn taking a random 1 to 5 seconds.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;

public class PrefabCoinRotate : MonoBehaviour
{
    private void Start()
    {
        transform.DORotate(new Vector3(0, 360, 0), Random.Range(1f, 5f), RotateMode.FastBeyond360).SetLoops(-1);
    }

    private void Update()
    {
        
    }
    
    
}
