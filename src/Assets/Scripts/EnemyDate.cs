/*
 * Builds a split tree of enemy data. Division adds the node to EnemyDateMgr.Instance.list and,
 * unless the node is Size5, creates three children for Type_三分病毒 or two otherwise; each child gets
 * the next size value and splits again recursively. The list therefore ends up in depth-first
 * order, with parents before their children, and each child's hp is taken off
 * EnemyDateMgr.Instance.allEnemyHP.
 */
using System;
using System.Collections.Generic;
public class EnemyDate
{
    public double hp;
    public Enemy.EnemySize size;
    public EnemyType type;
    public List<EnemyDate> child;

    /// <summary>
    /// 拆分出一个子敌人
    /// </summary>
    private void DivisionOneChild()
    {
        if (size == Enemy.EnemySize.Size5)
        {
            return;
        }
        // The seed combines type, size and the list's current count. Within one build each call
        // gets a new seed as the list grows, and the same build sequence gives the same results.
        System.Random random = new System.Random((int)type + (int)size + EnemyDateMgr.Instance.list.Count);
        // Child hp lies from 10% up to 50% of the parent's hp, rounded up: hp 100 with a draw of
        // 0.5 gives 0.5 × 0.4 × 100 + 10 = 30. The parent's own hp is not reduced.
        var childHp = random.NextDouble() * 0.4f * hp + hp * 0.1f;
        childHp = System.Math.Ceiling(childHp);
        EnemyDateMgr.Instance.allEnemyHP -= childHp;
        if (child == null)
        {
            child = new List<EnemyDate>();
        }
        var childDate = new EnemyDate();
        childDate.hp = childHp;
        childDate.size = size + 1;
        child.Add(childDate);
        childDate.Division();
    }

    /// <summary>
    /// 主函数
    /// </summary>
    public void Division()
    {
        EnemyDateMgr.Instance.list.Add(this);
        if (size == Enemy.EnemySize.Size5)
        {
            return;
        }
        if (type == EnemyType.Type_三分病毒)
        {
            DivisionOneChild();
            DivisionOneChild();
            DivisionOneChild();
        }
        else
        {
            DivisionOneChild();
            DivisionOneChild();
        }
    }

    /// <summary>
    /// 设置大小随机小中大
    /// </summary>
    public void SetRandomSize_非巨型()
    {
        // 20% each for Size2, Size3 and Size4, and 40% for Size5, which Division does not split.
        var roll = UnityEngine.Random.value;

        if (roll < 0.2f)
        {
            this.size = Enemy.EnemySize.Size2;
        }
        else if (roll < 0.4f)
        {
            this.size = Enemy.EnemySize.Size3;
        }
        else if (roll < 0.6f)
        {
            this.size = Enemy.EnemySize.Size4;
        }
        else
        {
            this.size = Enemy.EnemySize.Size5;
        }
    }
}
