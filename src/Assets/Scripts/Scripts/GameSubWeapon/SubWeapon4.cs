/*
 * Launches one SubWeaponBullet4 per volley, alternating between the player's sub4left and
 * sub4right points. FixedUpdate counts physics steps and multiplies the count by factor, which is
 * 0.1 after FingerUp and 1 after FingerDown. It fires when that product reaches an interval taken
 * from the Sub4 strength level, or from the maximum level during a full-level trial of this weapon
 * type.
 */
using UnityEngine;
using DD;

public class SubWeapon4 : MonoBehaviour {
    GamePlayer player;
    public bool awake;
    int frameCounter = 0;
    float value = 0;
    int index = 0;
    int rate = 60;
    float factor = 1f;

    void Awake () {
        player = this.GetComponent<GamePlayer> ();
    }

    void Start () {
		DD.DDEvent.AddListener (this, GameEventType.FingerUp_手指抬起, Func_手指抬起回调);
		DD.DDEvent.AddListener (this, GameEventType.FingerDown_手指按下, Func_手指按下回调);
    }

	void Func_手指抬起回调 (object obj)
	{
        factor = 0.1f;
	}

	void Func_手指按下回调 (object obj)
	{
        factor = 1f;
	}

    int Func_计算强度(){
        int lvl = GamePref.sInstance.Sub4强度Level;
        // Level 1 gives 120 steps and level 21 gives 100. With factor 0.1 the raw counter must
        // reach ten times that.
        int interval = 120 - (lvl-1);

        if (GameInit.Instance._副武器满级试用 && GameInit.Instance._满级解锁副武器类型 == SubWeaponType.冥王星_追踪导弹) {
            lvl = GameUpdateCenter.GetMaxFuWuQi副武器强度最大级别 (4);
            interval = 120 - (lvl-1);
        }

        return interval;
    }

    void FixedUpdate () {
        if (GameInit.Instance.curState == GameStates.Pause) {
            return;
        }

        if (awake) {
            frameCounter++;
            // value is rebuilt from the raw counter each step, so a return to factor 1 after a
            // long FingerUp count can fire on the very next step.
            value = frameCounter * factor;
            rate = Func_计算强度 ();
            if (value >= rate) {
                Shoot ();
                frameCounter = 0;
            }
        }
    }

    void Shoot(){
        GameObject bullet = GamePool.SpawnSubWeaponBullet4 (this);
        // Even index uses the left point and odd the right, so the first shot comes from the left.
        if (index % 2 == 0) {
            bullet.transform.position = player.sub4left.position;
        } else {
            bullet.transform.position = player.sub4right.position;
        }
        index++;
    }
		
}
