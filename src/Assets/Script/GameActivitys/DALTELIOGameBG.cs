/*
 * Drives the gameplay background sprite. It picks a background index kept in GamePref, and can
 * follow the player with a slow, clamped lerp that two game events switch on and off. It can also
 * swap to a different random background behind a red warning flash.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class DALTELIOGameBG : MonoBehaviour
{
    public static DALTELIOGameBG Instance;

    public Image redWarn;
    public SpriteRenderer spRender;
    private bool follow;

    private float smooth = 0.2f; //背影移动速度
    private float left = -0.5f;
    private float right = 0.5f;
    private float up = 0.5f;
    private float down = -0.5f;
    private float time = 0.5f;
    float redTime = 5;
    private void Awake()
    {
        Instance = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        DD.DDEvent.AddListener(this, GameEventType.player_关闭背景跟随, Func_停止跟随);
        DD.DDEvent.AddListener(this, GameEventType.player_启动背景跟随, Func_跟随);
        Func_随机背景();
    }


    // Update is called once per frame
    void Update()
    {
    }

    public void SetFollow(bool flag)
    {
        follow = flag;
    }

    private void LateUpdate()
    {
        // The lerp factor is Time.deltaTime * 0.2, so at 60 frames per second the background
        // closes about 0.3% of the gap each frame, keeping a z offset of 10 from the player.
        if (!follow) return;
        transform.position = Vector3.Lerp(transform.position,
            GameInit.Instance.player.transform.position + Vector3.forward * 10,
            Time.deltaTime * smooth);
        CheckPosition();
    }

    public void Func_跟随(object obj)
    {
        follow = true;
    }

    public void Func_停止跟随(object obj)
    {
        follow = false;
    }

    /// <summary>
    /// Clamps x and y to -0.5..0.5 after the lerp, so the background never strays more than half a
    /// unit from the origin on either axis.
    /// </summary>
    void CheckPosition()
    {
        Vector3 curV3 = transform.position;
        float x = curV3.x;
        float y = curV3.y;

        if (x < left)
            x = left;
        if (x > right)
            x = right;

        if (y > up)
            y = up;
        if (y < down)
            y = down;

        transform.position = new Vector3(x, y, curV3.z);
    }

    void Func_随机背景()
    {
        // -1 marks that no background is chosen yet; the random pick is written back to GamePref,
        // so later loads reuse that index.
        if (GamePref.sInstance.BgIndex == -1)
            GamePref.sInstance.BgIndex = Random.Range(0, ResourceReference.Instance.spArr.Length);
        spRender.sprite = ResourceReference.Instance.spArr[GamePref.sInstance.BgIndex];
    }

    void Func_显示随机不重复背景()
    {
        int curRandomIndex = -1;
        while (true)
        {
            curRandomIndex = Random.Range(0, ResourceReference.Instance.spArr.Length);
            if (curRandomIndex != GamePref.sInstance.BgIndex)
            {
                GamePref.sInstance.BgIndex = curRandomIndex;
                break;
            }
        }

        spRender.sprite = ResourceReference.Instance.spArr[GamePref.sInstance.BgIndex];
        spRender.DOColor(Color.white, time);
    }

    public void Func_更换背景()
    {
        // The warning blinks with Flash ease and an overshoot of 16, while the sprite darkens to
        // black over 0.5 seconds; only then is a new background chosen and tinted back to white.
        redWarn.DOFade(1, redTime).SetEase(Ease.Flash, 16);
        spRender.DOColor(Color.black, time).OnComplete(() =>
        {
            Func_显示随机不重复背景();
        });
        
    }
}
