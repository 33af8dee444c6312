/*
 * Steers enemies apart when they touch and picks sprites by health. On a trigger contact with
 * another tag_enemy object that has an Enemy, one side reverses its curDir and the other takes the
 * normalized sum of its own reversed direction and the first side's new one. Against another
 * collision-type enemy, only the side with more Hp, or the larger instance ID on a tie, makes the
 * change. Against any other type, the weaker side takes the blended direction.
 */
using UnityEngine;
using DD;

public class EnemyCollision : MonoBehaviour
{
    private Enemy self;
    public SpriteRenderer outSideSprite;//外环
    public SpriteRenderer inSideSprite;//内环

    public Transform eye1;
    public Transform eye2;
    public Transform eye3;
    public Transform eye4;
    void Awake()
    {
        self = GetComponent<Enemy>();
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        // Awake found no Enemy on this object, so there is no Hp or direction to compare.
        if (self == null)
        {
            return;
        }

        if (col.CompareTag("tag_enemy"))
        {
            Enemy e = col.gameObject.GetComponent<Enemy>();
            if (e != null)
            {
                DDLog.Log(e.name);

                if (e.type == EnemyType.Type_Collision碰撞病毒)
                {
                    // The strict tie rule means that, if both enemies handle the same contact,
                    // only one of them changes directions.
                    if (self.Hp > e.Hp || (self.Hp == e.Hp && self.GetInstanceID() > e.GetInstanceID()))
                    {
                        self.curDir = -self.curDir;

                        Vector2 dir = (-(e.curDir) + self.curDir).normalized;
                        // A zero sum leaves e unchanged: with self.curDir (1,0) and e.curDir
                        // (-1,0), self turns to (-1,0) and -(-1,0)+(-1,0) is zero.
                        if (dir != Vector2.zero)
                        {
                            e.curDir = dir;
                        }
                    }
                }
                else
                {
                    // Equal Hp falls to the else branch, where this enemy reverses.
                    if (self.Hp < e.Hp)
                    {
                        Vector2 dir = (-self.curDir + e.curDir).normalized;
                        if (dir != Vector2.zero)
                        {
                            self.curDir = dir;
                        }

                        e.curDir = -e.curDir;

                    }
                    else
                    {
                        self.curDir = -self.curDir;

                        Vector2 dir = (-(e.curDir) + self.curDir).normalized;
                        if (dir != Vector2.zero)
                        {
                            e.curDir = dir;
                        }

                    }
                }


            }



        }

    }



    public void SetColorByCheckpointsMaxHp()
    {
        double maxHp = EnemyManger.Instance.m_maxEnemyHp;

        // Same ninth-of-maxHp bands as the defense enemy; index 0 means Hp is at least eight
        // ninths of maxHp.
        if (self.Hp < maxHp / 9d)
        {
            SetInsideOutSideSprite(8);
        }
        else if (self.Hp < maxHp / 9d * 2)
        {
            SetInsideOutSideSprite(7);
        }
        else if (self.Hp < maxHp / 9d * 3)
        {
            SetInsideOutSideSprite(6);
        }
        else if (self.Hp < maxHp / 9d * 4)
        {
            SetInsideOutSideSprite(5);
        }
        else if (self.Hp < maxHp / 9d * 5)
        {
            SetInsideOutSideSprite(4);
        }
        else if (self.Hp < maxHp / 9d * 6)
        {
            SetInsideOutSideSprite(3);
        }
        else if (self.Hp < maxHp / 9d * 7)
        {
            SetInsideOutSideSprite(2);
        }
        else if (self.Hp < maxHp / 9d * 8)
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
        outSideSprite.sprite = ResourceReference.Instance.m_碰撞病毒OutSpriteArr[index];
        inSideSprite.sprite = ResourceReference.Instance.m_碰撞病毒InSpriteArr[index];
    }
}
