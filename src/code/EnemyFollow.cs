/*
 * In the Game state, the virus bends its direction toward the player each physics step. Speed,
 * movement and bouncing stay with Enemy. The outer and inner sprites follow EnemySkin's index.
 */
using UnityEngine;

/*##追踪病毒：关卡中逐渐转向玩家飞机，碰到边界仍由 Enemy 反弹；按血量换皮肤*/
public class EnemyFollow : MonoBehaviour
{
    private float turnRate = 1.5f; //每秒转向玩家的程度
    private Enemy enemy;
    public SpriteRenderer outSideSprite;//外环
    public SpriteRenderer inSideSprite;//内环

    private void Awake()
    {
        enemy = GetComponent<Enemy>();
    }

    void FixedUpdate()
    {
        if (GameInit.Instance.curState != GameStates.Game || EnemyManger.Instance.speedFactor == 0.1f)
        {
            return;
        }
        Vector2 toPlayer = ((Vector2)(GameInit.Instance.player.transform.position - transform.position)).normalized;
        // Adds a unit vector toward the player, scaled by 1.5 times the fixed step, then
        // normalises the result. With a 0.02-second step that adds 0.03 per step, so the turn is
        // gradual.
        enemy.curDir = (enemy.curDir + toPlayer * turnRate * Time.fixedDeltaTime).normalized;
    }

    public void SetColorByCheckpointsMaxHp()
    {
        SetInsideOutSideSprite(EnemySkin.Func_皮肤序号(enemy));
    }

    private void SetInsideOutSideSprite(int index)
    {
        outSideSprite.sprite = ResourceReference.Instance.m_追踪病毒OutSpriteArr[index];
        inSideSprite.sprite = ResourceReference.Instance.m_追踪病毒InSpriteArr[index];
    }
}
