/*
 * Plays a flashing banner the first time the checkpoint level reaches 6, 21, 41, 61, 81, 101, 121
 * or 141. Each level sets its own UnlockS flag in GamePref.sInstance, so each banner shows once.
 * Start swaps in enSp when GamePref.Cn is false and sizes the image to its sprite.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class NewWeaponUnLock_Address : MonoBehaviour
{
    public Image image;
    public Sprite enSp;
    private Tweener tw;
    void Start()
    {
        if (!GamePref.Cn)
        {
            image.sprite = enSp;
        }
        image.SetNativeSize();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void Func_动画()
    {
        bool successful = false;
        int checkPointLevel = GamePref.sInstance.CheckpointLevel;
        // Only exact levels match: level 7 or 20 does nothing, and a flag already set blocks a
        // repeat.
        if (checkPointLevel == 6 && !GamePref.sInstance.UnlockS1)
        {
            GamePref.sInstance.UnlockS1 = true;
            successful = true;
        }
        else if (checkPointLevel == 21 && !GamePref.sInstance.UnlockS2)
        {
            GamePref.sInstance.UnlockS2 = true;
            successful = true;

        }        
        else if (checkPointLevel == 41 && !GamePref.sInstance.UnlockS3)
        {
            GamePref.sInstance.UnlockS3 = true;
            successful = true;

        }        
        else if (checkPointLevel == 61 && !GamePref.sInstance.UnlockS4)
        {
            GamePref.sInstance.UnlockS4 = true;
            successful = true;

        }        
        else if (checkPointLevel == 81 && !GamePref.sInstance.UnlockS5)
        {
            GamePref.sInstance.UnlockS5 = true;
            successful = true;

        }        
        else if (checkPointLevel == 101 && !GamePref.sInstance.UnlockS6)
        {
            GamePref.sInstance.UnlockS6 = true;
            successful = true;

        }        
        else if (checkPointLevel == 121 && !GamePref.sInstance.UnlockS7)
        {
            GamePref.sInstance.UnlockS7 = true;
            successful = true;

        }        
        else if (checkPointLevel == 141 && !GamePref.sInstance.UnlockS8)
        {
            GamePref.sInstance.UnlockS8 = true;
            successful = true;

        }

        if (successful)
        {
            // Kills any running fade so two tweens never drive the image's alpha at once.
            if (tw != null)
            {
                tw.Kill();
            }
            // After 0.5 s, Ease.Flash with 8 makes the alpha flash 8 times over 2 s. Completion
            // resets alpha to 0, hiding the image until the next unlock.
            tw = image.DOFade(1, 2f).SetDelay(0.5f).SetEase(Ease.Flash, 8).OnComplete(() => { image.color = new Color(1, 1, 1, 0); }); 
        }
            
    }
}
