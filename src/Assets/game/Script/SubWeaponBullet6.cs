/*
 * Moves a straight-line projectile, turns it to face its direction of travel, and damages the
 * enemy it hits before returning to the pool. The damage is a share of the enemy's base HP during
 * the full-level trial, or otherwise the upgrade firepower for slot 6. Lifting the finger slows
 * its movement to a tenth.
 */
using UnityEngine;
public class SubWeaponBullet6 : MonoBehaviour
{
    private Rigidbody2D rigi2d;
    public Vector2 dir;
    public bool move;
    public int damage;

    public float speed = 20;
    float fingerFactor = 1f;
    private void Awake()
    {
        rigi2d = GetComponent<Rigidbody2D>();
    }

    private void Start()
    {
        DD.DDEvent.AddListener(this, GameEventType.FingerUp_手指抬起, Func_手指抬起回调);
        DD.DDEvent.AddListener(this, GameEventType.FingerDown_手指按下, Func_手指按下回调);
    }
    void Func_手指抬起回调(object obj)
    {
        fingerFactor = 0.1f;
    }
    void Func_手指按下回调(object obj)
    {
        fingerFactor = 1f;
    }
    // Update is called once per frame
    void Update()
    {

    }

    private void FixedUpdate()
    {
        if(move)
        {
            rigi2d.MovePosition(rigi2d.position + (dir * speed * Time.fixedDeltaTime * fingerFactor));
        }
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (!this.gameObject.activeSelf)
        {
            return;
        }
        if (col.CompareTag("tag_enemy"))
        {
            var enemy = col.gameObject.GetComponent<Enemy>();
            if(enemy.close)
            {
                return;
            }
            if (enemy._不会受伤)
            {
                return;
            }
            double hurt = 0;
            if (GameInit.Instance._副武器满级试用 && GameInit.Instance._满级解锁副武器类型 == SubWeaponType.金星_浮游炮)
            {
                hurt = enemy.constHP * GamePref.maxLvlFactor;
            }
            else
            {
                hurt = GameUpdateCenter.GetFuWuQi副武器火力(GamePref.sInstance.Sub6火力Level, 6);
            }
            enemy.Hurted(hurt);
            GamePool.Despawn(this);
        }
    }

    public void SetDir(Vector2 _dir, Vector3 pos)
    {
        dir = _dir;
        move = true;
        transform.position = pos;
        // Vector2.Angle is unsigned, from 0 to 180, so the sign comes from the axis. Leftward
        // directions turn counter-clockwise about forward and rightward ones clockwise about back.
        // For dir (1,1) the angle is 45, giving a 45-degree clockwise turn.
        if (dir.x < 0)
        {

            float angle = Vector2.Angle(dir, Vector2.up);
            transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
        }
        else
        {
            float angle = Vector2.Angle(dir, Vector2.up);
            transform.rotation = Quaternion.AngleAxis(angle, Vector3.back);
        }
    }
}
