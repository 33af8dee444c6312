/*
 * Has no fields or methods, so attaching it adds no behaviour to a GameObject.
 */
using UnityEngine;

public class ClickPanel : MonoBehaviour
{
}
