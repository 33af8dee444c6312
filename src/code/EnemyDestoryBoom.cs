/*
 * When a smallest (Size5) virus drops below 1 Hp, it stops the virus and plays the death animation
 * at its spot. It then shows the boom child for 0.2 seconds, and afterwards despawns itself and
 * removes itself from EnemyManger's list. The outer sprite follows EnemySkin's index.
 */
using UnityEngine;
using DD;

/*##爆炸病毒：最小的死掉时自己爆炸（Enemy 不替它做死亡动画和回收），炸到飞机算撞上*/
public class EnemyDestoryBoom : MonoBehaviour
{
    private float boomTime = 0.2f; //爆炸范围存在的时间
    private Enemy enemy;
    public SpriteRenderer outSideSprite;//外环
    public GameObject boom; //子物体 "boom"：tag_boom + CircleCollider2D，平时隐藏

    private void Awake()
    {
        enemy = GetComponent<Enemy>();
    }

    void Update()
    {
        // While the boom child is active, this check prevents a second trigger during those 0.2
        // seconds.
        if (enemy.size == Enemy.EnemySize.Size5 && enemy.Hp < 1.0 && !boom.activeSelf)
        {
            Func_爆炸();
        }
    }

    //照 Enemy 的死亡流程走（掉金币和计数 Enemy 已经做了），多一个爆炸范围
    private void Func_爆炸()
    {
        enemy.ControlMove(false);
        Transform anim = GamePool.DaltelioSpawn病毒死亡动画(this);
        anim.position = transform.position;
        anim.GetComponent<EnemyDeathAnimation>().Func_播放死亡动画(enemy.radius);
        GamePool.DaltelioSpawnEnemyBoomMusic(this);

        boom.SetActive(true);
        this.DelayCall(boomTime, () =>
        {
            boom.SetActive(false);
            GamePool.Despawn(this);
            EnemyManger.Instance.list.Remove(enemy);
        });
    }

    void OnSpawned()
    {
        // Hiding the boom child here matters because Update only triggers while it is inactive.
        boom.SetActive(false);
    }

    public void SetColorByCheckpointsMaxHp()
    {
        SetInsideOutSideSprite(EnemySkin.Func_皮肤序号(enemy));
    }

    private void SetInsideOutSideSprite(int index)
    {
        outSideSprite.sprite = ResourceReference.Instance.m_爆炸病毒OutSpriteArr[index];
    }
}
