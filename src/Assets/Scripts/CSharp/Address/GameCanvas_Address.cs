/*
 * Three components animate UI pieces in and out with DOTween. GameScrollView_Address slides its
 * object up into place from a point lower on the screen. It calls gameScrollView.Init_满级试用 only
 * once that slide finishes, while the new-weapon unlock animation starts right away.
 * GetCoinPanel_Address and LuckBar_Address pop a child named "root" in and out by scale, and Awake
 * must have found that child before either play method runs.
 */
using Spine.Unity;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Rendering;
using UnityEngine.UI;
using System.Timers;
using DG.Tweening;
using DD;

public class GameScrollView_Address : MonoBehaviour
{
    public GameScrollView gameScrollView;
    float factor = 0.2f;
    float time = 0.5f;

    void Awake()
    {
        
    }

    void Start()
    {
        
    }

    void Update()
    {
        
    }

    public void PlayEnterAnimation()
    {
        Vector3 endPos = transform.position;
        Vector2 startPos = Camera.main.WorldToViewportPoint(transform.position);
        // Lowers the viewport y by factor, i.e. 20% of screen height, so a centre point at 0.5
        // starts at 0.3.
        startPos -= new Vector2(0,1) * factor;
        startPos = Camera.main.ViewportToWorldPoint(startPos);
        transform.position = startPos;
        DDLog.Log(transform.position);
        // The current position is taken as the destination, so enter must be played while the
        // object is at rest and not after an exit left it lowered.
        transform.DOMove(endPos, time).OnComplete(() =>
        {
         
            gameScrollView.Init_满级试用();
               
        });

        
        // Runs at once, in parallel with the slide, not after it.
        UIManager.Instance.newWeaponUnLock_Address.Func_动画();
    }

    public void PlayExitAnimation()
    {
        Vector2 exitPos = Camera.main.WorldToViewportPoint(transform.position);
        exitPos -= new Vector2(0, 1) * factor;
        exitPos = Camera.main.ViewportToWorldPoint(exitPos);
        // Nothing restores the position after this move, so the object stays lowered.
        transform.DOMove(exitPos, time);
    }
}

public class GetCoinPanel_Address : MonoBehaviour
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
        // Starts from zero so the panel grows from nothing to full size over time seconds.
        root.DOScale(1, time);
    }

    public void PlayExitAnimation()
    {
        root.localScale = Vector3.one;
        root.DOScale(0, time);
    }


}
public class LuckBar_Address : MonoBehaviour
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
