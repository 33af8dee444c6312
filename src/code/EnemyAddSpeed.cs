/*
 * Multiplies the Enemy's speed by 1.5 whenever that speed changes, and picks the outer ring sprite
 * from EnemySkin's index.
 */
using UnityEngine;

/*##快速病毒：比同体积的病毒跑得快；按血量换皮肤*/
public class EnemyAddSpeed : MonoBehaviour
{
    private float addSpeedFactor = 1.5f; //加速倍数
    private Enemy enemy;
    public SpriteRenderer outSideSprite;//外环

    private float addedSpeed; //加速后的速度

    private void Awake()
    {
        enemy = GetComponent<Enemy>();
    }

    //SetRadius 按体积重设了速度（生成、分裂、出池再用时），就再乘上加速倍数
    void FixedUpdate()
    {
        // A speed equal to the last boosted value counts as already boosted. Example: Enemy resets
        // the speed to 2, which becomes 3; next step 3 equals addedSpeed, so it stays 3.
        if (enemy.speed != addedSpeed)
        {
            addedSpeed = enemy.speed * addSpeedFactor;
            enemy.speed = addedSpeed;
        }
    }

    public void SetColorByCheckpointsMaxHp()
    {
        SetInsideOutSideSprite(EnemySkin.Func_皮肤序号(enemy));
    }

    private void SetInsideOutSideSprite(int index)
    {
        outSideSprite.sprite = ResourceReference.Instance.m_快速病毒OutSpriteArr[index];
    }
}
