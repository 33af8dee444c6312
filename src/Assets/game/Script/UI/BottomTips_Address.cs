/*
 * Shows one random tip at a time in a Text field, picking the Chinese or English list and the
 * matching font from the language setting. It animates the root child's scale in and out over half
 * a second.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;


public class BottomTips_Address : MonoBehaviour
{
    Transform root;
    public Text text;
    float factor = 0.1f;
    float time = 0.5f;

    /// <summary>
    /// The tips are paired with the English array by index, so both arrays must keep the same order
    /// and length.
    /// </summary>
    string[] cnStrArr = new string[]{
        "温馨提示：异形体型越小，移动速度越快",
        "温馨提示：升级星球可以快速提升战斗力消灭异形",
        "温馨提示：异形的颜色代表消灭它的难度",
        "温馨提示：金币不够？升级呀",
        "温馨提示：优先消灭具有治疗能力的异形",
        "温馨提示：拾取蓝色道具可帮助通关",
        "温馨提示：小心！拾取红色道具会增加通关难度",
        "温馨提示：不要被异形碰到地球",
        "温馨提示：天气转冷时，注意保暖",
        "温馨提示：生命在于运动、饮食、休息",
        "温馨提示：异形从底部消失会从顶部再出现",
        "温馨提示：熬夜会导致免疫力降低，损害皮肤和视力",
        "温馨提示：记得室内通风，呼吸新鲜的空气",
        "温馨提示：打爆异形有几率产生道具",
        "温馨提示：停止攻击后，异形移动会变慢",
        "温馨提示：通关后可解锁更多星球",
        "温馨提示：同一只异形会自上而下运动",
        "温馨提示：异形的血液是酸性的",
        "温馨提示：能清楚的看到异形身体里面的细胞",
        "温馨提示：异形的外壳非常坚硬",

    };
    string[] enStrArr = new string[]{
        "Tip：The smaller for profile, the faster for movement.",
        "Tip：Upgrading can make your powerful.",
        "Tip：Color represents the difficulty of defeating it.",
        "Tip：Not enough money? Upgrade income!",
        "Tip：Priority to clearing the doctor alien.",
        "Tip：Pick up blue items for help.",
        "Tip：Be careful to the red prop.",
        "Tip：Do not let the alien touch the earth.",
        "Tip：Keep warm when the weather turns cold.",
        "Tip：Life lies in exercise, diet, rest.",
        "Tip：The alien disappeared will reappears from the top.",
        "Tip：Sleeping late is very harmful",
        "Tip：Remember to ventilate indoors and breathe fresh air.",
        "Tip：Defeating alien can gain the props randomly.",
        "Tip：Alien will slow down after stopping the attack.",
        "Tip：More levels, you can unlock more planet.",
        "Tip：The same alien will move from top to bottom.",
        "Tip：Alien blood is acidic.",
        "Tip：You can clearly see the cells inside the alien body.",
        "Tip：The alien’s shell is very hard."

    };
    void Awake()
    {
        root = transform.Find("root");
    }

    public void PlayEnterAnimation()
    {
        // The text is chosen before the scale animation, so the tip is already set when the panel
        // starts growing.
        InitRandomText();
        root.localScale = Vector3.zero;
        root.DOScale(1, time);
    }

    public void PlayExitAnimation()
    {
        root.localScale = Vector3.one;

        root.DOScale(0, time);
    }

    public void InitRandomText()
    {
        // The integer Random.Range excludes its upper bound, and the index drawn from the Chinese
        // array's length is reused for the English one. With 20 entries in each, indices 0 to 19
        // are valid for both.
        int index = Random.Range(0, cnStrArr.Length);
        if (GamePref.Cn)
        {
            text.text = cnStrArr[index];
            text.font = ResourceReference.Instance.cnFont;
        }
        else
        {
            text.text = enStrArr[index];
            text.font = ResourceReference.Instance.enFont;
        }
        
    }
}
