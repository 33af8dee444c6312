/*
 * Slides the settings button's "root" child in and out horizontally and opens the settings panel
 * when it is pressed. Awake must run before either animation, because both use root.
 */
using DD;
using DG.Tweening;
using UnityEngine;

public class Setting_Address : MonoBehaviour
{
    Transform root;
    Tweener tw;

    /// <summary>
    /// Horizontal shift as a fraction of viewport width.
    /// </summary>
    float factor = 0.1f;
    float time = 0.5f;
    void Awake()
    {
        root = transform.Find("root");
    }

    void Start()
    {

    }

    void Update()
    {

    }

    public void PlayEnterAnimation()
    {
        // The enter animation jumps root 0.1 of the viewport width left. For example, a viewport x
        // of 0.5 becomes 0.4. It then tweens the local position to 16 units below the parent,
        // which resets x to zero.
        Vector2 vp = Camera.main.WorldToViewportPoint(root.position);
        vp -= new Vector2(1, 0) * factor;
        vp = Camera.main.ViewportToWorldPoint(vp);
        root.position = vp;
        root.DOLocalMove(-Vector3.up * 16, time, false);
    }

    public void PlayExitAnimation()
    {
        Vector2 vp = Camera.main.WorldToViewportPoint(root.position);
        vp -= new Vector2(1, 0) * factor;
        vp = Camera.main.ViewportToWorldPoint(vp);
        // The exit animation tweens 0.1 of the viewport width left of wherever root currently is.
        root.DOMove(vp, time, false);
    }

    public void ClickSettingButton()
    {
        GamePool.Music_按钮(this);
        UIManager.Instance.SettingPanel.gameObject.SetActive(true);
    }
}
