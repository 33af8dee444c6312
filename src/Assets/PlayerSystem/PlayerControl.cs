/*
 * Moves the player by drag: while the pointer is held, the craft follows the world-space change of
 * the pointer between frames and is then clamped to GameInit's bounds. Pressing sets the enemy
 * speedFactor to 1, starts shooting for the player and any helper, and sends FingerDown. Releasing
 * drops speedFactor to 0.1, stops shooting and sends FingerUp. GamePlayer.ControlInit calls Init,
 * which selects finger mode and fetches the camera, OpenControl gates Update, and a player_死亡
 * event clears the stored pointer position.
 */
using UnityEngine;
using DD;
using UnityEngine.UI;

public class PlayerControl : MonoBehaviour
{
    GamePlayer player;
    /// <summary>
    /// isMouseDown and isMouseUp hold the press state between frames for both the mouse and touch
    /// paths. lastMousePosition is the pointer's world position from last frame, with Vector3.zero
    /// meaning none yet.
    /// </summary>
    bool isMouseDown = false;
    Vector3 lastMousePosition;
    [Header("地球每秒移动的速度")]
    public float Speed = 1.0f;
    private float AddSpeed = 1.5f;
    bool up;
    bool isMouseUp;
    bool m_Finger;
    bool m_Mouse;
    bool m_DDtouch;
    Camera gameCamera;
    DDTouchSingle ddts;
    [SerializeField]
    private bool openControl;
    /// <summary>
    /// Extra movement multiplier, 1 by default.
    /// </summary>
    public float factor_限制移动 = 1f;
    private PlayerShootBullet shootBullet;

    void Awake()
    {
        player = GetComponent<GamePlayer>();
    }

    // Use this for initialization
    void Start()
    {
        DDEvent.AddListener(this, GameEventType.player_死亡, CallBack);
    }

    /// <summary>
    /// Clearing the stored position makes the next held frame re-anchor instead of moving by a
    /// delta from the pointer position before death.
    /// </summary>
    void CallBack(object obj)
    {
        lastMousePosition = Vector3.zero;
    }

    // Update is called once per frame
    void Update()
    {
        // Input is read only after ControlInit has set enterGame, while GamePref.isGreenBox is
        // false and OpenControl(true) is in effect.
        if (player.enterGame && !GamePref.isGreenBox)
        {
            if (!openControl)
            {
                return;
            }
            if (this.m_DDtouch)
            {
                return;
            }
            if (m_Mouse)
            {
                MouseMove();
            }
            else if (m_Finger)
            {
                FingerMove();
            }
        }
    }

    /// <summary>
    /// Runs after each drag step. While the guide is on, it hides the guide mask and finger, ends
    /// the guide, records finishStartGameGuide and also clears GamePref.wudi.
    /// </summary>
    private void Func_手指滑动关闭指引()
    {
        if (GamePref.isGuide)
        {
            if (UIManager.Instance.guideMask.gameObject.activeSelf)
                UIManager.Instance.guideMask.gameObject.SetActive(false);
            if (UIManager.Instance.guideFinger.gameObject.activeSelf)
                UIManager.Instance.guideFinger.gameObject.SetActive(false);
            GamePref.isGuide = false;
            if (!GamePref.sInstance.finishStartGameGuide)
            {
                GamePref.sInstance.finishStartGameGuide = true;
            }
            if (GamePref.wudi)
            {
                GamePref.wudi = false;
            }

        }
    }

    #region 获取输入
    void MouseMove()
    {
        // The panel shows last frame's press state, because it is updated before this frame's
        // input is read.
        if (isMouseDown)
        {
            UIManager.Instance.fingerUpPanel.Func_变亮();
        }
        else if (isMouseUp)
        {
            UIManager.Instance.fingerUpPanel.Func_变暗();
        }
        if (Input.GetMouseButtonDown(0))
        {
            isMouseUp = false;
            isMouseDown = true;
            EnemyManger.Instance.speedFactor = 1f;
            player.OpenShoot(true);
            //开启僚机射击
            if (GameInit.Instance.helpPlayer != null)
            {
                GameInit.Instance.helpPlayer.openShoot = true;
            }
            DDEvent.SendEvent(GameEventType.FingerDown_手指按下, null);
        }
        if (Input.GetMouseButtonUp(0) && isMouseDown)
        {
            isMouseUp = true;
            isMouseDown = false;
            lastMousePosition = Vector3.zero;
            EnemyManger.Instance.speedFactor = 0.1f;
            player.OpenShoot(false);
            //关闭僚机射击
            if (GameInit.Instance.helpPlayer != null)
            {
                GameInit.Instance.helpPlayer.openShoot = false;
            }
            DDEvent.SendEvent(GameEventType.FingerUp_手指抬起, null);
        }
        if (isMouseDown)
        {
            //上一帧摁下时的坐标如果等于Vector3.zero说明刚刚摁下，相当于记下了起始坐标（转换成世界坐标系了）
            if (lastMousePosition != Vector3.zero)
            {
                Vector3 dir;//偏移量矢量
                dir = gameCamera.ScreenToWorldPoint(Input.mousePosition) - lastMousePosition;//当前坐标减去起始坐标，就得到了偏移量当前坐标
                // Movement is the pointer delta × Speed × factor_限制移动 × AddSpeed. A 0.2 drag with
                // Speed 1, factor 1 and AddSpeed 1.5 moves 0.3 units, or 0.15 with factor 0.5.
                transform.position += dir * Speed * factor_限制移动 * AddSpeed;
                Func_手指滑动关闭指引();
                CheckPosition();
                //转换坐标系，记录当前坐标为起始坐标
            }
            lastMousePosition = gameCamera.ScreenToWorldPoint(Input.mousePosition);
        }
    }

