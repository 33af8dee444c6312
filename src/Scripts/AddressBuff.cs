/*
 * Keeps a vertical stack of uiBuff entries under this transform. AddUIBuff spawns one and puts it
 * in the next free slot, and RemoveUIBuff plays an entry's exit and tweens the rest up to close
 * the gap.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class AddressBuff : MonoBehaviour
{

    List<uiBuff> list;

    float uiBuffDistance = 150;
    float time = 0.25f;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void AddUIBuff(BuffType type)
    {
        if (list == null)
        {
            list = new List<uiBuff>();
        }
        GameObject obj = GamePool.SpawnUIbuff(this);
        uiBuff com = obj.GetComponent<uiBuff>();
        obj.transform.SetParent(this.transform);
        list.Add(com);
        com.Init();
        com.SetType(type);
        com.SetGameInitUIbuff();
        com.AnimationEnter();
        // The slot comes from the new count, so the third entry lands at local y = -300.
        com.transform.localPosition = Vector3.down * uiBuffDistance * (list.Count - 1);
    }
    public void RemoveUIBuff(uiBuff buff)
    {
        buff.AnimationExit();
        list.Remove(buff);
        Sort();
    }
    void Sort()
    {
        for (int i = 0; i < list.Count; i++)
        {
            // Only entries that are not already in their slot get a tween, which runs over time
            // seconds.
            if (list[i].transform.localPosition != Vector3.down * uiBuffDistance * i)
            {
                list[i].transform.DOLocalMove(Vector3.down * uiBuffDistance * i, time);
            }
        }
    }
}
