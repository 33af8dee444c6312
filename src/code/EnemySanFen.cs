using UnityEngine;

/*##三分病毒：按血量换皮肤*/
public class EnemySanFen : MonoBehaviour
{
    private Enemy enemy;
    public SpriteRenderer outSideSprite;//外环

    private void Awake()
    {
        enemy = GetComponent<Enemy>();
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
        outSideSprite.sprite = ResourceReference.Instance.m_三分病毒OutSpriteArr[index];
    }
}
