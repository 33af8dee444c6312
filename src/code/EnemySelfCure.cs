using System;
using UnityEngine;

/*##再生病毒：每隔几秒回一点血，直到满血*/
public class EnemySelfCure : MonoBehaviour
{
    private float rate = 3; //再生间隔
    private float cureFactor = 0.1f; //每次回复最大血量的比例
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
            timer = 0;
            if (enemy.Hp < enemy.constHP)
            {
                enemy.Hp = Math.Min(enemy.constHP, Math.Ceiling(enemy.Hp + enemy.constHP * cureFactor));
                GamePool.Spawn再生病毒特效(this).transform.position = transform.position;
            }
        }
    }

    public void SetColorByCheckpointsMaxHp()
    {
        double n = EnemyManger.Instance.m_maxEnemyHp;

        if (enemy.Hp < n / 9d)
        {
            SetInsideOutSideSprite(8);
        }
        else if (enemy.Hp < n / 9d * 2)
        {
            SetInsideOutSideSprite(7);
        }
        else if (enemy.Hp < n / 9d * 3)
        {
            SetInsideOutSideSprite(6);
        }
        else if (enemy.Hp < n / 9d * 4)
        {
            SetInsideOutSideSprite(5);
        }
        else if (enemy.Hp < n / 9d * 5)
        {
            SetInsideOutSideSprite(4);
        }
        else if (enemy.Hp < n / 9d * 6)
        {
            SetInsideOutSideSprite(3);
        }
        else if (enemy.Hp < n / 9d * 7)
        {
            SetInsideOutSideSprite(2);
        }
        else if (enemy.Hp < n / 9d * 8)
        {
            SetInsideOutSideSprite(1);
        }
        else
        {
            SetInsideOutSideSprite(0);
        }
    }

    private void SetInsideOutSideSprite(int index)
    {
        outSideSprite.sprite = ResourceReference.Instance.m_再生病毒OutSpriteArr[index];
    }
}
