/*
 * Button handler that logs the press and returns to the "main" root scene without touching any
 * coin values.
 */
using DD;
using UnityEngine;

public class ResultSceneButtonManger : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
    }
    public void ClickGetCoins()
    {
        DDLog.Log("点击领取");
        DDLoadLevel.LoadRoot("main");
    }
}
