/*
 * Sets two label texts once at start: English when GamePref.Cn is false, Chinese otherwise.
 */
using UnityEngine;
using UnityEngine.UI;
using DD;

public class Panel2_SubWeapon : MonoBehaviour
{
    public Text text_强度;
    public Text text_火力;
	// Use this for initialization
	void Start () {
        if (!GamePref.Cn)
        {
            text_强度.text = "Strength";
            text_火力.text = "Firepower";
        }
        else
        {
            text_强度.text = "强度";
            text_火力.text = "火力";
        }
    }
}
