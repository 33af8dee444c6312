/*
 * Shows the object fully opaque, waits one second, fades it out over one second, then deactivates
 * it.
 */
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
        gameObject.SetActive(true);
        image.color = new Color(image.color.r, image.color.g, image.color.b, 1);
        image.DOFade(0, 1f).SetDelay(1f).OnComplete(()=> { gameObject.SetActive(false); });
    }
}
