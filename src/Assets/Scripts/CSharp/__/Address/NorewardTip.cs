using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
public class NorewardTip : MonoBehaviour
{
    public Image image;

    void Start()
    {
        
    }
    
    public void Play()
    {
        image.DOFade(0, 1f).SetDelay(1f).OnComplete(()=> { gameObject.SetActive(false); });
    }
}
