/*
 * A virus that touches this one is captured: its own movement stops, and LateUpdate holds it at
 * the offset it had on contact. Captured viruses leave the lists once they are hidden or point to
 * another sucker. Func_回收调用 releases the rest, restoring their scale and movement. The skin
 * sprites follow EnemySkin's index.
 */
using System.Collections.Generic;
using UnityEngine;

/*##吸附病毒：碰到的病毒被吸住，跟着它走；回收时放开*/
public class EnemySucker : MonoBehaviour
{
    private Enemy enemy;
    public SpriteRenderer outSideSprite;//外环
    public SpriteRenderer inSideSprite;//内环

    private List<Enemy> suckedList = new List<Enemy>(); //吸住的病毒
    private List<Vector3> offsetList = new List<Vector3>(); //吸住时相对自己的位置

    private void Awake()
    {
        enemy = GetComponent<Enemy>();
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.CompareTag("tag_enemy"))
        {
            Enemy e = col.gameObject.GetComponent<Enemy>();
            // Already captured viruses and other sucker viruses are skipped, so each virus has at
            // most one sucker and suckers never hold each other.
            if (e != null && !e.isSucked && e.type != EnemyType.Type_Sucker吸附病毒)
            {
                e.isSucked = true;
                e.suckerEnemy = enemy;
                e.ControlMove(false);
                suckedList.Add(e);
                // suckedList and offsetList stay index-aligned, so every add and every removal
                // touches both lists.
                offsetList.Add(e.transform.position - transform.position);
            }
        }
    }

    void LateUpdate()
    {
        // Walking backwards keeps the indices of entries not yet visited valid after RemoveAt.
        // Each held virus keeps its own z.
        for (int i = suckedList.Count - 1; i >= 0; i--)
        {
            Enemy e = suckedList[i];
            //死掉回收了的不再管
            if (!e.gameObject.activeInHierarchy || e.suckerEnemy != enemy)
            {
                suckedList.RemoveAt(i);
                offsetList.RemoveAt(i);
                continue;
            }
            Vector3 pos = transform.position + offsetList[i];
            e.transform.position = new Vector3(pos.x, pos.y, e.transform.position.z);
        }
    }

    //回收时放开吸住的病毒
    public void Func_回收调用()
    {
        foreach (Enemy e in suckedList)
        {
            // Only viruses that still point to this sucker are released; any virus reassigned
            // since is left alone.
            if (e.suckerEnemy == enemy)
            {
                e.suckerEnemy = null;
                e.isSucked = false;
                e.Func_还原缩放();
                e.ControlMove(true);
            }
        }
        suckedList.Clear();
        offsetList.Clear();
    }

    public void SetColorByCheckpointsMaxHp()
    {
        SetInsideOutSideSprite(EnemySkin.Func_皮肤序号(enemy));
    }

    private void SetInsideOutSideSprite(int index)
    {
        outSideSprite.sprite = ResourceReference.Instance.m_吸附病毒OutSpriteArr[index];
        inSideSprite.sprite = ResourceReference.Instance.m_吸附病毒InSpriteArr[index];
    }
}
