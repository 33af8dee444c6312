/*
 * Keeps a mask's hole over target's position and size each LateUpdate, after the Update calls have
 * moved it; Func_开启遮罩 sets target and shows the mask.
 */
using UnityEngine;
using UnityEngine.UI;

/*##引导遮罩：遮住屏幕，只露出target*/
public class Guide : MonoBehaviour
{
    public Image target;
    public RectTransform hole;//遮罩上露出target的洞

    private void LateUpdate()
    {
        if (target == null)
        {
            return;
        }
        hole.position = target.transform.position;
        hole.sizeDelta = target.rectTransform.sizeDelta;
    }

    public void Func_开启遮罩(Image _target)
    {
        target = _target;
        gameObject.SetActive(true);
    }
}
