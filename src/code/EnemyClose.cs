/*
 * Runs a repeating defense cycle for an enemy and picks its sprites by health. Update counts up to
 * rate seconds, sets enemy.close and fades the defense ring in, then after enterRate more seconds
 * clears the flag and fades the ring out. Each fade kills the previous tween first, so only one
 * tween drives the ring at a time. SetColorByCheckpointsMaxHp maps Hp against the manager's
 * maximum to one of nine sprite pairs.
 */
using UnityEngine;
using DG.Tweening;
using DD;

public class EnemyClose : MonoBehaviour
{
    private float rate = 3; //防御间隔
    private float enterRate = 6; //防御生效持续时间
    private Enemy enemy;
    public SpriteRenderer outSideSprite;//外环
    public SpriteRenderer defenseSprite;//防御圈，看似自带呼吸效果

    private float timer; //控制主动防御间隔
    private bool enter; //开启主动防御间
    private float enterTimer; //开启主动防御的计数器
    private Tweener tw; //外部渐入动画

    private void Awake()
    {
        enemy = GetComponent<Enemy>();
    }

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (!enter)
        {
            timer += Time.deltaTime;
            if (timer > rate)
            {
                enter = true;
                enemy.close = true;
                timer = 0;

                Defense(); //进入防御
            }


        }

        // Not an else: on the frame defense starts, this block also runs and begins counting
        // enterTimer.
        if (enter)
        {
            enterTimer += Time.deltaTime;
            if (enterTimer > enterRate)
            {
                enter = false;
                enemy.close = false;
                enterTimer = 0;

                CloseDefense(); //退出防御
            }

        }
    }

    private void Defense()
    {
        if (tw != null)
        {
            // Kill(false) leaves the sprite where the old fade stopped, so the alpha is reset
            // before the new fade starts.
            tw.Kill(false);
        }

        //圈圈关闭
        defenseSprite.color = new Color(1f, 1f, 1f, 0f);

        tw = defenseSprite.DOFade(1f, 0.5f);

        DDLog.Log("进行防御动画");
    }
    private void CloseDefense()
    {
        if (tw != null)
        {
            tw.Kill(false);
        }

        defenseSprite.color = new Color(1f, 1f, 1f, 1f);

        tw = defenseSprite.DOFade(0f, 0.5f);

        DDLog.Log("进行关闭防御动画");
    }
    public void SetColorByCheckpointsMaxHp()
    {
        double maxHp = EnemyManger.Instance.m_maxEnemyHp;

        // Lower health picks a higher index: with maxHp 900, Hp 50 is under 100 and gets index 8,
        // while Hp 850 is at least 800 and gets index 0; a value exactly on a boundary goes to the
        // next band up.
        if (enemy.Hp < maxHp / 9d)
        {
            SetInsideOutSideSprite(8);
        }
        else if (enemy.Hp < maxHp / 9d * 2)
        {
            SetInsideOutSideSprite(7);
        }
        else if (enemy.Hp < maxHp / 9d * 3)
        {
            SetInsideOutSideSprite(6);
        }
        else if (enemy.Hp < maxHp / 9d * 4)
        {
            SetInsideOutSideSprite(5);
        }
        else if (enemy.Hp < maxHp / 9d * 5)
        {
            SetInsideOutSideSprite(4);
        }
        else if (enemy.Hp < maxHp / 9d * 6)
        {
            SetInsideOutSideSprite(3);
        }
        else if (enemy.Hp < maxHp / 9d * 7)
        {
            SetInsideOutSideSprite(2);
        }
        else if (enemy.Hp < maxHp / 9d * 8)
        {
            SetInsideOutSideSprite(1);
        }
        else
        {
            SetInsideOutSideSprite(0); //直接改变图片
        }
    }

    private void SetInsideOutSideSprite(int index)
    {
        // Both arrays must hold indexes 0 to 8.
        outSideSprite.sprite = ResourceReference.Instance.m_防御病毒OutSpriteArr[index];
        defenseSprite.sprite = ResourceReference.Instance.m_防御病毒defenseSpriteArr[index];

    }
}
