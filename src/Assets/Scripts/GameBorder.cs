/*
 * Exposes the scene's down and targetPoint transforms through Instance, set in Awake.
 */
using UnityEngine;

/*##游戏边界-飞机进场的起点与终点*/
public class GameBorder : MonoBehaviour
{
    public static GameBorder Instance;

    public Transform down;
    public Transform targetPoint;

    private void Awake()
    {
        Instance = this;
    }
}
