/*
 * Start, Update and Check all have empty bodies, so the component does nothing at run time.
 */
using UnityEngine;
public class Button_ShootSpeedPanel : MonoBehaviour
{
    private void Start()
    {
    }
    private void Update()
    {
    }
    private void Check()
    {
    }
}
