/*
 * Fades a mask to half opacity and shows the continue prompt that matches GamePref.Cn. On
 * continue, it hides the mask and box, restores normal time and clears the guide and green-box
 * flags.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class GreenBoxMask : MonoBehaviour
{
    public Image mask;
    public GameObject enContinue;
    public GameObject cnContinue;
    public GameObject box;
    
    void Start()
    {
    }
    
    public void Func_淡入遮罩()
    {
        gameObject.SetActive(true);
        // SetUpdate(true) runs the fade on unscaled time, so it still plays while timeScale is 0.
        mask.DOFade(0.5f, 0.2f).SetUpdate(true);
        if (GamePref.Cn)
        {
            enContinue.SetActive(false);
            cnContinue.SetActive(true);
        }
        else
        {
            enContinue.SetActive(true);
            cnContinue.SetActive(false);
        }
        
    }

    public void Func_点击继续()
    {
        gameObject.SetActive(false);
        Time.timeScale = 1f;
        GamePref.isGuide = false;
        GamePref.isGreenBox = false;
        box.SetActive(false);
        GamePref.sInstance.finishEjectGreenBox = true;
    }
    
}
