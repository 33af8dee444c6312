/*
 * Sets up one sub-weapon button when it starts. If GamePref.locked is set and CheckpointLevel is
 * below unLockLvl, the button gets a gray line and a locked circle sprite resized to native size;
 * otherwise it gets a blue line and the normal sprite for its type. Outside Cn it swaps the
 * ShowInfo child image to _满级试用max. It shows flag only when the stored sub-weapon index equals
 * this button's type.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonItem : MonoBehaviour
{
    /// <summary>
    /// Selects which sprite SetLockedSprite and SetNormalSprite assign, and is compared as an int
    /// with GamePref.sInstance.Sub副武器index to decide whether flag shows.
    /// </summary>
    public SubWeaponType type;
    public GameObject ad;
    public GameObject showInfo;
    /// <summary>
    /// The unlock test is strict: CheckpointLevel 4 with unLockLvl 5 stays gray, while
    /// CheckpointLevel 5 turns blue.
    /// </summary>
    public int unLockLvl;
    public Image line;
    public Image cir;
    public Image showInfoImage;
    public GameObject flag;

    private void Start()
    {
        if (GamePref.locked)
        {
            if (GamePref.sInstance.CheckpointLevel < unLockLvl)
            {
                line.sprite = ResourceReference.Instance.NormalSp_gray;
                SetLockedSprite();
                // Only the locked path resizes cir to its sprite's native size.
                cir.SetNativeSize();
            }
            else
            {
                line.sprite = ResourceReference.Instance.NormalSp_blue;
                SetNormalSprite();
            }
        }
        else
        {
                line.sprite = ResourceReference.Instance.NormalSp_blue;
                SetNormalSprite();
        }

        if (!GamePref.Cn)
        {
            // Replaces any Inspector value with the Image on the child named ShowInfo under
            // showInfo.
            showInfoImage = showInfo.transform.Find("ShowInfo").GetComponent<Image>();
            showInfoImage.sprite = ResourceReference.Instance._满级试用max;
            showInfoImage.SetNativeSize();
            
        }
        // Hidden first, so only a button whose type matches the stored index ends up with its flag
        // visible.
        flag.SetActive(false);
        if (GamePref.sInstance.Sub副武器index == (int)type)
        {
            flag.SetActive(true);
        }

    }

    /// <summary>
    /// Shows ad and showInfo together; Func_隐藏 hides the same pair.
    /// </summary>
    public void Func_显示()
    {
        ad.SetActive(true);
        showInfo.SetActive(true);
    }

    public void Func_隐藏()
    {
        ad.SetActive(false);
        showInfo.SetActive(false);
    }

    #region 未解锁的武器

    private void SetLockedSprite()
    {
        // Empty and any type without a case leave cir.sprite unchanged.
        switch (type)
        {
            case SubWeaponType.Empty:
                break;

            case SubWeaponType.土星_电锯:
                cir.sprite = ResourceReference.Instance.gray_土星;
                break;

            case SubWeaponType.海王星_反弹球:
                cir.sprite = ResourceReference.Instance.gray_海王星;
                break;

            case SubWeaponType.水星_水球:
                cir.sprite = ResourceReference.Instance.gray_水星;
                break;

            case SubWeaponType.火星_火焰弹:
                cir.sprite = ResourceReference.Instance.gray_火星;
                break;

            case SubWeaponType.太阳_激光:
                cir.sprite = ResourceReference.Instance.gray_太阳;
                break;

            case SubWeaponType.冥王星_追踪导弹:
                cir.sprite = ResourceReference.Instance.gray_冥王星;
                break;

            case SubWeaponType.金星_浮游炮:
                cir.sprite = ResourceReference.Instance.gray_金星;
                break;

            case SubWeaponType.天王星_电网:
                cir.sprite = ResourceReference.Instance.gray_天王星;
                break;

            default:
                break;
        }
    }

    #endregion 未解锁的武器

    #region 已解锁的武器

    private void SetNormalSprite()
    {
        switch (type)
        {
            case SubWeaponType.Empty:
                break;

            case SubWeaponType.土星_电锯:
                cir.sprite = ResourceReference.Instance.normal_土星;
                break;

            case SubWeaponType.海王星_反弹球:
                cir.sprite = ResourceReference.Instance.normal_海王星;
                break;

            case SubWeaponType.水星_水球:
                cir.sprite = ResourceReference.Instance.normal_水星;
                break;

            case SubWeaponType.火星_火焰弹:
                cir.sprite = ResourceReference.Instance.normal_火星;
                break;

            case SubWeaponType.太阳_激光:
                cir.sprite = ResourceReference.Instance.normal_太阳;
                break;

            case SubWeaponType.冥王星_追踪导弹:
                cir.sprite = ResourceReference.Instance.normal_冥王星;
                break;

            case SubWeaponType.金星_浮游炮:
                cir.sprite = ResourceReference.Instance.normal_金星;
                break;

            case SubWeaponType.天王星_电网:
                cir.sprite = ResourceReference.Instance.normal_天王星;
                break;

            default:
                break;
        }
    }

    #endregion 已解锁的武器
}
