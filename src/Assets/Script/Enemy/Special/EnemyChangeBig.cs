/*
 * Makes an enemy swell on a timer. Every 5–10 seconds Update picks a target scale from the enemy's
 * size, then tweens sweelRoot's scale and the bubble sprite's alpha. It also chooses an outline
 * sprite from the enemy's HP relative to the manager's maximum enemy HP. OnSpawned kills running
 * tweens and resets scale and alpha so a pooled object starts clean.
 */
using UnityEngine;
using DG.Tweening;
using System;

public class EnemyChangeBig : MonoBehaviour
{



    Enemy enemy;
    public float scale;
    public float timer;
    public float rate;
    /// <summary>
    /// Kept so a new pulse or a respawn can kill the running tween first.
    /// </summary>
    public Tweener tw;

    public Transform sweelRoot;

    Tweener tw_fade;
    public SpriteRenderer outSideSprite;

    public SpriteRenderer paopaoSprite;
    void Awake()
    {
        enemy = GetComponent<Enemy>();
    }

    void Start()
    {

    }

    void Update()
    {

        // Timing stops while the shared speed factor is exactly 0.1.
        if (EnemyManger.Instance.speedFactor == 0.1f)
        {
            return;
        }
        timer += Time.deltaTime;
        if (timer >= rate)
        {



            // Larger size classes swell more, from 1.1× for Size1 up to 3× for Size5.
            switch (enemy.size)
            {
                case Enemy.EnemySize.Size1:
                    scale = 1.1f;
                    break;
                case Enemy.EnemySize.Size2:
                    scale = 1.3f;
                    break;
                case Enemy.EnemySize.Size3:
                    scale = 1.5f;
                    break;
                case Enemy.EnemySize.Size4:
                    scale = 2f;
                    break;
                case Enemy.EnemySize.Size5:
                    scale = 3f;
                    break;
                default:
                    break;
            }
            PlayAnimation();
            // The first pulse waits for the serialized rate; later gaps are random, 5–10 seconds.
            rate = UnityEngine.Random.Range(5f, 10f);
            timer = 0;
        }
    }




    void PlayAnimation()
    {
        // Killing the old tweens stops two scale or fade tweens from fighting over the same
        // target.
        if (tw != null)
        {
            tw.Kill();
        }
        if (tw_fade != null)
        {
            tw_fade.Kill();
        }


        // With Ease.Flash and an overshoot of 2, DOTween plays two flashes, which end back at the
        // start value.
        tw = sweelRoot.DOScale(scale, 2f).SetEase(Ease.Flash, 2f);


        // The completion callback sets alpha back to 0 so the bubble is hidden between pulses.
        tw_fade = paopaoSprite.DOFade(1f, 2f).SetEase(Ease.Flash, 2f).OnComplete(() => { paopaoSprite.color = new Color(1, 1, 1, 0); });
    }


    /// <summary>
    /// Splits m_maxEnemyHp into ninths, and higher HP picks a lower sprite index. Example: max 90
    /// and HP 25 fall below 30 (3/9), which gives index 6. HP at or above 8/9 of max gives 0.
    /// </summary>
    public void SetColorByCheckpointsMaxHp()
    {


        double maxHp = EnemyManger.Instance.m_maxEnemyHp;

        if (enemy.Hp < maxHp / 9)
        {
            SetInsideOutSideSprite(8);
        }
        else if (enemy.Hp < maxHp / 9 * 2)
        {
            SetInsideOutSideSprite(7);
        }
        else if (enemy.Hp < maxHp / 9 * 3)
        {
            SetInsideOutSideSprite(6);
        }
        else if (enemy.Hp < maxHp / 9 * 4)
        {
            SetInsideOutSideSprite(5);
        }
        else if (enemy.Hp < maxHp / 9 * 5)
        {
            SetInsideOutSideSprite(4);
        }
        else if (enemy.Hp < maxHp / 9 * 6)
        {
            SetInsideOutSideSprite(3);
        }
        else if (enemy.Hp < maxHp / 9 * 7)
        {
            SetInsideOutSideSprite(2);
        }
        else if (enemy.Hp < maxHp / 9 * 8)
        {
            SetInsideOutSideSprite(1);
        }
        else
        {
            SetInsideOutSideSprite(0);
        }
    }

    void SetInsideOutSideSprite(int index)
    {
        // The index ranges from 0 to 8, so the sprite array needs at least nine entries.
        outSideSprite.sprite = ResourceReference.Instance.m_膨胀病毒OutSpriteArr[index];
    }

    void OnSpawned()
    {
        if (tw != null)
        {
            tw.Kill();
        }
        if (tw_fade != null)
        {
            tw_fade.Kill();
        }
        // Resets the bubble alpha and the swell scale, which a killed tween may have left partway
        // through.
        paopaoSprite.color = new Color(1, 1, 1, 0);
        sweelRoot.localScale = Vector3.one;
    }
}
