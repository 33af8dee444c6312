using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class TitleFlash : MonoBehaviour
{
    public Image image;
    // Start is called before the first frame update
    void Start()
    {
        float time = Random.Range(1.0f, 2.0f);
        // Fades to fully transparent and back forever, with each half lasting a random 1–2 s.
        image.DOFade(0f, time).SetLoops(-1,LoopType.Yoyo);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
