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
        System.Random random = new System.Random((int)type + (int)size + EnemyDateMgr.Instance.list.Count);
        var v = random.NextDouble() * 0.4f * hp + hp * 0.1f;
        v = System.Math.Ceiling(v);
        EnemyDateMgr.Instance.allEnemyHP -= v;
        if (child == null)
        {
            child = new List<EnemyDate>();
        }
        var v2 = new EnemyDate();
        v2.hp = v;
        v2.size = size + 1;
        child.Add(v2);
        v2.Division();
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
        var v = UnityEngine.Random.value;

        if (v < 0.2f)
        {
            this.size = Enemy.EnemySize.Size2;
        }
        else if (v < 0.4f)
        {
            this.size = Enemy.EnemySize.Size3;
        }
        else if (v < 0.6f)
        {
            this.size = Enemy.EnemySize.Size4;
        }
        else
        {
            this.size = Enemy.EnemySize.Size5;
        }
    }
}
