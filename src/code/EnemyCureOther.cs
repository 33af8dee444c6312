/*
 * Every 3 seconds, the virus picks the nearest injured living virus, points a pooled cure line at
 * it, and heals it by a tenth of its max Hp, with a recovery effect at the target. Update keeps
 * the line's ends on both viruses each frame and releases the line once the target is hidden or
 * dead. HandleHp0 also releases it on death.
 */
using System;
using UnityEngine;

/*##治愈病毒：每隔几秒用治愈线给附近一个受伤的病毒回血*/
public class EnemyCureOther : MonoBehaviour
{
    private float rate = 3; //治愈间隔
    private double cureDivisor = 10; //每次回复对方最大血量的十分之一（除法免得 0.1f 的误差被 Ceiling 放大成多 1 点）
    private Enemy enemy;
    public SpriteRenderer outSideSprite;//外环
    public SpriteRenderer inSideSprite;//内环

    private float timer;
    private Enemy target; //正在治愈的病毒
    private CureLine cureLine;
    private Enemy.EnemyColor color; //治愈线颜色，跟自己的皮肤一致

    private void Awake()
    {
        enemy = GetComponent<Enemy>();
    }

    void Update()
    {
        if (cureLine != null)
        {
            // Hp below 1 counts as dead, so the line is returned and the target cleared.
            if (target.gameObject.activeInHierarchy && target.Hp >= 1)
            {
                Func_画线();
            }
            else
            {
                HandleHp0();
            }
        }

        // The redraw above still runs while speedFactor is 0.1f; only the heal timer stops.
        if (EnemyManger.Instance.speedFactor == 0.1f)
        {
            return;
        }
        timer += Time.deltaTime;
        if (timer > rate)
        {
            timer = 0;
            Func_治愈();
        }
    }

    private void Func_治愈()
    {
        target = Func_找到受伤的病毒();
        if (target == null)
        {
            HandleHp0();
            return;
        }
        if (cureLine == null)
        {
            // One line is kept across heals and only recoloured, so switching targets spawns no
            // extra line.
            cureLine = GamePool.SpawnCureLine(this).GetComponent<CureLine>();
        }
        cureLine.Func_设置颜色(color);
        Func_画线();

        // Example: constHP 25 and Hp 10 give 10 + 2.5 = 12.5, rounded up to 13. Hp 24 would reach
        // 27 and is capped at 25.
        target.Hp = Math.Min(target.constHP, Math.Ceiling(target.Hp + target.constHP / cureDivisor));
        GamePool.SpawnRecoveryEffect(this).transform.position = target.transform.position;
    }

    //场上离自己最近的受伤病毒
    private Enemy Func_找到受伤的病毒()
    {
        Enemy nearest = null;
        float minDistance = float.MaxValue;
        foreach (Enemy e in EnemyManger.Instance.list)
        {
            // Skips itself, hidden viruses, dead ones and those at full Hp. On equal distances the
            // earlier list entry wins, and the result is null when no virus qualifies.
            if (e == enemy || !e.gameObject.activeInHierarchy || e.Hp < 1 || e.Hp >= e.constHP)
            {
                continue;
            }
            float distance = Vector2.Distance(e.transform.position, transform.position);
            if (distance < minDistance)
            {
                minDistance = distance;
                nearest = e;
            }
        }
        return nearest;
    }

    private void Func_画线()
    {
        cureLine.line.SetPosition(0, transform.position);
        cureLine.line.SetPosition(1, target.transform.position);
    }

    //死亡回收时收回治愈线
    public void HandleHp0()
    {
        if (cureLine != null)
        {
            GamePool.Despawn(cureLine);
            cureLine = null;
        }
        target = null;
    }

    public void SetColorByCheckpointsMaxHp()
    {
        SetInsideOutSideSprite(EnemySkin.Func_皮肤序号(enemy));
    }

    private void SetInsideOutSideSprite(int index)
    {
        // The skin index also sets the cure line colour, so color keeps its default value until
        // this runs.
        color = (Enemy.EnemyColor)index;
        outSideSprite.sprite = ResourceReference.Instance.m_治愈病毒OutSpriteArr[index];
        inSideSprite.sprite = ResourceReference.Instance.m_治愈病毒InSpriteArr[index];
    }
}
