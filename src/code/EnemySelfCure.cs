/*
 * Every 3 seconds, unless speedFactor is exactly 0.1f, a damaged virus heals a tenth of its max
 * Hp, rounded up and capped, and shows a regen effect.
 */
using System;
using UnityEngine;

/*##再生病毒：每隔几秒回一点血，直到满血*/
public class EnemySelfCure : MonoBehaviour
{
    private float rate = 3; //再生间隔
    private double cureDivisor = 10; //每次回复最大血量的十分之一（除法免得 0.1f 的误差被 Ceiling 放大成多 1 点）
    private Enemy enemy;
    public SpriteRenderer outSideSprite;//外环

    private float timer;

    private void Awake()
    {
        enemy = GetComponent<Enemy>();
    }

    void Update()
    {
        if (EnemyManger.Instance.speedFactor == 0.1f)
        {
            return;
        }
        timer += Time.deltaTime;
        if (timer > rate)
        {
            // The timer restarts even at full Hp, so healing after a hit waits for the next
            // 3-second mark.
            timer = 0;
            if (enemy.Hp < enemy.constHP)
            {
                // Example: constHP 8 and Hp 3 give 3 + 0.8 = 3.8, rounded up to 4.
                enemy.Hp = Math.Min(enemy.constHP, Math.Ceiling(enemy.Hp + enemy.constHP / cureDivisor));
                GamePool.Spawn再生病毒特效(this).transform.position = transform.position;
            }
        }
    }

    public void SetColorByCheckpointsMaxHp()
    {
        SetInsideOutSideSprite(EnemySkin.Func_皮肤序号(enemy));
    }

    private void SetInsideOutSideSprite(int index)
    {
        outSideSprite.sprite = ResourceReference.Instance.m_再生病毒OutSpriteArr[index];
    }
}
