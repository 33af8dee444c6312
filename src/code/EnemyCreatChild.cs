/*
 * Every 3 seconds of play, the virus splits a fifth of its Hp, rounded down, into a new smallest
 * plain virus at its own position and starts it moving. The sprites for both rings come from
 * EnemySkin's index.
 */
using System;
using UnityEngine;

/*##发射病毒：关卡中每隔几秒从自己的血量里分出一个最小的病毒发射出去；按血量换皮肤*/
public class EnemyCreatChild : MonoBehaviour
{
    private float rate = 3; //发射间隔
    private double launchDivisor = 5; //每次分出自己血量的五分之一
    private Enemy enemy;
    public SpriteRenderer outSideSprite;//外环
    public SpriteRenderer inSideSprite;//内环

    private float timer;

    private void Awake()
    {
        enemy = GetComponent<Enemy>();
    }

    void Update()
    {
        // Outside the Game state, or while speedFactor is exactly 0.1f, the timer stops, so a
        // launch is only postponed.
        if (GameInit.Instance.curState != GameStates.Game || EnemyManger.Instance.speedFactor == 0.1f)
        {
            return;
        }
        timer += Time.deltaTime;
        if (timer > rate)
        {
            timer = 0;
            Func_发射();
        }
    }

    //分出的血量不算伤害，本关总血量和分批不变；血太少就不发射
    private void Func_发射()
    {
        // Example: Hp 23 gives 4 and leaves the parent with 19. Hp 4 gives 0, and nothing
        // launches.
        double hp = Math.Floor(enemy.Hp / launchDivisor);
        if (hp < 1)
        {
            return;
        }
        enemy.Hp -= hp;

        Enemy small = EnemyManger.Instance.Func_生成一个enemgy(EnemyType.Type_Empty普通病毒);
        // The child shares the parent's seq. Its z comes from its own depth, and it is made active
        // only after it has been placed.
        small.seq = enemy.seq;
        small.size = Enemy.EnemySize.Size5;
        small.SetRadius();
        small.SetHP(hp);
        small.Division();
        small.SetPosition(new Vector3(transform.position.x, transform.position.y, small.depth));
        small.gameObject.SetActive(true);
        small.SetChildCurDirAndSpeed();
        small.PlayAnimation();
        small.ControlMove(true);
    }

    public void SetColorByCheckpointsMaxHp()
    {
        SetInsideOutSideSprite(EnemySkin.Func_皮肤序号(enemy));
    }

    private void SetInsideOutSideSprite(int index)
    {
        outSideSprite.sprite = ResourceReference.Instance.m_发射病毒OutSpriteArr[index];
        inSideSprite.sprite = ResourceReference.Instance.m_发射病毒InSpriteArr[index];
    }
}
