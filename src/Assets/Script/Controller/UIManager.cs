/*
 * Keeps a scene-wide reference, set in Awake, to the UI widgets and their animation components,
 * and runs them as grouped transitions: the home screen entering, the switch to gameplay, the
 * victory and defeat result screens, and a five-panel comic. Each method fires per-widget calls in
 * sequence and toggles active states, so the motion itself lives in those components. Every
 * referenced field must be filled in the inspector. The result methods move the coin and energy
 * widgets under ResultPanel, and nothing in this class moves them back.
 */
using DD;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/*##游戏UI-UI界面管理*/
public class UIManager : MonoBehaviour
{
    #region 定义和引用

    /// <summary>
    /// Assigned in Awake, so other scripts can reach it only after this object has awoken; a second
    /// UIManager would overwrite it.
    /// </summary>
    public static UIManager Instance;

    public Transform canvas;

    public Transform clickPanel;

    public Transform addressCurLevel;

    public Transform Button_GetCoin;

    public Transform Panel1;

    public Transform Panel2;

    public Transform Panel3;

    public Transform Bar;

    public Transform ContinuePanel;

    public Transform ResultPanel;

    public Transform addressResultCurLevel;

    public Transform addressResultShowBar;

    public Transform allClear;

    public Transform GrennFill;

    public StartPanel startPanel;

    public Transform AddressGameCoin;

    public Transform SettingPanel;

    public FingerUpPanel fingerUpPanel;

    public Transform addressBuff;

    #endregion

    #region 属性

    public GameObject testPanel;
    public GameObject testButton;
    public GameObject energyTipPanel;
    public GameObject Get3or1Panel;
    public GameObject luckyPanel;
    public GameObject NorewardTip;

    #endregion

    #region 特效脚本

    public Unlock_hint_Address unlock_hint_Address;

    public Coin_Address coin_Address;

    public EnergyAdress energyAdress;

    public Button_GetEnergy_Address button_GetEnergy_Address;

    public Setting_Address setting_Address;

    public Button_GetCoin button_GetCoin;

    public GameScrollView_Address gameScrollView_Address;

    public Title_Address title_Address;

    public CurLevel_Address curLevel_Address;

    public StartTip_Address StartTip_Address;

    public Bar_Address bar_Address;

    public GetCoinPanel_Address getCoinPanel_Address;

    public NewWeaponUnLock_Address newWeaponUnLock_Address;

    public Settlement_Address settlement_Addressl;

    public Settlement3_Address settlement3_Addressl;

    public BottomTips_Address bottomTips_Address;

    public LuckBar_Address luckBar_Address;

    public Complete_Address complete_Address;

    public BigEnemyImage bigEnemyImage;

    public AlotEnemyImage alotEnemyImage;

    public ShowCurLevel showCurLevel;

    public RectTransform p0;
    public RectTransform p1;
    public RectTransform p2;
    public RectTransform p3;
    public RectTransform p4;
    public SayPanel sayPanel;

    public Guide guideMask;
    public GuideFinger guideFinger;

    public RectTransform playerPosUI;

    public GameScrollView gameScrollView;

    public subFireOverFireTipAddress subFireOverFireTip;

    public NoGold_Address noGold_Address;
    #endregion

    private void Awake()
    {
        Instance = this;
    }

    #region 方法

    /// <summary>
    /// Plays the entry animation of every home-screen widget at once; the gameplay transition below
    /// plays the exit of most of these same widgets.
    /// </summary>
    public void Func_开始首页进场动画()
    {
        coin_Address.PlayEnterAnimation();
        energyAdress.PlayEnterAnimation();
        button_GetEnergy_Address.PlayEnterAnimation();
        setting_Address.PlayEnterAnimation();
        button_GetCoin.PlayEnterAnimation();
        gameScrollView_Address.PlayEnterAnimation();
        title_Address.PlayEnterAnimation();
        curLevel_Address.PlayEnterAnimation();
        StartTip_Address.PlayEnterAnimation();
    }

    /// <summary>
    /// Leaves the home screen for gameplay: widgets play their exit, the level display moves up
    /// instead of leaving, the bar enters, and the settings widget is deactivated rather than
    /// animated.
    /// </summary>
    public void Func_点击游戏开始动画()
    {
        coin_Address.PlayExitAnimation();
        energyAdress.PlayExitAnimation();
        button_GetEnergy_Address.PlayExitAnimation();
        title_Address.PlayExitAnimation();
        StartTip_Address.PlayExitAnimation();
        button_GetCoin.PlayExitAnimation();
        gameScrollView_Address.PlayExitAnimation();
        curLevel_Address.Func_移动到上方();
        bar_Address.PlayEnterAnimation();
        setting_Address.gameObject.SetActive(false);
    }

