/*
 * Keeps a pooled slow-down line running from the virus to its end point. Once the line's tail is
 * parented to the player, the player's speed drops to 0.5. HandleHp0 returns the line and restores
 * speed 1, but only if this virus had slowed the player.
 */
using UnityEngine;

/*##减速病毒：用减速线拉住飞机，拉住时飞机移动变慢*/
public class EnemySlowDown : MonoBehaviour
{
    private float slowSpeed = 0.5f; //被拉住时飞机的移动速度（PlayerControl.Speed，平时为1）
    private Enemy enemy;
    public SpriteRenderer outSideSprite;//外环

    private SlowDownLine slowDownLine;
    private bool slow; //是否拉住了飞机

    private void Awake()
    {
        enemy = GetComponent<Enemy>();
    }

    void Update()
    {
        // The line is spawned on the first Update and kept until HandleHp0.
        if (slowDownLine == null)
        {
            slowDownLine = GamePool.SpawnSlowDownLine(this).GetComponent<SlowDownLine>();
        }
        slowDownLine.line.SetPosition(0, transform.position);
        slowDownLine.SetEndPos();

        //线尾挂到飞机上就是拉住了
        if (slowDownLine.tail.transform.parent == GameInit.Instance.player.transform)
        {
            slow = true;
            // The slow speed is set again every frame while the tail stays attached.
            GameInit.Instance.player.playerControl.Speed = slowSpeed;
        }
    }

    //死亡回收时放开飞机
    public void HandleHp0()
    {
        if (slowDownLine != null)
        {
            GamePool.Despawn(slowDownLine);
            slowDownLine = null;
        }
        if (slow)
        {
            slow = false;
            GameInit.Instance.player.playerControl.Speed = 1;
        }
    }

    public void SetColorByCheckpointsMaxHp()
    {
        SetInsideOutSideSprite(EnemySkin.Func_皮肤序号(enemy));
    }

    private void SetInsideOutSideSprite(int index)
    {
        outSideSprite.sprite = ResourceReference.Instance.m_减速病毒OutSpriteArr[index];
    }
}
