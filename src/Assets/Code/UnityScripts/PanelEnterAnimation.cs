/*
 * Fades every active child Text and Image, this object included, from transparent to full alpha
 * over one second. Tweens from any earlier call are killed first, so repeated calls restart the
 * fade cleanly.
 */
using UnityEngine;
using DD;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;

public class PanelEnterAnimation : MonoBehaviour
{
    List<Tweener> list = new List<Tweener>();
    void Start()
    {

    }
    /// <summary>
    /// The duration for every fade; it is never changed in this class.
    /// </summary>
    float time = 1;
    /// <summary>
    /// 展示动画
    /// </summary>
    public void Func_淡入动画()
    {
        if (list.Count > 0)
        {
            for (int i = 0; i < list.Count; i++)
            {
                list[i].Kill();
            }
            list.Clear();
        }

        Text[] texts = transform.GetComponentsInChildren<Text>();
        Image[] images = transform.GetComponentsInChildren<Image>();
        for (int i = 0; i < texts.Length; i++)
        {
            Color color = texts[i].color;
            texts[i].color = new Color(color.r, color.g, color.b, 0);
        }
        for (int i = 0; i < images.Length; i++)
        {
            Color color = images[i].color;
            images[i].color = new Color(color.r, color.g, color.b, 0);
        }
        for (int i = 0; i < texts.Length; i++)
        {
            // Each tween is tagged with "面板淡入", so DOTween's id-based calls can reach the whole
            // set.
            Tweener t = texts[i].DOFade(1, time).SetId("面板淡入");
            list.Add(t);
        }
        for (int i = 0; i < images.Length; i++)
        {
            Tweener t = images[i].DOFade(1, time).SetId("面板淡入");
            list.Add(t);
        }

    }
}
