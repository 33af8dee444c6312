/*
 * Moves a bouncing ball that reflects off the play area edges, reverses on hitting an enemy and
 * damages it, and returns itself to the pool when its lifetime runs out. SetDir starts it, and
 * Update advances both the lifetime timer and the position. Both are scaled by fingerFactor, which
 * the finger up and finger down events switch between 0.1 and 1.
 */
using UnityEngine;

public class Cell_LightBall : MonoBehaviour
{
    private double damage;
    private Vector2 curDir = Vector2.zero;
    private float radius = 0.25f;
    private float speed = 10;

    private bool move;
    private float rate = 6;
    private float timer;

    private float fingerFactor = 1f;

    void Start()
    {
        DD.DDEvent.AddListener(this,GameEventType.FingerUp_手指抬起,Func_手指抬起回调);
        DD.DDEvent.AddListener(this,GameEventType.FingerDown_手指按下,Func_手指按下回调);
    }

    private void Func_手指抬起回调(object obj)
    {
        fingerFactor = 0.1f;
    }

    private void Func_手指按下回调(object obj)
    {
        fingerFactor = 1;
    }

    /// <summary>
    /// Lifetime in seconds grows by 0.1 per level from 5 at level 1, so level 11 gives 6 s; the
    /// full-level trial uses the maximum level instead.
    /// </summary>
    private float Func_计算强度()
    {
        int lvl = GamePref.sInstance.Sub5强度Level;
        var time = 5 + (lvl - 1) * 0.1f;
        if (GameInit.Instance._副武器满级试用 &&
            GameInit.Instance._满级解锁副武器类型 == SubWeaponType.海王星_反弹球)
        {
            lvl = GameUpdateCenter.GetMaxFuWuQi副武器强度最大级别(5); //强度默认满级
            time = 5 + (lvl - 1) * 0.1f;
        }

        return time;
    }

    private void Update()
    {
        if(move)
        {
            // Because the timer is scaled too, a lifted finger slows the ball to a tenth of its
            // speed and stretches its remaining lifetime tenfold.
            timer += Time.deltaTime*fingerFactor;
            rate = Func_计算强度();
            if (timer >= rate)
            {
                timer = 0;
                move = false;
                GamePool.Despawn(this);
            }
            Vector3 offSet = curDir * Time.deltaTime * speed;
            transform.position += offSet*fingerFactor;
            BaseReflectCurDir();
        }

        
    }
    
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.CompareTag("tag_enemy"))
        {
            // The reversal comes before the checks, so closed or unhurtable enemies still bounce
            // the ball.
            curDir = -curDir;
             var e = other.GetComponent<Enemy>();
            if (e.close)
                return;
            if(e._不会受伤)
                return;
            if (GameInit.Instance._副武器满级试用 &&
                GameInit.Instance._满级解锁副武器类型 == SubWeaponType.海王星_反弹球)
            {
                e.Hurted(e.constHP*GamePref.maxLvlFactor);
            }
            else
            {
                damage = GameUpdateCenter.GetFuWuQi副武器火力(GamePref.sInstance.Sub5火力Level,5);
                e.Hurted(damage);
            }
            GamePool.Music_副武器2(this);
        }
    }

    public void SetDir(float rand)
    {
        // Not normalised: the speed along the path is 10 times the length of (rand, 1).
        curDir = new Vector2(rand, 1);
        move = true;
    }
    
    private void BaseReflectCurDir()
    {
        //到边界时反射
        if (transform.position.x < GameInit.Instance.left + radius && curDir.x < 0)
        {
            // Adding -2x flips only the x component, so (x, y) becomes (-x, y). The check on
            // curDir.x stops a ball that is still past the edge from flipping back on the next
            // frame.
            curDir = curDir + new Vector2(-2 * curDir.x, 0);
        }
        else if (transform.position.x > GameInit.Instance.right - radius && curDir.x > 0)
        {
            curDir = curDir + new Vector2(-2 * curDir.x, 0);
        }
        else if (transform.position.y > GameInit.Instance.up - radius && curDir.y > 0) //边界
        {
            // Gives (x, -y), flipping only the vertical component.
            curDir = new Vector2(2 * curDir.x, 0) - curDir;
        }
        else if (transform.position.y < GameInit.Instance.down + radius && curDir.y < 0)
        {
            curDir = new Vector2(2 * curDir.x, 0) - curDir;
        }
    }
}
