/*
 * Drives the upgrade screen for the main weapon, the coin upgrades and eight sub-weapons, reading
 * levels and the coin balance from GamePref.sInstance and costs and values from GameUpdateCenter.
 * Each tab click first resets every tab sprite and panel through ClearPanel, then activates a
 * single panel. Sub-weapon clicks store the chosen slot in Sub副武器index, which Init, the two
 * upgrade clicks and the player's SetSubWeaponBySave all read afterwards. Upgrade clicks parse the
 * coin string, spend from a local copy, raise all eight sub-weapons by one level at once, and
 * write the balance back as a string. After each selection or upgrade, the alpha of the 火力 and 强度
 * rows and the tip badges are recomputed from the new balance; the fade tweens live in one shared
 * list that each refresh kills first.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using DD;
using UnityEngine.UI;

/// <summary>
/// Scene component whose public fields are all assigned in the Inspector; the methods dereference
/// them without null checks.
/// </summary>
public class GameScrollView : MonoBehaviour
{
    /// <summary>
    /// After any tab click only one of these panels is active, because ClearPanel hides all three
    /// first. The refresh methods test them in this order, so if several were active only the first
    /// would be refreshed.
    /// </summary>
    public GameObject Panel_主武器;
    public GameObject Panel_金币;
    public GameObject Panel_副武器;

    /// <summary>
    /// Tab backgrounds for the main weapon and coin tabs. ClearPanel sets their normal sprites, and
    /// the matching click handler swaps in the selection sprite.
    /// </summary>
    public Image Image_主武器;
    public Image Image_金币;

    /// <summary>
    /// Backgrounds of the eight sub-weapon tabs. ClearPanel paints each one normal or gray from its
    /// UnlockS1..UnlockS8 flag, and a successful sub-weapon click paints the chosen one with
    /// SelectionSp_blue.
    /// </summary>
    public Image Image_水星;
    public Image Image_火星;
    public Image Image_天王星;
    public Image Image_海王星;
    public Image Image_金星;
    public Image Image_冥王星;
    public Image Image_土星;
    public Image Image_太阳;

    /// <summary>
    /// Row for the selected sub-weapon's 强度 stat. Init and Click升级强度 write its level, value and
    /// next cost. The mask methods fade its five widgets together to alpha 1 when the cost is
    /// affordable, or to 0.5 when it is not.
    /// </summary>
    public Text text强度Name;
    public Text text强度level;
    public Text text强度value;
    public Text text强度nextCoin;
    public Image text强度Image;

    /// <summary>
    /// Same layout for the 火力 row, written by Init and Click升级火力.
    /// </summary>
    public Text text火力Name;
    public Text text火力level;
    public Text text火力value;
    public Text text火力nextCoin;
    public Image text火力Image;
    /// <summary>
    /// Background behind both rows. Only the animated mask method touches it, setting it
    /// transparent and fading it back to 1, so the instant refresh leaves its alpha as it was.
    /// </summary>
    public Image panelImage;
  
    /// <summary>
    /// Shown by Func_升级提示 when either main-weapon upgrade is affordable. It is hidden as soon as
    /// its tab is clicked.
    /// </summary>
    public GameObject Tip_主武器; //升级提示
    public GameObject Tip_金币;

    /// <summary>
    /// Per-sub-weapon tips. Each one is evaluated only after CheckpointLevel passes that
    /// sub-weapon's threshold; below it, the tip keeps whatever active state it already had.
    /// </summary>
    public GameObject Tip_土星;
    public GameObject Tip_海王星;
    public GameObject Tip_水星;
    public GameObject Tip_火星;
    public GameObject Tip_太阳;
    public GameObject Tip_冥王星;
    public GameObject Tip_金星;
    public GameObject Tip_天王星;

    /// <summary>
    /// Selection flags for the sub-weapon buttons. A successful selection turns every entry off
    /// before turning on the clicked ButtonItem's own flag.
    /// </summary>
    public GameObject[] arrFlag;

    /// <summary>
    /// Sub-weapon the player last clicked, or Empty for the main and coin tabs. The refresh methods
    /// use it to choose which slot's levels feed the row fades. Each click handler sets it before
    /// its lock check, so clicking a locked tab still changes it.
    /// </summary>
    private SubWeaponType curSelectType;

    public GameObject btMaskFire;
    public GameObject btMaskQiangDu;
    /// <summary>
    /// Per-sub-weapon buttons. Init_满级试用 calls Func_显示 on the one matching the trial type, and a
    /// watched trial ad calls Func_隐藏 on it.
    /// </summary>
    public ButtonItem button_土星;
    public ButtonItem button_海王星;
    public ButtonItem button_水星;
    public ButtonItem button_火星;
    public ButtonItem button_太阳;
    public ButtonItem button_冥王星;
    public ButtonItem button_金星;
    public ButtonItem button_天王星;

    /// <summary>
    /// Upgrade buttons that get a short press-scale tween on each click.
    /// </summary>
    public Transform btQiangdu;
    /// <summary>
    /// Kept so that a rapid second click can kill the running press tween before starting a new
    /// one.
    /// </summary>
    private Tweener twQiangdu;
    public Transform btFire;
    private Tweener twFire;

    /// <summary>
    /// Duration of the fades queued by the mask methods: the animated path sets 1 second and the
    /// instant path 0. Both assign it before building tweens, so one path's value never carries
    /// into the other.
    /// </summary>
    private float aTime = 1f;
    /// <summary>
    /// Tweeners from the latest mask refresh. Each refresh kills and clears them first, so fades
    /// started for an earlier selection cannot keep running and overwrite the alpha chosen for the
    /// new one.
    /// </summary>
    List<Tweener> list = new List<Tweener>();
    void Start()
    {
        // Computes the tip badges once when the component starts. The argument is not read
        // anywhere in the method.
        Func_升级提示(null);
    }
    #region
    /// <summary>
    /// 副武器界面的升级提示
    /// </summary>
    public void Func_升级提示(object obj)
    {

        // The balance is stored as a string and parsed to double here. Every comparison below is
        // coin >= cost, so a balance exactly equal to a cost counts as affordable. A string
        // double.Parse cannot read throws before any tip changes.
        double coin = double.Parse(GamePref.sInstance.Coin);
        // CheckpointLevel gates the sub-weapon tips below at 6, 21, 41, 61, 81, 101, 121 and 141.
        // Each gate is one above the level at which that tab's click handler still shows the lock
        // hint. For example, at level 45 the tips for slots 1 to 3 are updated and the method
        // returns before 火星.
        int curLvl = GamePref.sInstance.CheckpointLevel;
        //主武器
        if (coin >= GameUpdateCenter.GetFireUpdateCoins火力升级费用(GamePref.sInstance.FireLevel) 
            || coin >= GameUpdateCenter.GetShesuUpdateCoins射速升级费用(GamePref.sInstance.ShootSpeedLevel)) {
            // Either main-weapon upgrade being affordable is enough. The two costs are taken at
            // the current FireLevel and ShootSpeedLevel.
            Tip_主武器.SetActive(true);
        } else { Tip_主武器.SetActive(false); }
        //金币
        if (coin >= GameUpdateCenter.GetJinbiUpdateCoins金币升级费用(GamePref.sInstance.Coin金币价值Level) 
            || coin >= GameUpdateCenter.GetDailyBonusUpdateCoins日常收益升级费用( GamePref.sInstance.Coin日常收益Level)) {
            // Same either-or rule for the coin value and daily bonus upgrades. These checks run at
            // every checkpoint level because they come before the first early return.
            Tip_金币.SetActive(true);
        } else { Tip_金币.SetActive(false); }

        //副武器
        if (curLvl < 6) return;

        //土星
        if (coin >= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub1火力Level, 1)
            || coin >= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub1强度Level, 1)) {
            // Each sub-weapon tip lights when either its 火力 or 强度 upgrade is affordable. The
            // second argument to the cost functions is the slot, 1 to 8, matching the Sub1..Sub8
            // level fields.
            Tip_土星.SetActive(true);
        } else { Tip_土星.SetActive(false); }

        // The early returns are cumulative: a player below 21 never reaches the checks for slots 2
        // to 8, even if one of those tips is currently active.
        if (curLvl < 21) return;

        //海王星
        if (coin >= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub2火力Level, 2)
            || coin >= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub2强度Level, 2)) {
            Tip_海王星.SetActive(true);
        } else { Tip_海王星.SetActive(false); }

        if (curLvl < 41) return;
        //水星
        if (coin >= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub3火力Level, 3)
            || coin >= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub3强度Level, 3)) {
            Tip_水星.SetActive(true);
        } else { Tip_水星.SetActive(false); }

        if (curLvl < 61) return;
        //火星
        if (coin >= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub4火力Level, 4)
            || coin >= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub4强度Level, 4)) {
            Tip_火星.SetActive(true);
        } else { Tip_火星.SetActive(false); }

        if (curLvl < 81) return;
        //太阳
        if (coin >= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub5火力Level, 5)
            || coin >= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub5强度Level, 5)) {
            Tip_太阳.SetActive(true);
        } else { Tip_太阳.SetActive(false); }

        if (curLvl < 101) return;
        //冥王星
        if (coin >= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub6火力Level, 6)
            || coin >= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub6强度Level, 6)) {
            Tip_冥王星.SetActive(true);
        } else { Tip_冥王星.SetActive(false); }

        if (curLvl < 121) return;
        //金星
        if (coin >= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub7火力Level, 7)
            || coin >= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub7强度Level, 7)) {
            Tip_金星.SetActive(true);
        } else { Tip_金星.SetActive(false); }

        // Last gate: from level 141 upward, all eight sub-weapon tips are recomputed on every
        // call.
        if (curLvl < 141) return;
        //天王星
        if (coin >= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub8火力Level, 8)
            || coin >= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub8强度Level, 8)) {
            Tip_天王星.SetActive(true);
        } else { Tip_天王星.SetActive(false); }
    }
    #endregion
    #region  未升级遮罩显示

    /// <summary>
    /// Animated refresh of the two stat rows for one sub-weapon. fireLvl and qiangduLvl are that
    /// slot's current levels and type is the slot number 1..8. Every widget is set transparent,
    /// then faded over one second to alpha 1 if the next upgrade of that stat is affordable, or 0.5
    /// if not. The background panel fades back to full.
    /// </summary>
    private void SetSubWeaponBtMaskAniamtion(int fireLvl, int qiangduLvl, int type)
    {
        aTime = 1f;
        // Kill(false) stops each previous tween where it is, without jumping it to its end value.
        // The list is then emptied so that only this call's tweens are tracked.
        if (list.Count > 0) {
            for (int i = 0; i < list.Count; i++) {
                list[i].Kill(false);
            }
            list.Clear();
        }

        // These zero-duration fades to 0 are not added to the list, so a later refresh does not
        // kill them. They give the one-second fades below a transparent starting alpha.
        panelImage.DOFade(0, 0);
        text火力Name.DOFade(0, 0);
        text火力level.DOFade(0, 0);
        text火力value.DOFade(0, 0);
        text火力nextCoin.DOFade(0, 0);
        text火力Image.DOFade(0, 0);
        text强度Name.DOFade(0, 0);
        text强度level.DOFade(0, 0);
        text强度value.DOFade(0, 0);
        text强度nextCoin.DOFade(0, 0);
        text强度Image.DOFade(0, 0);

        // Affordability is judged against the saved balance at call time. For example, with a
        // balance of 500, a 火力 cost of 800 leaves that row at half alpha, while a 强度 cost of 200
        // lets that row reach full alpha.
        double coin = double.Parse(GamePref.sInstance.Coin);
        //火力
        if (coin >= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(fireLvl, type)) {
            list.Add(text火力Name.DOFade(1f, aTime));
            list.Add(text火力level.DOFade(1f, aTime));
            list.Add(text火力value.DOFade(1f, aTime));
            list.Add(text火力nextCoin.DOFade(1f, aTime));
            list.Add(text火力Image.DOFade(1f, aTime));
        }
        else {
            // Half alpha marks a stat the balance cannot yet cover; the widgets stay visible
            // rather than hidden.
            list.Add(text火力Name.DOFade(0.5f, aTime));
            list.Add(text火力level.DOFade(0.5f, aTime));
            list.Add(text火力value.DOFade(0.5f, aTime));
            list.Add(text火力nextCoin.DOFade(0.5f, aTime));
            list.Add(text火力Image.DOFade(0.5f, aTime));
        }
        //强度
        if (coin >= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(qiangduLvl, type)) {
            list.Add(text强度Name.DOFade(1f, aTime));
            list.Add(text强度level.DOFade(1f, aTime));
            list.Add(text强度value.DOFade(1f, aTime));
            list.Add(text强度nextCoin.DOFade(1f, aTime));
            list.Add(text强度Image.DOFade(1f, aTime));
        }
        else {
            list.Add(text强度Name.DOFade(0.5f, aTime));
            list.Add(text强度level.DOFade(0.5f, aTime));
            list.Add(text强度value.DOFade(0.5f, aTime));
            list.Add(text强度nextCoin.DOFade(0.5f, aTime));
            list.Add(text强度Image.DOFade(0.5f, aTime));
        }
        // Added last so that the next refresh kills it along with the row fades.
        list.Add(panelImage.DOFade(1f, aTime));
    }
    #endregion

    #region  未升级遮罩显示

    /// <summary>
    /// Instant variant used after an upgrade click. It applies the same affordability test and
    /// alpha targets as the animated method, but with zero duration, no reset to transparent first,
    /// and no change to panelImage.
    /// </summary>
    private void SetSubWeaponBtMask(int fireLvl, int qiangduLvl, int type)
    {
        // Zero duration applies the target alpha with no visible fade. The tweens are still stored
        // so that the next refresh can kill them.
        aTime = 0f;
        if (list.Count > 0) {
            for (int i = 0; i < list.Count; i++) {
                list[i].Kill(false);
            }
            list.Clear();
        }

        double coin = double.Parse(GamePref.sInstance.Coin);
        //火力
        if (coin >= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(fireLvl, type)) {
           
            list.Add(text火力Name.DOFade(1f, aTime));
            list.Add(text火力level.DOFade(1f, aTime));
            list.Add(text火力value.DOFade(1f, aTime));
            list.Add(text火力nextCoin.DOFade(1f, aTime));
            list.Add(text火力Image.DOFade(1f, aTime));
        }
        else {
            list.Add(text火力Name.DOFade(0.5f, aTime));
            list.Add(text火力level.DOFade(0.5f, aTime));
            list.Add(text火力value.DOFade(0.5f, aTime));
            list.Add(text火力nextCoin.DOFade(0.5f, aTime));
            list.Add(text火力Image.DOFade(0.5f, aTime));
        }
        //强度
        if (coin >= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(qiangduLvl, type)) {
            list.Add(text强度Name.DOFade(1f, aTime));
            list.Add(text强度level.DOFade(1f, aTime));
            list.Add(text强度value.DOFade(1f, aTime));
            list.Add(text强度nextCoin.DOFade(1f, aTime));
            list.Add(text强度Image.DOFade(1f, aTime));
        }
        else {
            list.Add(text强度Name.DOFade(0.5f, aTime));
            list.Add(text强度level.DOFade(0.5f, aTime));
            list.Add(text强度value.DOFade(0.5f, aTime));
            list.Add(text强度nextCoin.DOFade(0.5f, aTime));
            list.Add(text强度Image.DOFade(0.5f, aTime));
        }
    }
    #endregion
    //初始化按钮遮罩
    public void Func_初始化按钮遮罩Animation()
    {
        // Refreshes whichever panel is active, testing main weapon, then coin, then sub-weapon.
        // The main and coin panels refresh through their own UpdateInfo; only the sub-weapon panel
        // uses the fade logic in this class.
        if (Panel_主武器.activeSelf) {
            Panel_主武器.GetComponent<Panel1>().UpdateInfo();
        }
        else if (Panel_金币.activeSelf) {
            Panel_金币.GetComponent<Panel3>().UpdateInfo();
        }
        else if (Panel_副武器.activeSelf) {
            // curSelectType picks which slot's saved 火力 and 强度 levels are passed in. Empty, set by
            // the main and coin tabs, skips the fade entirely.
            switch (curSelectType) {
                case SubWeaponType.Empty:
                    break;
                case SubWeaponType.土星_电锯:
                    SetSubWeaponBtMaskAniamtion(GamePref.sInstance.Sub1火力Level, GamePref.sInstance.Sub1强度Level, 1);
                    break;
                case SubWeaponType.海王星_反弹球:
                    SetSubWeaponBtMaskAniamtion(GamePref.sInstance.Sub2火力Level, GamePref.sInstance.Sub2强度Level, 2);
                    break;
                case SubWeaponType.水星_水球:
                    SetSubWeaponBtMaskAniamtion(GamePref.sInstance.Sub3火力Level, GamePref.sInstance.Sub3强度Level, 3);
                    break;
                case SubWeaponType.火星_火焰弹:
                    SetSubWeaponBtMaskAniamtion(GamePref.sInstance.Sub4火力Level, GamePref.sInstance.Sub4强度Level, 4);
                    break;
                case SubWeaponType.太阳_激光:
                    SetSubWeaponBtMaskAniamtion(GamePref.sInstance.Sub5火力Level, GamePref.sInstance.Sub5强度Level, 5);
                    break;
                case SubWeaponType.冥王星_追踪导弹:
                    SetSubWeaponBtMaskAniamtion(GamePref.sInstance.Sub6火力Level, GamePref.sInstance.Sub6强度Level, 6);
                    break;
                case SubWeaponType.金星_浮游炮:
                    SetSubWeaponBtMaskAniamtion(GamePref.sInstance.Sub7火力Level, GamePref.sInstance.Sub7强度Level, 7);
                    break;
                case SubWeaponType.天王星_电网:
                    SetSubWeaponBtMaskAniamtion(GamePref.sInstance.Sub8火力Level, GamePref.sInstance.Sub8强度Level, 8);
                    break;
                default:
                    break;
            }
        }
        // These run on every path, whatever panel is active. Both compare slot 1's level with slot
        // 1's maximum and, when it is reached, replace the next-cost text with Max.
        Func_副武器火力max的处理();
        Func_副武器强度max的处理();
    }
    //初始化按钮遮罩
    public void Func_初始化按钮遮罩()
    {
        // Same dispatch as the animated version, but through SetSubWeaponBtMask, so alphas change
        // with no visible fade. Both upgrade clicks call this one.
        if (Panel_主武器.activeSelf) {
            Panel_主武器.GetComponent<Panel1>().UpdateInfo();
        }
        else if (Panel_金币.activeSelf) {
            Panel_金币.GetComponent<Panel3>().UpdateInfo();
        }
        else if (Panel_副武器.activeSelf) {
            switch (curSelectType) {
                case SubWeaponType.Empty:
                    break;
                case SubWeaponType.土星_电锯:
                    SetSubWeaponBtMask(GamePref.sInstance.Sub1火力Level, GamePref.sInstance.Sub1强度Level, 1);
                    break;
                case SubWeaponType.海王星_反弹球:
                    SetSubWeaponBtMask(GamePref.sInstance.Sub2火力Level, GamePref.sInstance.Sub2强度Level, 2);
                    break;
                case SubWeaponType.水星_水球:
                    SetSubWeaponBtMask(GamePref.sInstance.Sub3火力Level, GamePref.sInstance.Sub3强度Level, 3);
                    break;
                case SubWeaponType.火星_火焰弹:
                    SetSubWeaponBtMask(GamePref.sInstance.Sub4火力Level, GamePref.sInstance.Sub4强度Level, 4);
                    break;
                case SubWeaponType.太阳_激光:
                    SetSubWeaponBtMask(GamePref.sInstance.Sub5火力Level, GamePref.sInstance.Sub5强度Level, 5);
                    break;
                case SubWeaponType.冥王星_追踪导弹:
                    SetSubWeaponBtMask(GamePref.sInstance.Sub6火力Level, GamePref.sInstance.Sub6强度Level, 6);
                    break;
                case SubWeaponType.金星_浮游炮:
                    SetSubWeaponBtMask(GamePref.sInstance.Sub7火力Level, GamePref.sInstance.Sub7强度Level, 7);
                    break;
                case SubWeaponType.天王星_电网:
                    SetSubWeaponBtMask(GamePref.sInstance.Sub8火力Level, GamePref.sInstance.Sub8强度Level, 8);
                    break;
                default:
                    break;
            }
        }
        Func_副武器火力max的处理();
        Func_副武器强度max的处理();
    }
    /// <summary>
    ///清除所有背景
    /// </summary>
    public void ClearPanel()
    {
        // Resets the tab strip to its unselected state. Every click handler calls this first and
        // then highlights its own tab and shows its own panel, so any sequence of clicks ends with
        // one highlighted tab.
        Panel_主武器.SetActive(false);
        Panel_金币.SetActive(false);
        Panel_副武器.SetActive(false);

        // The main and coin tabs have their own colored normal sprites and are never drawn gray.
        Image_主武器.sprite = ResourceReference.Instance.NormalSp_pink;
        Image_金币.sprite = ResourceReference.Instance.NormalSp_gold;

        // A locked sub-weapon tab gets the gray sprite. The unlock flags are read fresh on each
        // call, so a sub-weapon unlocked since the last click shows normally on the next one.
        if (GamePref.sInstance.UnlockS1)
            Image_土星.sprite = ResourceReference.Instance.NormalSp;
        else
            Image_土星.sprite = ResourceReference.Instance.NormalSp_gray;

        if (GamePref.sInstance.UnlockS2)
            Image_海王星.sprite = ResourceReference.Instance.NormalSp;
        else
            Image_海王星.sprite = ResourceReference.Instance.NormalSp_gray;

        if (GamePref.sInstance.UnlockS3)
            Image_水星.sprite = ResourceReference.Instance.NormalSp;
        else
            Image_水星.sprite = ResourceReference.Instance.NormalSp_gray;

        if (GamePref.sInstance.UnlockS4)
            Image_火星.sprite = ResourceReference.Instance.NormalSp;
        else
            Image_火星.sprite = ResourceReference.Instance.NormalSp_gray;

        if (GamePref.sInstance.UnlockS5)
            Image_太阳.sprite = ResourceReference.Instance.NormalSp;
        else
            Image_太阳.sprite = ResourceReference.Instance.NormalSp_gray;

        if (GamePref.sInstance.UnlockS6)
            Image_冥王星.sprite = ResourceReference.Instance.NormalSp;
        else
            Image_冥王星.sprite = ResourceReference.Instance.NormalSp_gray;

        if (GamePref.sInstance.UnlockS7)
            Image_金星.sprite = ResourceReference.Instance.NormalSp;
        else
            Image_金星.sprite = ResourceReference.Instance.NormalSp_gray;

        if (GamePref.sInstance.UnlockS8)
            Image_天王星.sprite = ResourceReference.Instance.NormalSp;
        else
            Image_天王星.sprite = ResourceReference.Instance.NormalSp_gray;
    }
    #region UI 按钮
    /// <summary>
    /// Main weapon tab click. It plays the button sound, clears the tip badge, selects the tab and
    /// runs Panel1's animated refresh. It then drives the fire-upgrade guide step if that step is
    /// still pending.
    /// </summary>
    public void Func_点击主武器()
    {
        // Empty keeps a later mask refresh from re-fading a sub-weapon row that is no longer
        // shown.
        curSelectType = SubWeaponType.Empty;
        GamePool.Music_按钮(this);
        // The tip is hidden on click even if the upgrade is still affordable. It comes back on the
        // next Func_升级提示 run.
        if (Tip_主武器.activeSelf) Tip_主武器.SetActive(false);
        DDLog.Log("点击主武器");
        ClearPanel();

        // Must follow ClearPanel, which would otherwise reset this sprite to the normal one.
        Image_主武器.sprite = ResourceReference.Instance.SelectionSp_pink;

        Panel_主武器.SetActive(true);
        Panel_主武器.GetComponent<Panel1>().UpdateInfoAnimation();
        // Only while isGuide is set and the fire-upgrade guide is not yet marked finished: the
        // finger points at the fire button and the mask opens around that button's Image.
        if (GamePref.isGuide && !GamePref.sInstance.finishUpdateFireGuide) {
            // The button position is multiplied by 100 before it is passed to Func_手指动画; that
            // scaled vector is what the finger animation receives.
            UIManager.Instance.guideFinger.Func_手指动画(UIManager.Instance.guideFinger.fireBtn.position*100f);
            UIManager.Instance.guideMask.Func_开启遮罩(UIManager.Instance.guideFinger.fireBtn.GetComponent<Image>());
        }
    }
    /// <summary>
    /// Coin tab click. Same sequence as the main tab, using Panel3 and the gold sprites, with no
    /// guide step.
    /// </summary>
    public void Func_点击金币()
    {
        curSelectType = SubWeaponType.Empty;
        GamePool.Music_按钮(this);
        if (Tip_金币.activeSelf) Tip_金币.SetActive(false);
        DDLog.Log("点击金币");
        ClearPanel();
        Image_金币.sprite = ResourceReference.Instance.SelectionSp_gold;
        Panel_金币.SetActive(true);
        Panel_金币.GetComponent<Panel3>().UpdateInfoAnimation();
    }
    /// <summary>
    /// Shared handler for the eight sub-weapon tabs. item is the tab's ButtonItem, index the slot
    /// 1..8 saved to Sub副武器index, image the tab background, and subType the value matched against
    /// the trial offer. If a full-level trial is being offered for this exact subType, selecting it
    /// first requires a watched reward ad; otherwise the slot is selected at once.
    /// </summary>
    private void Func_点击副武器(ButtonItem item,int index,Image image,SubWeaponType subType)
    {
        //出现满级试用
        if (GameInit.Instance._出现满级试用ui && GameInit.Instance._满级解锁副武器类型 == subType) {
            // When no reward ad is ready, nothing is selected and no message is shown. The method
            // still falls through to the refresh at its end.
            if (DDAd.sInstance.RewardAdIsReady()) {
                // The selection steps in this callback run only when aSuccess is true. A failed or
                // skipped ad leaves the trial offer and the previous selection in place.
                DDAd.sInstance.RewardAdShow((aSuccess) =>
                {
                    if (aSuccess) {
                        // With the offer flag cleared and the trial flag set, the next click on
                        // this tab takes the normal branch, and Init shows the Max texts for this
                        // slot.
                        GameInit.Instance._出现满级试用ui = false;
                        GameInit.Instance._副武器满级试用 = true;
                        item.Func_隐藏();
                        // The index must be stored before Init and SetSubWeaponBySave, because
                        // both read Sub副武器index instead of taking it as an argument.
                        GamePref.sInstance.Sub副武器index = index;
                        ClearPanel();
                        image.sprite = ResourceReference.Instance.SelectionSp_blue;
                        Panel_副武器.SetActive(true);
                        // Init runs after the trial flag is set, so for the trial slot it ends
                        // with the fixed Max display.
                        Init();
                        GameInit.Instance.player.SetSubWeaponBySave();
                        // Every flag is switched off before the clicked item's flag is turned on,
                        // so only one selection flag stays visible.
                        for (int i = 0; i < arrFlag.Length; i++) {
                            arrFlag[i].SetActive(false);
                        }
                        item.flag.SetActive(true);
                    }
                });
            }
        }
        else {
            //副武器
            GamePref.sInstance.Sub副武器index = index;
            ClearPanel();
            image.sprite = ResourceReference.Instance.SelectionSp_blue;
            Panel_副武器.SetActive(true);
            Init();
            // Rebuilds the player's equipped sub-weapon from the index saved just above.
            GameInit.Instance.player.SetSubWeaponBySave();
            for (int i = 0; i < arrFlag.Length; i++) {
                arrFlag[i].SetActive(false);
            }
            item.flag.SetActive(true);
        }
        // Runs after both branches, including when no ad was ready. It does not wait for the ad
        // callback, and it reads curSelectType, which the calling tab handler set before calling
        // this method.
        Func_初始化按钮遮罩Animation();
    }
    /// <summary>
    /// 土星 tab: its lock level is 5, and it is also the tab that advances the sub-weapon guide.
    /// </summary>
    public void Func_点击土星()
    {
        // Set before the lock check, so even a locked click leaves 土星 as the current type.
        curSelectType = SubWeaponType.土星_电锯;
        GamePool.Music_按钮(this);
        if (Tip_土星.activeSelf) Tip_土星.SetActive(false);
        //解锁提示
        if (GamePref.sInstance.CheckpointLevel <= 5 && GamePref.locked) {
            // While GamePref.locked is set and the player is at checkpoint 5 or below, only the
            // unlock hint plays with that level and the tab does not open. From checkpoint 6 the
            // tab opens, matching the tip threshold in Func_升级提示.
            UIManager.Instance.unlock_hint_Address.Play(5);
            return;
        }
        Func_点击副武器(button_土星, 1,Image_土星, SubWeaponType.土星_电锯);
        // While the sub-weapon guide is unfinished, a click here hides the guide mask and finger,
        // records clickTuXing and shows the say panel's mask. This runs even when the trial-ad
        // branch selected nothing.
        if (!GamePref.sInstance.finishSubWeaponGuide) {
            UIManager.Instance.guideMask.gameObject.SetActive(false);
            UIManager.Instance.guideFinger.gameObject.SetActive(false);
            GamePref.clickTuXing = true;
            UIManager.Instance.sayPanel.Func_遮罩显示();
        }
    }
    /// <summary>
    /// The remaining tabs follow the 土星 pattern with their own lock level and slot: 海王星 20 and 2,
    /// 水星 40 and 3, 火星 60 and 4, 太阳 80 and 5, 冥王星 100 and 6, 金星 120 and 7, 天王星 140 and 8.
    /// </summary>
    public void Func_点击海王星()
    {
        curSelectType = SubWeaponType.海王星_反弹球;
        GamePool.Music_按钮(this);
        if (Tip_海王星.activeSelf) Tip_海王星.SetActive(false);
        if (GamePref.sInstance.CheckpointLevel <= 20 && GamePref.locked) {
            UIManager.Instance.unlock_hint_Address.Play(20);
            return;
        }
        Func_点击副武器(button_海王星, 2, Image_海王星, SubWeaponType.海王星_反弹球);
    }
    public void Func_点击水星()
    {
        curSelectType = SubWeaponType.水星_水球;
        GamePool.Music_按钮(this);
        if (Tip_水星.activeSelf) Tip_水星.SetActive(false);
        if (GamePref.sInstance.CheckpointLevel <= 40 && GamePref.locked) {
            UIManager.Instance.unlock_hint_Address.Play(40);
            return;
        }
        Func_点击副武器(button_水星, 3, Image_水星, SubWeaponType.水星_水球);
    }
    public void Func_点击火星()
    {
        curSelectType = SubWeaponType.火星_火焰弹;
        GamePool.Music_按钮(this);
        if (Tip_火星.activeSelf) Tip_火星.SetActive(false);
        if (GamePref.sInstance.CheckpointLevel <= 60 && GamePref.locked) {
            UIManager.Instance.unlock_hint_Address.Play(60);
            return;
        }
        Func_点击副武器(button_火星, 4, Image_火星, SubWeaponType.火星_火焰弹);
    }
    public void Func_点击太阳()
    {
        curSelectType = SubWeaponType.太阳_激光;
        GamePool.Music_按钮(this);
        if (Tip_太阳.activeSelf) Tip_太阳.SetActive(false);
        if (GamePref.sInstance.CheckpointLevel <= 80 && GamePref.locked) {
            UIManager.Instance.unlock_hint_Address.Play(80);
            return;
        }
        Func_点击副武器(button_太阳, 5, Image_太阳, SubWeaponType.太阳_激光);
    }
    public void Func_点击冥王星()
    {
        curSelectType = SubWeaponType.冥王星_追踪导弹;
        GamePool.Music_按钮(this);
        if (Tip_冥王星.activeSelf) Tip_冥王星.SetActive(false);
        if (GamePref.sInstance.CheckpointLevel <= 100 && GamePref.locked) {
            UIManager.Instance.unlock_hint_Address.Play(100);
            return;
        }
        Func_点击副武器(button_冥王星, 6, Image_冥王星, SubWeaponType.冥王星_追踪导弹);
    }
    public void Func_点击金星()
    {
        curSelectType = SubWeaponType.金星_浮游炮;
        GamePool.Music_按钮(this);
        if (Tip_金星.activeSelf) Tip_金星.SetActive(false);
        if (GamePref.sInstance.CheckpointLevel <= 120 && GamePref.locked) {
            UIManager.Instance.unlock_hint_Address.Play(120);
            return;
        }
        Func_点击副武器(button_金星, 7, Image_金星, SubWeaponType.金星_浮游炮);
    }
    public void Func_点击天王星()
    {
        curSelectType = SubWeaponType.天王星_电网;
        GamePool.Music_按钮(this);
        if (Tip_天王星.activeSelf) Tip_天王星.SetActive(false);
        if (GamePref.sInstance.CheckpointLevel <= 140 && GamePref.locked) {
            UIManager.Instance.unlock_hint_Address.Play(140);
            return;
        }
        Func_点击副武器(button_天王星, 8, Image_天王星, SubWeaponType.天王星_电网);
    }
    #endregion

    #region 满级解锁  (满级时出现试用 广告按钮
    /// <summary>
    /// Shows the trial offer on the sub-weapon button matching GameInit's trial type when GameInit
    /// has flagged one. This method only calls Func_显示 and never Func_隐藏.
    /// </summary>
    public void Init_满级试用()
    {
        if (GameInit.Instance._出现满级试用ui) {
            DDLog.Log("出现满级试用");
            SubWeaponType subType = GameInit.Instance._满级解锁副武器类型;
            DDLog.Log(subType);
            // Any value without a case here, such as Empty, shows no button.
            switch (subType) {
                case SubWeaponType.土星_电锯:
                    button_土星.Func_显示();
                    break;
                case SubWeaponType.海王星_反弹球:
                    button_海王星.Func_显示();
                    break;
                case SubWeaponType.水星_水球:
                    button_水星.Func_显示();
                    break;
                case SubWeaponType.火星_火焰弹:
                    button_火星.Func_显示();
                    break;
                case SubWeaponType.太阳_激光:
                    button_太阳.Func_显示();
                    break;
                case SubWeaponType.冥王星_追踪导弹:
                    button_冥王星.Func_显示();
                    break;
                case SubWeaponType.金星_浮游炮:
                    button_金星.Func_显示();
                    break;
                case SubWeaponType.天王星_电网:
                    button_天王星.Func_显示();
                    break;
                default:
                    break;
            }
        }
    }
    #endregion

    #region 副武器界面初始化等级 升级 和按钮的处理
    /// <summary>
    /// Writes the level, current value and next-upgrade cost for both stat rows of the slot saved
    /// in Sub副武器index. Values and costs pass through GameUpdateCenter.Func_单位转换 before display, and
    /// levels use the (LvN) format, so level 12 shows as (Lv12). An index outside 1..8 leaves the
    /// texts from the previous selection.
    /// </summary>
    private void Init()
    {
        int index = GamePref.sInstance.Sub副武器index;
        DDLog.Log(index);
        switch (index) {
            case 1:
                //强度      
                text强度level.text = string.Format("(Lv{0})", GamePref.sInstance.Sub1强度Level);
                // Value and cost are both taken at the saved level: the value is what the slot has
                // now, and the cost is what the next level will take.
                text强度value.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetFuWuQi副武器强度(GamePref.sInstance.Sub1强度Level, 1));
                text强度nextCoin.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub1强度Level, 1));
                //火力
                text火力level.text = string.Format("(Lv{0})", GamePref.sInstance.Sub1火力Level);
                text火力value.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetFuWuQi副武器火力(GamePref.sInstance.Sub1火力Level, 1));
                text火力nextCoin.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub1火力Level, 1));
                break;
            case 2:
                //强度
                text强度level.text = string.Format("(Lv{0})", GamePref.sInstance.Sub2强度Level);
                text强度value.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetFuWuQi副武器强度(GamePref.sInstance.Sub2强度Level, 2));
                text强度nextCoin.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub2强度Level, 2));
                //火力
                text火力level.text = string.Format("(Lv{0})", GamePref.sInstance.Sub2火力Level);
                text火力value.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetFuWuQi副武器火力(GamePref.sInstance.Sub2火力Level, 2));
                text火力nextCoin.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub2火力Level, 2));
                break;
            case 3:
                //强度
                text强度level.text = string.Format("(Lv{0})", GamePref.sInstance.Sub3强度Level);
                text强度value.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetFuWuQi副武器强度(GamePref.sInstance.Sub3强度Level, 3));
                text强度nextCoin.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub3强度Level, 3));
                //火力
                text火力level.text = string.Format("(Lv{0})", GamePref.sInstance.Sub3火力Level);
                text火力value.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetFuWuQi副武器火力(GamePref.sInstance.Sub3火力Level, 3));
                text火力nextCoin.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub3火力Level, 3));
                break;
            case 4:
                //强度
                text强度level.text = string.Format("(Lv{0})", GamePref.sInstance.Sub4强度Level);
                text强度value.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetFuWuQi副武器强度(GamePref.sInstance.Sub4强度Level, 4));
                text强度nextCoin.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub4强度Level, 4));
                //火力
                text火力level.text = string.Format("(Lv{0})", GamePref.sInstance.Sub4火力Level);
                text火力value.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetFuWuQi副武器火力(GamePref.sInstance.Sub4火力Level, 4));
                text火力nextCoin.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub4火力Level, 4));
                break;
            case 5:
                //强度
                text强度level.text = string.Format("(Lv{0})", GamePref.sInstance.Sub5强度Level);
                text强度value.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetFuWuQi副武器强度(GamePref.sInstance.Sub5强度Level, 5));
                text强度nextCoin.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub5强度Level, 5));
                //火力
                text火力level.text = string.Format("(Lv{0})", GamePref.sInstance.Sub5火力Level);
                text火力value.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetFuWuQi副武器火力(GamePref.sInstance.Sub5火力Level, 5));
                text火力nextCoin.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub5火力Level, 5));
                break;
            case 6:
                //强度
                text强度level.text = string.Format("(Lv{0})", GamePref.sInstance.Sub6强度Level);
                text强度value.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetFuWuQi副武器强度(GamePref.sInstance.Sub6强度Level, 6));
                text强度nextCoin.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub6强度Level, 6));
                //火力
                text火力level.text = string.Format("(Lv{0})", GamePref.sInstance.Sub6火力Level);
                text火力value.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetFuWuQi副武器火力(GamePref.sInstance.Sub6火力Level, 6));
                text火力nextCoin.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub6火力Level, 6));
                break;
            case 7:
                //强度
                text强度level.text = string.Format("(Lv{0})", GamePref.sInstance.Sub7强度Level);
                text强度value.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetFuWuQi副武器强度(GamePref.sInstance.Sub7强度Level, 7));
                text强度nextCoin.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub7强度Level, 7));
                //火力
                text火力level.text = string.Format("(Lv{0})", GamePref.sInstance.Sub7火力Level);
                text火力value.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetFuWuQi副武器火力(GamePref.sInstance.Sub7火力Level, 7));
                text火力nextCoin.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub7火力Level, 7));
                break;
            case 8:
                //强度
                text强度level.text = string.Format("(Lv{0})", GamePref.sInstance.Sub8强度Level);
                text强度value.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetFuWuQi副武器强度(GamePref.sInstance.Sub8强度Level, 8));
                text强度nextCoin.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub8强度Level, 8));
                //火力
                text火力level.text = string.Format("(Lv{0})", GamePref.sInstance.Sub8火力Level);
                text火力value.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetFuWuQi副武器火力(GamePref.sInstance.Sub8火力Level, 8));
                text火力nextCoin.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub8火力Level, 8));
                break;
            default:
                break;
        }
        // During an active trial, the slot whose type matches the trial type has its freshly
        // written texts replaced by the fixed Max display; other slots keep their real figures.
        // The index-to-type pairs follow the same order as the click handlers.
        if (GameInit.Instance._副武器满级试用) {
            if (index == 1 && GameInit.Instance._满级解锁副武器类型 == SubWeaponType.土星_电锯) {
                ShowText();
            }
            else if (index == 2 && GameInit.Instance._满级解锁副武器类型 == SubWeaponType.海王星_反弹球) {
                ShowText();
            }
            else if (index == 3 && GameInit.Instance._满级解锁副武器类型 == SubWeaponType.水星_水球) {
                ShowText();
            }
            else if (index == 4 && GameInit.Instance._满级解锁副武器类型 == SubWeaponType.火星_火焰弹) {
                ShowText();
            }
            else if (index == 5 && GameInit.Instance._满级解锁副武器类型 == SubWeaponType.太阳_激光) {
                ShowText();
            }
            else if (index == 6 && GameInit.Instance._满级解锁副武器类型 == SubWeaponType.冥王星_追踪导弹) {
                ShowText();
            }
            else if (index == 7 && GameInit.Instance._满级解锁副武器类型 == SubWeaponType.金星_浮游炮) {
                ShowText();
            }
            else if (index == 8 && GameInit.Instance._满级解锁副武器类型 == SubWeaponType.天王星_电网) {
                ShowText();
            }
        }
    }
    /// <summary>
    /// 展示试用满级
    /// </summary>
    private void ShowText()
    {
        // Fixed trial display: the level texts are literals that read no saved level, and both the
        // value and cost fields show Max.
        text强度level.text = "(Lv40)";
        text强度value.text = "Max";
        text强度nextCoin.text = "Max";
        text火力level.text = "(Lv999)";
        text火力value.text = "Max";
        text火力nextCoin.text = "Max";
    }
    /// <summary>
    /// Buys one 强度 level for all eight slots together. For each slot, the cost at the current level
    /// is saved as a string into its 上一级的升级费用 field before the level is incremented, so the saved
    /// figure is the price of the level just bought. No cap or coin check happens here; Click升级强度
    /// checks only the selected slot before calling this.
    /// </summary>
    private void Func_副武器强度全部升级()
    {
        GamePref.sInstance.m副武器1强度上一级的升级费用 = GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub1强度Level, 1).ToString();
        GamePref.sInstance.Sub1强度Level++;
        GamePref.sInstance.m副武器2强度上一级的升级费用 = GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub2强度Level, 2).ToString();
        GamePref.sInstance.Sub2强度Level++;
        GamePref.sInstance.m副武器3强度上一级的升级费用 = GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub3强度Level, 3).ToString();
        GamePref.sInstance.Sub3强度Level++;
        GamePref.sInstance.m副武器4强度上一级的升级费用 = GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub4强度Level, 4).ToString();
        GamePref.sInstance.Sub4强度Level++;
        GamePref.sInstance.m副武器5强度上一级的升级费用 = GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub5强度Level, 5).ToString();
        GamePref.sInstance.Sub5强度Level++;
        GamePref.sInstance.m副武器6强度上一级的升级费用 = GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub6强度Level, 6).ToString();
        GamePref.sInstance.Sub6强度Level++;
        GamePref.sInstance.m副武器7强度上一级的升级费用 = GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub7强度Level, 7).ToString();
        GamePref.sInstance.Sub7强度Level++;
        GamePref.sInstance.m副武器8强度上一级的升级费用 = GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub8强度Level, 8).ToString();
        GamePref.sInstance.Sub8强度Level++;
    }
    /// <summary>
    /// Sets the 强度 cost text to Max once slot 1's 强度 level reaches GetMaxFuWuQi副武器强度最大级别(1),
    /// whatever slot is selected. Below that maximum the text is left as written.
    /// </summary>
    private void Func_副武器强度max的处理()
    {
        if (GamePref.sInstance.Sub1强度Level >= GameUpdateCenter.GetMaxFuWuQi副武器强度最大级别(1)) {
            text强度nextCoin.text = "Max";
        }
    }
    /// <summary>
    /// 火力 counterpart: it likewise reads slot 1's level and slot 1's maximum.
    /// </summary>
    private void Func_副武器火力max的处理()
    {
        if (GamePref.sInstance.Sub1火力Level >= GameUpdateCenter.GetMaxFuWuQi副武器火力最大级别(1)) {
            text火力nextCoin.text = "Max";
        }
    }
    /// <summary>
    /// 强度 upgrade button. After the click sound and press animation, the selected slot is skipped
    /// if its type is GameInit's trial type, gets the short-of-coin sound if it is at max level,
    /// and otherwise the cost is spent, every slot's 强度 rises by one through Func_副武器强度全部升级, and
    /// the row is rewritten.
    /// </summary>
    public void Click升级强度()
    {
        GamePool.Music_按钮(this);
        // Kill(false) leaves the previous press at its current scale, which is why the scale is
        // reset to one before the next tween starts.
        if (twQiangdu != null) twQiangdu.Kill(false);
        btQiangdu.localScale = Vector3.one;
        // With Ease.Flash the overshoot argument counts flashes. An even count of 2 takes the
        // button toward 0.9 and back to its starting scale within 0.2 seconds.
        twQiangdu = btQiangdu.DOScale(0.9f, 0.2f).SetEase(Ease.Flash, 2f);
        int index = GamePref.sInstance.Sub副武器index;
        // Working copy of the balance. Only this local value is reduced inside the switch; it
        // reaches GamePref when written back after the switch.
        double coin = double.Parse(GamePref.sInstance.Coin);
        // Each case compares this with its own slot's type, and a match stops the upgrade for that
        // slot. Only _满级解锁副武器类型 is read here, not _副武器满级试用.
        var subType = GameInit.Instance._满级解锁副武器类型;
        switch (index) {
            case 1:
                if (subType == SubWeaponType.土星_电锯) break;
                // At or above the maximum, only the short-of-coin sound plays. No tip is shown and
                // coin is unchanged.
                if (GamePref.sInstance.Sub1强度Level >= GameUpdateCenter.GetMaxFuWuQi副武器强度最大级别(1)) {
                    GamePool.Music_金币不足(this);
                    break;
                }
                // The cost is recomputed for the subtraction at the same level, so the amount
                // checked and the amount spent match. For example, a balance of 1000 with a cost
                // of 300 leaves coin at 700.
                if (coin >= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub1强度Level, 1)) {
                    coin -= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub1强度Level, 1);
                    // Must come after the subtraction, because the cost depends on the level that
                    // this call increments.
                    Func_副武器强度全部升级();
                    // Redrawn from the new level, so the value shown is for the new level and the
                    // cost is for the next one.
                    text强度level.text = string.Format("(Lv{0})", GamePref.sInstance.Sub1强度Level);
                    text强度value.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetFuWuQi副武器强度(GamePref.sInstance.Sub1强度Level, 1));
                    text强度nextCoin.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub1强度Level, 1));
                    GamePool.Music_升级(this);
                    GameInit.Instance.player.Func_播放副武器升级特效();
                }
                else {
                    // Not enough coin: the sound plays and the no-gold tip appears, with no level
                    // change.
                    GamePool.Music_金币不足(this);
                    UIManager.Instance.noGold_Address.ShowTip();
                }
                break;
            case 2:
                // Slots 2 to 8 repeat case 1, each with its own trial type, level field and slot
                // number.
                if (subType == SubWeaponType.海王星_反弹球) break;
                if (GamePref.sInstance.Sub2强度Level >= GameUpdateCenter.GetMaxFuWuQi副武器强度最大级别(2)) {
                    GamePool.Music_金币不足(this);
                    break;
                }
                if (coin >= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub2强度Level, 2)) {
                    coin -= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub2强度Level, 2);
                    Func_副武器强度全部升级();
                    text强度level.text = string.Format("(Lv{0})", GamePref.sInstance.Sub2强度Level);
                    text强度value.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetFuWuQi副武器强度(GamePref.sInstance.Sub2强度Level, 2));
                    text强度nextCoin.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub2强度Level, 2));
                    GamePool.Music_升级(this);
                    GameInit.Instance.player.Func_播放副武器升级特效();
                }
                else {
                    GamePool.Music_金币不足(this);
                    UIManager.Instance.noGold_Address.ShowTip();
                }
                break;
            case 3:
                if (subType == SubWeaponType.水星_水球) break;
                if (GamePref.sInstance.Sub3强度Level >= GameUpdateCenter.GetMaxFuWuQi副武器强度最大级别(3)) {
                    GamePool.Music_金币不足(this);
                    break;
                }
                if (coin >= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub3强度Level, 3)) {
                    coin -= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub3强度Level, 3);
                    Func_副武器强度全部升级();
                    text强度level.text = string.Format("(Lv{0})", GamePref.sInstance.Sub3强度Level);
                    text强度value.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetFuWuQi副武器强度(GamePref.sInstance.Sub3强度Level, 3));
                    text强度nextCoin.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub3强度Level, 3));
                    GamePool.Music_升级(this);
                    GameInit.Instance.player.Func_播放副武器升级特效();
                }
                else {
                    GamePool.Music_金币不足(this);
                    UIManager.Instance.noGold_Address.ShowTip();
                }
                break;
            case 4:
                if (subType == SubWeaponType.火星_火焰弹) break;
                if (GamePref.sInstance.Sub4强度Level >= GameUpdateCenter.GetMaxFuWuQi副武器强度最大级别(4)) {
                    GamePool.Music_金币不足(this);
                    break;
                }
                if (coin >= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub4强度Level, 4)) {
                    coin -= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub4强度Level, 4);
                    Func_副武器强度全部升级();
                    text强度level.text = string.Format("(Lv{0})", GamePref.sInstance.Sub4强度Level);
                    text强度value.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetFuWuQi副武器强度(GamePref.sInstance.Sub4强度Level, 4));
                    text强度nextCoin.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub4强度Level, 4));
                    GamePool.Music_升级(this);
                    GameInit.Instance.player.Func_播放副武器升级特效();
                }
                else {
                    GamePool.Music_金币不足(this);
                    UIManager.Instance.noGold_Address.ShowTip();
                }
                break;
            case 5:
                if (subType == SubWeaponType.太阳_激光) break;
                if (GamePref.sInstance.Sub5强度Level >= GameUpdateCenter.GetMaxFuWuQi副武器强度最大级别(5)) {
                    GamePool.Music_金币不足(this);
                    break;
                }
                if (coin >= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub5强度Level, 5)) {
                    coin -= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub5强度Level, 5);
                    Func_副武器强度全部升级();
                    text强度level.text = string.Format("(Lv{0})", GamePref.sInstance.Sub5强度Level);
                    text强度value.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetFuWuQi副武器强度(GamePref.sInstance.Sub5强度Level, 5));
                    text强度nextCoin.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub5强度Level, 5));
                    GamePool.Music_升级(this);
                    GameInit.Instance.player.Func_播放副武器升级特效();
                }
                else {
                    GamePool.Music_金币不足(this);
                    UIManager.Instance.noGold_Address.ShowTip();
                }
                break;
            case 6:
                if (subType == SubWeaponType.冥王星_追踪导弹) break;
                if (GamePref.sInstance.Sub6强度Level >= GameUpdateCenter.GetMaxFuWuQi副武器强度最大级别(6)) {
                    GamePool.Music_金币不足(this);
                    break;
                }
                if (coin >= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub6强度Level, 6)) {
                    coin -= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub6强度Level, 6);
                    Func_副武器强度全部升级();
                    text强度level.text = string.Format("(Lv{0})", GamePref.sInstance.Sub6强度Level);
                    text强度value.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetFuWuQi副武器强度(GamePref.sInstance.Sub6强度Level, 6));
                    text强度nextCoin.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub6强度Level, 6));
                    GamePool.Music_升级(this);
                    GameInit.Instance.player.Func_播放副武器升级特效();
                }
                else {
                    GamePool.Music_金币不足(this);
                    UIManager.Instance.noGold_Address.ShowTip();
                }
                break;
            case 7:
                if (subType == SubWeaponType.金星_浮游炮) break;
                if (GamePref.sInstance.Sub7强度Level >= GameUpdateCenter.GetMaxFuWuQi副武器强度最大级别(7)) {
                    GamePool.Music_金币不足(this);
                    break;
                }
                if (coin >= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub7强度Level, 7)) {
                    coin -= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub7强度Level, 7);
                    Func_副武器强度全部升级();
                    text强度level.text = string.Format("(Lv{0})", GamePref.sInstance.Sub7强度Level);
                    text强度value.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetFuWuQi副武器强度(GamePref.sInstance.Sub7强度Level, 7));
                    text强度nextCoin.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub7强度Level, 7));
                    GamePool.Music_升级(this);
                    GameInit.Instance.player.Func_播放副武器升级特效();
                }
                else {
                    GamePool.Music_金币不足(this);
                    UIManager.Instance.noGold_Address.ShowTip();
                }
                break;
            case 8:
                if (subType == SubWeaponType.天王星_电网) break;
                if (GamePref.sInstance.Sub8强度Level >= GameUpdateCenter.GetMaxFuWuQi副武器强度最大级别(8)) {
                    GamePool.Music_金币不足(this);
                    break;
                }
                if (coin >= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub8强度Level, 8)) {
                    coin -= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub8强度Level, 8);
                    Func_副武器强度全部升级();
                    text强度level.text = string.Format("(Lv{0})", GamePref.sInstance.Sub8强度Level);
                    text强度value.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetFuWuQi副武器强度(GamePref.sInstance.Sub8强度Level, 8));
                    text强度nextCoin.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级强度费用(GamePref.sInstance.Sub8强度Level, 8));
                    GamePool.Music_升级(this);
                    GameInit.Instance.player.Func_播放副武器升级特效();
                }
                else {
                    GamePool.Music_金币不足(this);
                    UIManager.Instance.noGold_Address.ShowTip();
                }
                break;
            default:
                break;
        }
        // Runs after any branch. If slot 1 is at its maximum, the cost text becomes Max even while
        // another slot is shown.
        Func_副武器强度max的处理();
        // Written back unconditionally. When nothing was bought, the same balance is stored again
        // as formatted by double.ToString.
        GamePref.sInstance.Coin = coin.ToString();
        // Refreshes the row alphas instantly against the new balance, then the tips. Func_升级提示
        // reads GamePref.sInstance.Coin, so it must follow the write-back above.
        Func_初始化按钮遮罩();
        DDLog.Log(GamePref.sInstance.Coin);
        Func_升级提示(null);
    }
    /// <summary>
    /// 火力 counterpart of Func_副武器强度全部升级. Besides the previous cost, it stores each slot's current
    /// 火力 value as 上一级值 before incrementing, so both stored figures describe the level being left.
    /// </summary>
    private void Func_副武器火力全部升级()
    {
        GamePref.sInstance.m副武器1火力上一级的升级费用 = GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub1火力Level, 1).ToString();
        GamePref.sInstance.m副武器1火力上一级值 = GameUpdateCenter.GetFuWuQi副武器火力(GamePref.sInstance.Sub1火力Level, 1).ToString();
        GamePref.sInstance.Sub1火力Level++;
        GamePref.sInstance.m副武器2火力上一级的升级费用 = GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub2火力Level, 2).ToString();
        GamePref.sInstance.m副武器2火力上一级值 = GameUpdateCenter.GetFuWuQi副武器火力(GamePref.sInstance.Sub2火力Level, 2).ToString();
        GamePref.sInstance.Sub2火力Level++;
        GamePref.sInstance.m副武器3火力上一级的升级费用 = GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub3火力Level, 3).ToString();
        GamePref.sInstance.m副武器3火力上一级值 = GameUpdateCenter.GetFuWuQi副武器火力(GamePref.sInstance.Sub3火力Level, 3).ToString();
        GamePref.sInstance.Sub3火力Level++;
        GamePref.sInstance.m副武器4火力上一级的升级费用 = GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub4火力Level, 4).ToString();
        GamePref.sInstance.m副武器4火力上一级值 = GameUpdateCenter.GetFuWuQi副武器火力(GamePref.sInstance.Sub4火力Level, 4).ToString();
        GamePref.sInstance.Sub4火力Level++;
        GamePref.sInstance.m副武器5火力上一级的升级费用 = GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub5火力Level, 5).ToString();
        GamePref.sInstance.m副武器5火力上一级值 = GameUpdateCenter.GetFuWuQi副武器火力(GamePref.sInstance.Sub5火力Level, 5).ToString();
        GamePref.sInstance.Sub5火力Level++;
        GamePref.sInstance.m副武器6火力上一级的升级费用 = GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub6火力Level, 6).ToString();
        GamePref.sInstance.m副武器6火力上一级值 = GameUpdateCenter.GetFuWuQi副武器火力(GamePref.sInstance.Sub6火力Level, 6).ToString();
        GamePref.sInstance.Sub6火力Level++;
        GamePref.sInstance.m副武器7火力上一级的升级费用 = GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub7火力Level, 7).ToString();
        GamePref.sInstance.m副武器7火力上一级值 = GameUpdateCenter.GetFuWuQi副武器火力(GamePref.sInstance.Sub7火力Level, 7).ToString();
        GamePref.sInstance.Sub7火力Level++;
        GamePref.sInstance.m副武器8火力上一级的升级费用 = GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub8火力Level, 8).ToString();
        GamePref.sInstance.m副武器8火力上一级值 = GameUpdateCenter.GetFuWuQi副武器火力(GamePref.sInstance.Sub8火力Level, 8).ToString();
        GamePref.sInstance.Sub8火力Level++;
    }
    /// <summary>
    /// 火力 upgrade button. Same flow as Click升级强度, with one more cap: the selected slot's 火力 level
    /// may not reach the main weapon's FireLevel.
    /// </summary>
    public void Click升级火力()
    {
        GamePool.Music_按钮(this);
        if (twFire != null) twFire.Kill(false);
        btFire.localScale = Vector3.one;
        twFire = btFire.DOScale(0.9f, 0.2f).SetEase(Ease.Flash, 2f);

        int index = GamePref.sInstance.Sub副武器index;
        var subType = GameInit.Instance._满级解锁副武器类型;
        double coin = double.Parse(GamePref.sInstance.Coin);
        switch (index) {
            case 1:
                if (subType == SubWeaponType.土星_电锯) break;
                // Checked before the max-level test. With FireLevel 10 and Sub1火力Level 10, the
                // subFireOverFireTip appears and nothing is bought. At 9 the purchase can go
                // ahead, and it raises every slot's 火力 by one.
                if (GamePref.sInstance.Sub1火力Level >= GamePref.sInstance.FireLevel) {
                    UIManager.Instance.subFireOverFireTip.ShowTip();
                    break;
                }
                // Only slot 1 plays the short-of-coin sound at its maximum; slots 2 to 8 stop at
                // their maximum with no sound or tip.
                if (GamePref.sInstance.Sub1火力Level >= GameUpdateCenter.GetMaxFuWuQi副武器火力最大级别(1)) {
                    GamePool.Music_金币不足(this);
                    break;
                }
                if (coin >= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub1火力Level, 1)) {
                    coin -= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub1火力Level, 1);
                    Func_副武器火力全部升级();
                    text火力level.text = string.Format("(Lv{0})", GamePref.sInstance.Sub1火力Level);
                    text火力value.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetFuWuQi副武器火力(GamePref.sInstance.Sub1火力Level, 1));
                    text火力nextCoin.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub1火力Level, 1));
                    GamePool.Music_升级(this);
                   GameInit.Instance.player.Func_播放副武器升级特效();
                }
                else {
                    GamePool.Music_金币不足(this);
                    UIManager.Instance.noGold_Address.ShowTip();
                }
                break;
            case 2:
                if (subType == SubWeaponType.海王星_反弹球) break; 
                if (GamePref.sInstance.Sub2火力Level >= GamePref.sInstance.FireLevel) {
                    UIManager.Instance.subFireOverFireTip.ShowTip();
                    break;
                }
                if (GamePref.sInstance.Sub2火力Level >= GameUpdateCenter.GetMaxFuWuQi副武器火力最大级别(2)) {
                    break;
                }
                if (coin >= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub2火力Level, 2)) {
                    coin -= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub2火力Level, 2);
                    Func_副武器火力全部升级();
                    text火力level.text = string.Format("(Lv{0})", GamePref.sInstance.Sub2火力Level);
                    text火力value.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetFuWuQi副武器火力(GamePref.sInstance.Sub2火力Level, 2));
                    text火力nextCoin.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub2火力Level, 2));
                    GamePool.Music_升级(this);
                    GameInit.Instance.player.Func_播放副武器升级特效();
                }
                else {
                    GamePool.Music_金币不足(this);
                    UIManager.Instance.noGold_Address.ShowTip();
                }
                break;
            case 3:
                if (subType == SubWeaponType.水星_水球) break;
                if (GamePref.sInstance.Sub3火力Level >= GamePref.sInstance.FireLevel) {
                    UIManager.Instance.subFireOverFireTip.ShowTip();
                    break;
                }
                if (GamePref.sInstance.Sub3火力Level >= GameUpdateCenter.GetMaxFuWuQi副武器火力最大级别(3)) {
                    break;
                }
                if (coin >= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub3火力Level, 3)) {
                    coin -= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub3火力Level, 3);
                    Func_副武器火力全部升级();
                    text火力level.text = string.Format("(Lv{0})", GamePref.sInstance.Sub3火力Level);
                    text火力value.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetFuWuQi副武器火力(GamePref.sInstance.Sub3火力Level, 3));
                    text火力nextCoin.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub3火力Level, 3));
                    GamePool.Music_升级(this);
                    GameInit.Instance.player.Func_播放副武器升级特效();
                }
                else {
                    GamePool.Music_金币不足(this);
                    UIManager.Instance.noGold_Address.ShowTip();
                }
                break;
            case 4:
                if (subType == SubWeaponType.火星_火焰弹) break;
                if (GamePref.sInstance.Sub4火力Level >= GamePref.sInstance.FireLevel) {
                    UIManager.Instance.subFireOverFireTip.ShowTip();
                    break;
                }
                if (GamePref.sInstance.Sub4火力Level >= GameUpdateCenter.GetMaxFuWuQi副武器火力最大级别(4)) {
                    break;
                }
                if (coin >= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub4火力Level, 4)) {
                    coin -= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub4火力Level, 4);
                    Func_副武器火力全部升级();
                    text火力level.text = string.Format("(Lv{0})", GamePref.sInstance.Sub4火力Level);
                    text火力value.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetFuWuQi副武器火力(GamePref.sInstance.Sub4火力Level, 4));
                    text火力nextCoin.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub4火力Level, 4));
                    GamePool.Music_升级(this);
                    GameInit.Instance.player.Func_播放副武器升级特效();
                }
                else {
                    GamePool.Music_金币不足(this);
                    UIManager.Instance.noGold_Address.ShowTip();
                }
                break;
            case 5:
                if (subType == SubWeaponType.太阳_激光) break;
                if (GamePref.sInstance.Sub5火力Level >= GamePref.sInstance.FireLevel) {
                    UIManager.Instance.subFireOverFireTip.ShowTip();
                    break;
                }
                if (GamePref.sInstance.Sub5火力Level >= GameUpdateCenter.GetMaxFuWuQi副武器火力最大级别(5)) {
                    break;
                }
                if (coin >= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub5火力Level, 5)) {
                    coin -= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub5火力Level, 5);
                    Func_副武器火力全部升级();
                    text火力level.text = string.Format("(Lv{0})", GamePref.sInstance.Sub5火力Level);
                    text火力value.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetFuWuQi副武器火力(GamePref.sInstance.Sub5火力Level, 5));
                    text火力nextCoin.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub5火力Level, 5));
                    GamePool.Music_升级(this);
                    GameInit.Instance.player.Func_播放副武器升级特效();
                }
                else {
                    GamePool.Music_金币不足(this);
                    UIManager.Instance.noGold_Address.ShowTip();
                }
                break;
            case 6:
                if (subType == SubWeaponType.冥王星_追踪导弹) break;
                if (GamePref.sInstance.Sub6火力Level >= GamePref.sInstance.FireLevel) {
                    UIManager.Instance.subFireOverFireTip.ShowTip();
                    break;
                }
                if (GamePref.sInstance.Sub6火力Level >= GameUpdateCenter.GetMaxFuWuQi副武器火力最大级别(6)) {
                    break;
                }
                if (coin >= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub6火力Level, 6)) {
                    coin -= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub6火力Level, 6);
                    Func_副武器火力全部升级();
                    text火力level.text = string.Format("(Lv{0})", GamePref.sInstance.Sub6火力Level);
                    text火力value.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetFuWuQi副武器火力(GamePref.sInstance.Sub6火力Level, 6));
                    text火力nextCoin.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub6火力Level, 6));
                    GamePool.Music_升级(this);
                    GameInit.Instance.player.Func_播放副武器升级特效();
                }
                else {
                    GamePool.Music_金币不足(this);
                    UIManager.Instance.noGold_Address.ShowTip();
                }
                break;
            case 7:
                if (subType == SubWeaponType.金星_浮游炮) break;
                if (GamePref.sInstance.Sub7火力Level >= GamePref.sInstance.FireLevel) {
                    UIManager.Instance.subFireOverFireTip.ShowTip();
                    break;
                }
                if (GamePref.sInstance.Sub7火力Level >= GameUpdateCenter.GetMaxFuWuQi副武器火力最大级别(7)) {
                    break;
                }
                if (coin >= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub7火力Level, 7)) {
                    coin -= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub7火力Level, 7);
                    Func_副武器火力全部升级();
                    text火力level.text = string.Format("(Lv{0})", GamePref.sInstance.Sub7火力Level);
                    text火力value.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetFuWuQi副武器火力(GamePref.sInstance.Sub7火力Level, 7));
                    text火力nextCoin.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub7火力Level, 7));
                    GamePool.Music_升级(this);
                    GameInit.Instance.player.Func_播放副武器升级特效();
                }
                else {
                    GamePool.Music_金币不足(this);
                    UIManager.Instance.noGold_Address.ShowTip();
                }
                break;
            case 8:
                if (subType == SubWeaponType.天王星_电网) break;
                if (GamePref.sInstance.Sub8火力Level >= GamePref.sInstance.FireLevel) {
                    UIManager.Instance.subFireOverFireTip.ShowTip();
                    break;
                }
                if (GamePref.sInstance.Sub8火力Level >= GameUpdateCenter.GetMaxFuWuQi副武器火力最大级别(8)) {
                    break;
                }
                if (coin >= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub8火力Level, 8)) {
                    coin -= GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub8火力Level, 8);
                    Func_副武器火力全部升级();
                    text火力level.text = string.Format("(Lv{0})", GamePref.sInstance.Sub8火力Level);
                    text火力value.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetFuWuQi副武器火力(GamePref.sInstance.Sub8火力Level, 8));
                    text火力nextCoin.text = GameUpdateCenter.Func_单位转换(GameUpdateCenter.GetDFuWuQiUpdateCoins副武器升级火力费用(GamePref.sInstance.Sub8火力Level, 8));
                    GamePool.Music_升级(this);
                    GameInit.Instance.player.Func_播放副武器升级特效();
                }
                else {
                    GamePool.Music_金币不足(this);
                    UIManager.Instance.noGold_Address.ShowTip();
                }
                break;
            default:
                break;
        }
        // As in the 强度 handler, the max check, write-back and refresh run after any branch, and
        // the max check reads slot 1's level.
        Func_副武器火力max的处理();
        GamePref.sInstance.Coin = coin.ToString();
        Func_初始化按钮遮罩();
        // Recomputes the tips from the balance just written back to GamePref.
        Func_升级提示(null);
    }
    #endregion
}
