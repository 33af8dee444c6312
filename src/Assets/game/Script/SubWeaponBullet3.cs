/*
 * Drives a vertical beam bullet that reaches from a spawn point up to the y value
 * GameInit.Instance.up, then shrinks its width to zero over a short tween and returns itself to
 * the pool. Finger up and finger down events change that tween's time scale, so the beam fades ten
 * times slower while the finger is lifted. An enemy touching the beam takes a share of its base HP
 * during the full-level trial, or otherwise the upgrade firepower for slot 3.
 */
using UnityEngine;
using DG.Tweening;

public class SubWeaponBullet3 : MonoBehaviour
{
    Tween tw;
    public double damage = 1;
    // Start is called before the first frame update
    void Start()
    {
        DD.DDEvent.AddListener(this, GameEventType.FingerUp_手指抬起, Func_手指抬起回调);
        DD.DDEvent.AddListener(this, GameEventType.FingerDown_手指按下, Func_手指按下回调);
    }

    void Func_手指抬起回调(object obj)
    {
        if (tw != null)
        {
            tw.timeScale = 0.1f;
        }
    }
    void Func_手指按下回调(object obj)
    {
        if (tw != null)
        {
            tw.timeScale = 1f;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    float Func_计算强度()
    {
        int level = GamePref.sInstance.Sub3强度Level;
        // Width grows by 5% per strength level above 1. Level 1 gives 1.0, and level 5 gives 1 + 4
        // * 0.05 = 1.2.
        float qiangdu = 1 + (level - 1) * 0.05f;
        if (GameInit.Instance._副武器满级试用 && GameInit.Instance._满级解锁副武器类型 == SubWeaponType.太阳_激光)
        {
            level = GameUpdateCenter.GetMaxFuWuQi副武器强度最大级别 (3);
            qiangdu = 1 + (level - 1) * 0.05f;
        }
        return qiangdu;
    }
    public void SetScale(Transform point)
    {
        var playerY = GameInit.Instance.player.transform.position.y;
        var height = GameInit.Instance.up - playerY;
        var width = Func_计算强度();
        transform.localScale = new Vector3(width, height, 1);
        transform.position = point.position + Vector3.up * height * 0.5f;
        // tw is kept so the finger callbacks can retime it. Before SetScale runs it is null, and
        // those callbacks then do nothing.
        tw = transform.DOScaleX(0, 0.3f).SetDelay(0.1f).OnComplete(() => { GamePool.Despawn(this); });
    }

    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("tag_enemy"))
        {
            DD.DDLog.Log("子弹3");
            var enemy = other.GetComponent<Enemy>();
            if (enemy.close)
            {
                return;
            }
            if(enemy._不会受伤)
            {
                return;
            }
            if (GameInit.Instance._副武器满级试用&&GameInit.Instance._满级解锁副武器类型 == SubWeaponType.太阳_激光)
            {
                enemy.Hurted(enemy.constHP * GamePref.maxLvlFactor);
            }
            else
            {
                damage = GameUpdateCenter.GetFuWuQi副武器火力(GamePref.sInstance.Sub3火力Level, 3);
                enemy.Hurted(damage);
            }
        }
    }
}
