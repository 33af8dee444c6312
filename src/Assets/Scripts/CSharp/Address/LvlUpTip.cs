/*
 * Empty component whose Start and Update do nothing.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class LvlUpTip : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
