using UnityEngine;
using UnityEngine.UI;
using DD;
using DG.Tweening;

public class PlayerShotPointCoin : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // 480 degrees per second around the local up axis is one full turn every 0.75 s.
        transform.Rotate(Vector3.up, 480 * Time.deltaTime);
    }
}
