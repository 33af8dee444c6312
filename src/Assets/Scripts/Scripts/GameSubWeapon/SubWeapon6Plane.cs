/*
 * Runs one drone through a repeating cycle. After isOk is set it waits one scaled second,
 * detaches, and eases toward an offset from the player. It waits another second, then once per
 * second aims at the first object tagged tag_enemy and fires. After bulletCountRate shot attempts
 * it heads back toward its start offset and reattaches to player.scale once within 0.1 units, and
 * the cycle restarts. Timers and easing run at a tenth of speed after a FingerUp event. While
 * GameInit.Instance.isPass holds, Goback is forced on.
 */
using UnityEngine;

public class SubWeapon6Plane : MonoBehaviour
{
    Vector3 start;
    Vector3 end;
    float timer = 0f;
    bool follow = false;
    bool Goback = false;
    public bool isOk = false;
    bool shoot = false;
    public Transform target;
    public int bulletCount = 0;
    Vector3 relativePos;

    float factor = 1f;

    float rateShoot = 1f;
    int bulletCountRate = 10;

    void Awake ()
    {

        SetStartEndPos ();

        DD.DDEvent.AddListener (this, GameEventType.FingerUp_手指抬起, Func_手指抬起回调);
        DD.DDEvent.AddListener (this, GameEventType.FingerDown_手指按下, Func_手指按下回调);
    }

    void Start ()
    {

    }

    void Func_手指抬起回调 (object obj)
    {
        factor = 0.1f;
    }

    void Func_手指按下回调 (object obj)
    {
        factor = 1f;
    }

    void SetStartEndPos ()
    {
        if (gameObject.name == "SubWeapon6Plane1") {
            start = new Vector3 (-1.3f, 0f, 0f);
            end = new Vector3 (-1.5f, -0.25f, 0f);
        } else if (gameObject.name == "SubWeapon6Plane2") {
            start = new Vector3 (1.3f, 0f, 0f);
            end = new Vector3 (1.5f, -0.25f, 0f);
        } else if (gameObject.name == "SubWeapon6Plane3") {
            start = new Vector3 (-1.3f, 0f, 0f);
            end = new Vector3 (-2.5f, -0.5f, 0f);
        } else if (gameObject.name == "SubWeapon6Plane4") {
            start = new Vector3 (1.3f, 0f, 0f);
            end = new Vector3 (2.5f, -0.5f, 0f);
        }
        // The first outing follows the player at the end offset; Shoot later switches it to start
        // for the return.
        relativePos = end;

        // bulletCountRate is computed once, here in Awake, so later level changes do not reach an
        // existing drone.
        bulletCountRate = Func_计算强度 ();
    }

    int Func_计算强度 ()
    {
        int lvl = GamePref.sInstance.Sub6强度Level;
        // The cast truncates: level 1 and 2 both give 10 shots and level 3 gives 11.
        int shotCount = (int)(10f + (lvl - 1) * 0.5f);
        if (GameInit.Instance._副武器满级试用 && GameInit.Instance._满级解锁副武器类型 == SubWeaponType.金星_浮游炮) {
            lvl = GameUpdateCenter.GetMaxFuWuQi副武器强度最大级别 (6);
            shotCount = (int)(10f + (lvl - 1) * 0.5f);
        }
        return shotCount;
    }


    void Update ()
    {
        if (!isOk)
            return;
        
        
        if (GameInit.Instance.isPass && !Goback) {
            Goback = true;
        }

        if (Goback) {
            // Arrival is tested against the player position plus relativePos, which Shoot has set
            // to start. The follow branch below keeps easing the drone toward that same point.
            Vector3 p = GameInit.Instance.player.transform.position + relativePos;
            float dis = Vector2.Distance (p, this.transform.position);
            if (dis < 0.1f) {
                this.transform.SetParent (GameInit.Instance.player.scale);
                // Reattached at local start, with follow cleared, the drone runs the one-second
                // wait again before the next outing.
                this.transform.localPosition = start;
                timer = 0f;
                Goback = false;
                follow = false;
                relativePos = end;
                this.transform.rotation = Quaternion.identity;
            } 
        }


        if (!follow) {
            timer = timer + Time.deltaTime * factor;
            if (timer >= 1f) {
                follow = true;
                this.transform.SetParent (null);
                timer = 0;

            }
        }
        
        if (follow) {
            Vector3 followPos = GameInit.Instance.player.transform.position + relativePos;
            // Lerp with 0.1 × factor closes 10% of the remaining gap each frame, or 1% after
            // FingerUp, so the easing speed depends on frame rate.
            this.transform.position = Vector3.Lerp (this.transform.position, followPos, 0.1f * factor);

            // The pre-shoot wait and the shot interval share timer, which is zeroed when shoot
            // switches on.
            if (!shoot) timer = timer + Time.deltaTime * factor;
            if (timer >= 1f && !shoot) {
                shoot = true;
                timer = 0f;
            }
            if (shoot) {

                timer = timer + Time.deltaTime * factor;
                if (timer >= rateShoot) {
                    GetTarget ();
                    if (target != null) {
                         
                        Shoot ();

                    }
                    timer = 0f;
                }
            }
        }
    }

    void Shoot ()
    {
        Vector2 dir = target.position - this.transform.position;
        dir = dir.normalized;
        // A bullet spawns only when the target lies above the drone. Every call, whether or not it
        // spawns one, still counts toward bulletCountRate.
        if (dir.y > 0) {
            GameObject bullet = GamePool.SpawnSubWeaponBullet6 (this);
            bullet.GetComponent<SubWeaponBullet6> ().SetDir (dir, this.transform.position);
            GamePool.Music_副武器7 (this);
        }
        bulletCount++;
        if (bulletCount >= bulletCountRate) {
            Goback = true;
            shoot = false;
            relativePos = start;
            bulletCount = 0;
        }
    }

    void GetTarget ()
    {
        GameObject[] enemies = GameObject.FindGameObjectsWithTag ("tag_enemy");
        if (enemies.Length > 0) {
            // With no tagged enemies the previous target is left in place.
            target = enemies [0].transform;

            Vector3 dir = (this.transform.position - target.position).normalized;
            // The rotation turns the drone's local up axis toward the target. For example, a
            // target directly above gives 0° and one directly to the right gives 270°.
            float angle = 180 - Mathf.Atan2 (dir.x, dir.y) * Mathf.Rad2Deg;
            this.transform.eulerAngles = new Vector3 (0, 0, angle);
        }
    }

    /// <summary>
    /// Setting follow skips the detach wait, so the drone starts easing toward pos on the next
    /// Update while still parented.
    /// </summary>
    public void Init (Vector3 pos)
    {
        relativePos = pos;
        follow = true;
    }
}
