/*
 * Holds Inspector references to two sprites, a tip object, a panel and an image, and has no
 * methods.
 */
using UnityEngine;
using UnityEngine.UI;
public class Button_GoinPanel : MonoBehaviour
{
    public Sprite sp1;
    public Sprite sp2;
    public GameObject tip;
    public GameObject panel;
    public Image image;
}
