/*
 * Steers a homing missile toward an enemy found by tag, turning at most a fixed angle each frame
 * and moving along its local up axis. Lifting the finger scales both the turn and the forward step
 * to a tenth. When it hits an enemy that can be hurt, it deals trial or upgrade damage, plays a
 * sound, returns to the pool and spawns an explosion at its own position.
 */
using UnityEngine;

public class SubWeaponBullet4 : MonoBehaviour
{
    private const float MAX_ROTATION = 90f; //假设旋转速度为90度每秒
    /// <summary>
    /// This per-frame turn limit is shared by all instances and recomputed in each Start. It is 90
    /// degrees divided by the target frame rate, with 60 used when the rate is -1, so it is 1.5
    /// degrees per frame at 60.
    /// </summary>
    private static float MAX_ROTATION_FRAME;
    public GameObject target;
    float speed = 5f;
    float fingerFactor = 1f;
    public double damage = 1;
    // Start is called before the first frame update
    void Start()
    {
        MAX_ROTATION_FRAME = MAX_ROTATION /( Application.targetFrameRate == -1 ? 60 : Application.targetFrameRate);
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
        GetTarGet();
        if (target)
        {
            float fX = target.transform.position.x - this.transform.position.x;
            float fY = target.transform.position.y - this.transform.position.y;

            float targetRotation = Mathf.Atan2(fY, fX) * 180 / Mathf.PI;//目标方位
            // Atan2 measures from the +x axis, but the missile travels along local up, which sits
            // 90 degrees further counter-clockwise. A target straight above (90) therefore needs a
            // z rotation of 0.
            targetRotation -= MAX_ROTATION;
            targetRotation = MakeSureRightRotation(targetRotation);

            float currentRotation = MakeSureRightRotation(this.transform.eulerAngles.z);
            float rotation = targetRotation - currentRotation;
            // Wraps the difference so the missile turns the short way. With target 20 and current
            // 350 the difference is -330, which wraps to +30.
            if (rotation > 180.0f)
            { //180-200=-20
                rotation -= 360.0f;
            }
            else if (rotation < -180.0f)
            {
                rotation += 360.0f;
            }
            rotation = Mathf.Max(-MAX_ROTATION_FRAME, Mathf.Min(MAX_ROTATION_FRAME, rotation));
            this.transform.eulerAngles = new Vector3(0, 0, this.transform.eulerAngles.z + rotation * fingerFactor);
            this.transform.Translate(new Vector3(0, speed * Time.deltaTime * fingerFactor, 0));
        }
        else
        {
            this.transform.Translate(new Vector3(0, speed * Time.deltaTime * fingerFactor, 0));
        }
    }

    public void OnTriggerEnter2D(Collider2D col)
    {
        if (!this.gameObject.activeSelf)
        {
            return;
        }
        if (col.gameObject.CompareTag("tag_enemy"))
        {

            var enemy = col.GetComponent<Enemy>();
            if(enemy.close)
            {
                return;
            }
            if (enemy._不会受伤)
            {
                return;
            }
            if (GameInit.Instance._副武器满级试用 && GameInit.Instance._满级解锁副武器类型 == SubWeaponType.冥王星_追踪导弹)
            {
                enemy.Hurted(enemy.constHP * GamePref.maxLvlFactor);
            }
            else
            {
                damage = GameUpdateCenter.GetFuWuQi副武器火力(GamePref.sInstance.Sub4火力Level, 4);
                enemy.Hurted(damage);
            }
            GamePool.Music_副武器6(this);
            GamePool.Despawn(this);
            var boom = GamePool.SpawnMinghuangXingBoom(this);
            boom.transform.rotation = Quaternion.Euler(new Vector3(-90, 0, 0));
            boom.transform.position = transform.position;
            boom.transform.localScale = Vector3.one * 0.5f;
        }
    }

    /// <summary>
    /// Maps angles in [-360, 360) into [0, 360), so -45 becomes 315. Inputs below -360 stay
    /// negative.
    /// </summary>
    float MakeSureRightRotation(float rotation)
    {
        rotation += 360.0f;
        rotation %= 360;
        return rotation;
    }
    void GetTarGet()
    {
        // A target is kept until it is destroyed or deactivated. After that, the first tagged
        // object returned by the scene search is taken, which is not necessarily the nearest.
        if(target ==null || !target.activeSelf)
        {
            target = null;
            var enemies = GameObject.FindGameObjectsWithTag("tag_enemy");
            if (enemies.Length > 0)
            {
                target = enemies[0];
            }
        }
    }
}