    void FingerMove()
    {
        if (isMouseDown)
        {
            UIManager.Instance.fingerUpPanel.Func_变亮();
        }
        else if (isMouseUp)
        {
            UIManager.Instance.fingerUpPanel.Func_变暗();
        }
        if (Input.touchCount > 0)
        {
            // Only exactly one touch is handled; with two or more fingers nothing changes that
            // frame, so the press state and last position carry over.
            if (Input.touchCount == 1)
            {
                if (Input.touches[0].phase == TouchPhase.Began)
                {
                    isMouseUp = false;
                    isMouseDown = true;
                    EnemyManger.Instance.speedFactor = 1f;
                    player.OpenShoot(true);
                    //开启僚机射击
                    if (GameInit.Instance.helpPlayer != null)
                    {
                        GameInit.Instance.helpPlayer.openShoot = true;
                    }
                    DDEvent.SendEvent(GameEventType.FingerDown_手指按下, null);
                }
                if ((Input.touches[0].phase == TouchPhase.Ended || Input.touches[0].phase == TouchPhase.Canceled) && isMouseDown)
                {
                    isMouseUp = true;
                    isMouseDown = false;
                    lastMousePosition = Vector3.zero;
                    EnemyManger.Instance.speedFactor = 0.1f;
                    player.OpenShoot(false);
                    //关闭僚机射击
                    if (GameInit.Instance.helpPlayer != null)
                    {
                        GameInit.Instance.helpPlayer.openShoot = false;
                    }
                    DDEvent.SendEvent(GameEventType.FingerUp_手指抬起, null);
                }

                if (isMouseDown)
                {
                    //上一帧摁下时的坐标如果等于Vector3.zero说明刚刚摁下，相当于记下了起始坐标（转换成世界坐标系了）
                    if (lastMousePosition != Vector3.zero)
                    {
                        Vector3 dir;//偏移量矢量
                        // Reads Input.mousePosition, which Unity by default fills from the first
                        // touch, so the touch path uses the same delta maths as the mouse path.
                        dir = gameCamera.ScreenToWorldPoint(Input.mousePosition) - lastMousePosition;//当前坐标减去起始坐标，就得到了偏移量当前坐标
                        transform.position += dir * Speed * factor_限制移动 * AddSpeed;
                        Func_手指滑动关闭指引();
                        CheckPosition();
                        //转换坐标系，记录当前坐标为起始坐标
                    }
                    lastMousePosition = gameCamera.ScreenToWorldPoint(Input.mousePosition);
                }
            }
        }
    }
    #endregion


    #region 插件测试
    bool TouchCallback(DDTouch finger)
    {
        if (!openControl)
        {
            return false;
        }
        // Scales the touch delta by Speed and frame time only, without AddSpeed or factor_限制移动.
        transform.Translate(finger.DeltaPosition * Speed * Time.deltaTime, Space.World);
        CheckPosition();

        //如果是false说明没有滑动，会触发UI点击事件，如果是true就不会触发UI点击事件
        return true;
    }
    #endregion

    /// <summary>
    /// Clamps x to [left, right] and y to [down, up] and forces z to 0; for example, x 3.4 with
    /// right 3 becomes 3.
    /// </summary>
    void CheckPosition()
    {
        Vector3 currentPosition = this.transform.position;
        float newX = currentPosition.x;
        float newY = currentPosition.y;
        if (currentPosition.x < GameInit.Instance.left)
            newX = GameInit.Instance.left;
        if (currentPosition.x > GameInit.Instance.right)
            newX = GameInit.Instance.right;
        if (currentPosition.y > GameInit.Instance.up)
            newY = GameInit.Instance.up;
        if (currentPosition.y < GameInit.Instance.down)
            newY = GameInit.Instance.down;
        this.transform.position = new Vector3(newX, newY, 0);
    }

    /// <summary>
    /// Leaves finger mode selected, caches the game camera used by ScreenToWorldPoint and
    /// initialises the PlayerShootBullet on this object.
    /// </summary>
    public void Init()
    {
        m_Finger = false;
        m_Mouse = false;
        m_DDtouch = false;
        m_Finger = true;
        if (m_DDtouch)
        {
            m_Finger = false;
            m_Mouse = false;
            ddts = this.gameObject.AddComponent<DDTouchSingle>();
            ddts.enabled = true;
            ddts.AddCallback(TouchCallback);
        }
        gameCamera = GameInit.Instance.gameCamera;
        shootBullet = GetComponent<PlayerShootBullet>();
        shootBullet.Init();
    }

    public void OpenControl(bool flag)
    {
        this.openControl = flag;
    }
}