    /// <summary>
    /// Victory result: coin and energy re-enter under ResultPanel, the all-clear marker shows and
    /// the bar is hidden, unlike defeat, which keeps the bar and moves it down. The level-up
    /// animation goes through DelayCall with a delay of 1, so it starts after the other entries
    /// have begun.
    /// </summary>
    public void Func_胜利动画()
    {
        coin_Address.PlayEnterAnimation();
        energyAdress.PlayEnterAnimation();
        coin_Address.transform.SetParent(ResultPanel);
        energyAdress.transform.SetParent(ResultPanel);
        ResultPanel.gameObject.SetActive(true);
        allClear.gameObject.SetActive(true);

        Bar.gameObject.SetActive(false);
        curLevel_Address.Func_移动到下方();
        settlement_Addressl.PlayEnterAnimation();
        settlement3_Addressl.PlayEnterAnimation();
        bottomTips_Address.PlayEnterAnimation();
        luckBar_Address.PlayEnterAnimation();
        complete_Address.PlayEnterAnimation();
        ResultPanel.GetComponent<ResultPanel>().ShowResult();
        complete_Address.Func_体力加5动画();
        // 升级动画
        this.DelayCall(1, () => { showCurLevel.Func_升级动画(); });
    }

    /// <summary>
    /// Same result setup as victory, but hides the all-clear marker, keeps the bar visible, and
    /// skips the completion widget, its energy animation and the level-up step.
    /// </summary>
    public void Func_失败动画()
    {
        coin_Address.PlayEnterAnimation();
        energyAdress.PlayEnterAnimation();

        coin_Address.transform.SetParent(ResultPanel);
        energyAdress.transform.SetParent(ResultPanel);
        ResultPanel.gameObject.SetActive(true);
        allClear.gameObject.SetActive(false);
        Bar.gameObject.SetActive(true);
        bar_Address.Func_移动到下方();
        curLevel_Address.Func_移动到下方();
        settlement_Addressl.PlayEnterAnimation();
        settlement3_Addressl.PlayEnterAnimation();
        bottomTips_Address.PlayEnterAnimation();
        luckBar_Address.PlayEnterAnimation();
        ResultPanel.GetComponent<ResultPanel>().ShowResult();
    }

    public void Func_结算页面退场动画()
    {
    }

    /// <summary>
    /// p1 and p2 start at the position returned for (1, 1), p4 at (0.5, -0.5) and p3 at zero scale.
    /// Each returns in 0.2 seconds with an OutBack overshoot of 4, and the delays of 0.5, 1, 1.5
    /// and 2 seconds make them arrive one after another. Because the start states are reset here, a
    /// call after hiding replays the whole sequence.
    /// </summary>
    public void Func_首页漫画()
    {
        p0.gameObject.SetActive(true);
        p1.gameObject.SetActive(true);
        p2.gameObject.SetActive(true);
        p3.gameObject.SetActive(true);
        p4.gameObject.SetActive(true);
        p1.anchoredPosition = DDPositionAt.getPositionAt(1, 1);
        p2.anchoredPosition = DDPositionAt.getPositionAt(1, 1);
        p3.localScale = Vector3.zero;
        p4.anchoredPosition = DDPositionAt.getPositionAt(0.5f, -0.5f);

        p1.DOAnchorPos(Vector2.zero, 0.2f).SetEase(Ease.OutBack, 4).SetDelay(0.5f);
        p2.DOAnchorPos(Vector2.zero, 0.2f).SetEase(Ease.OutBack, 4).SetDelay(1);
        p3.DOScale(Vector3.one, 0.2f).SetEase(Ease.OutBack, 4).SetDelay(1.5f);
        p4.DOAnchorPos(Vector2.zero, 0.2f).SetEase(Ease.OutBack, 4).SetDelay(2);
    }

    /// <summary>
    /// Hides all five panels without killing their tweens or restoring positions; the comic method
    /// resets positions itself.
    /// </summary>
    public void Func_漫画消失()
    {
        p0.gameObject.SetActive(false);
        p1.gameObject.SetActive(false);
        p2.gameObject.SetActive(false);
        p3.gameObject.SetActive(false);
        p4.gameObject.SetActive(false);
    }

    #endregion
}
