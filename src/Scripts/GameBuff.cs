/*
 * Moves a pooled pickup in a straight line and bounces it off the left, right and top bounds of
 * GameInit.Instance. It starts blinking after blinkDelay seconds and is despawned after lifeTime
 * seconds, or once it drops below the bottom bound. Init must run on every spawn, because it
 * resets the colour, picks a new direction and schedules both timed calls. Both despawn paths also
 * remove the pickup from gameBuffList.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using DD;

public class GameBuff : MonoBehaviour
{

    Rigidbody2D rigi2d;
    Animator ator;

    float timer;

    private float radius = 0.5f;

    float speed = 1;

    public SpriteRenderer sp1;
    public SpriteRenderer sp2;

    float lifeTime = 30;
    float blinkDelay = 20;

    float time = 0.2f;

    Tweener tw1;
    Tweener tw2;

    public Vector2 curDir;

    private void Awake()
    {
        rigi2d = GetComponent<Rigidbody2D>();
        ator = GetComponent<Animator>();
    }
    // Use this for initialization
    void Start()
    {

    }
    public void Init()
    {
        if (tw1 != null)
        {
            tw1.Kill();
        }
        sp1.color = new Color(1, 1, 1, 1);
        // x is random in [-1, 1] and y is fixed at 1, so the pickup always starts moving upward;
        // (1, 1) normalizes to about (0.71, 0.71).
        curDir = new Vector2(Random.Range(-1f, 1f), 1).normalized;
        // The keys include the object name, so pickups with different names use different keys.
        this.DelayKill(("gamebuff5f" + gameObject.name));
        this.DelayKill(("gamebuff8f" + gameObject.name));
        this.DelayCall(("gamebuff5f" + this.gameObject.name), blinkDelay, () =>
        {
            Func_闪烁动画();
        });
        this.DelayCall(("gamebuff8f" + this.gameObject.name), lifeTime, () =>
        {
            if (tw1 != null)
            {
                tw1.Kill();
            }
            if (tw2 != null)
            {
                tw2.Kill();
            }
            if (this.gameObject.activeSelf)
            {
                Func_从list移除();
                GamePool.Despawn(this);
                sp1.color = new Color(1, 1, 1, 1);
            }
        });
    }

    private void FixedUpdate()
    {
        // Below down minus radius, the pickup is despawned and no movement is applied in this
        // step.
        if (this.rigi2d.position.y < GameInit.Instance.down - radius)
        {
            if (this.gameObject.activeSelf)
            {
                GamePool.Despawn(this);
                Func_从list移除();
            }
            return;
        }
        else
        {
            BaseReflectCurDir();
            rigi2d.MovePosition(rigi2d.transform.position + new Vector3(curDir.x, curDir.y) * Time.fixedDeltaTime * speed);
        }
    }
    void Func_闪烁动画()
    {
        if (tw1 != null)
        {
            tw1.Kill();
        }
        sp1.color = new Color(1, 1, 1, 1);
        tw1 = sp1.DOFade(0.2f, time).SetLoops(-1, LoopType.Yoyo);
    }

    /// <summary>
    /// Each wall flips one component only while the pickup moves toward that wall, so a pickup
    /// still inside the margin after a bounce is not flipped back. At the top, (0.6, 0.8) becomes
    /// (0.6, -0.8); at the left, (-0.6, 0.8) becomes (0.6, 0.8).
    /// </summary>
    void BaseReflectCurDir()
    {
        if (this.rigi2d.position.x < GameInit.Instance.left + radius && this.curDir.x < 0)
        {
            this.curDir += new Vector2(-2 * this.curDir.x, 0);
        }
        else if (this.rigi2d.position.x > GameInit.Instance.right - radius && this.curDir.x > 0)
        {
            this.curDir += new Vector2(-2 * this.curDir.x, 0);
        }
        else if (this.rigi2d.position.y > GameInit.Instance.up - radius && this.curDir.y > 0)
        {
            this.curDir = new Vector2(2 * this.curDir.x, 0) - this.curDir;
        }
    }

    public void Func_从list移除()
    {
        if (GameInit.Instance.gameBuffList.Contains(this))
        {
            GameInit.Instance.gameBuffList.Remove(this);
        }
    }
}
