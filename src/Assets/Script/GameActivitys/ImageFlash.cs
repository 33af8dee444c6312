using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class ImageFlash : MonoBehaviour
{
    public Image image;

    // Start is called before the first frame update
    void Start()
    {
        // Pulses alpha to 0.2 and back forever. The random duration per instance keeps images out
        // of step.
        image.DOFade(0.2f, Random.Range(0.4f, 2.0f)).SetEase(Ease.Linear).SetLoops(-1, LoopType.Yoyo);
    }

    // Update is called once per frame
    void Update()
    {
    }
}
