/*
 * Starts the inherited tip image fully transparent and, when GamePref.Cn is false, sets its sprite
 * to ResourceReference's _火力等级提示.
 */
using UnityEngine;

/*##提示：副武器火力不能超过主武器火力，与金币不足提示一样显示*/
public class subFireOverFireTipAddress : NoGold_Address
{
    void Start()
    {
        image.color = new Color(1, 1, 1, 0);
        if (!GamePref.Cn)
        {
            image.sprite = ResourceReference.Instance._火力等级提示;
        }
    }
}
