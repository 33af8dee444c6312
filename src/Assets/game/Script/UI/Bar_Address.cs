/*
 * Shows and hides a UI bar by scaling its root child over half a second, and on request moves it
 * into the result panel toward a stored position. The coin model's local position is reset to zero
 * on exit and pushed back on the move.
 */
using DD.UI;
using DG.Tweening;
using UnityEngine;

public class Bar_Address : MonoBehaviour
{
    ShowBar showBar;
    Transform root;
    public GameObject coinModel;
    float factor = 0.1f;
    float time = 0.5f;
    void Awake()
    {
        root = transform.Find("root");
        showBar = this.GetComponent<ShowBar>();
    }

    public void PlayEnterAnimation()
    {
        gameObject.SetActive(true);
        root.localScale = Vector3.zero;
        root.DOScale(1, time);
        showBar.init();
    }

    public void PlayExitAnimation()
    {
        root.localScale = Vector3.one;

        root.DOScale(0, time);
        coinModel.transform.localPosition = Vector3.zero;
    }

    public void Func_移动到下方()
    {
        Vector2 pos =UIManager.Instance.addressResultShowBar.position;
        this.transform.SetParent(UIManager.Instance.ResultPanel);
        root.DOMove(pos, time);
        root.DOScale(0.8f, time);
        coinModel.transform.localPosition = new Vector3(0,-5,-800);
    }
}
