/*
 * Holds Inspector references to two sprites, two GameObjects and an image, and has no methods.
 */
using UnityEngine;
using UnityEngine.UI;

public class Button_SubWeapoon : MonoBehaviour
{
    public Sprite sp1;
    public Sprite sp2;
    public GameObject go1;
    public GameObject go2;
    public Image image;
}
