/*
 * Fires a pair of SubWeaponBullet2 shots on a step counter run in FixedUpdate: one from the
 * player's leftPoint heading left and one from rightPoint heading right. The interval, in physics
 * steps, comes from the Sub2 strength level, or from the maximum level during a full-level trial
 * of this weapon type. It is multiplied by ten while FingerUp was the last finger event received.
 * Nothing fires until other code sets awake, and pause freezes the counter.
 */
using UnityEngine;
using DD;

public class SubWeapon2 : MonoBehaviour {
    GamePlayer player;
    public bool awake;
    private  bool fingerUp = false;
    private int frameCounter = 0;
    private int rate = 60;

    void Awake () {
        player = this.GetComponent<GamePlayer>();
	}

	void Start () {
		DD.DDEvent.AddListener (this, GameEventType.FingerUp_手指抬起, Func_手指抬起回调);
		DD.DDEvent.AddListener (this, GameEventType.FingerDown_手指按下, Func_手指按下回调);
	}

	void Func_手指抬起回调 (object obj)
	{
        fingerUp = true;
	}

	void Func_手指按下回调 (object obj)
	{
        fingerUp = false;
	}

    int Func_计算强度(){
        int lvl = GamePref.sInstance.Sub2强度Level;
        // Each level removes one step, so level 1 gives 60 steps and level 11 gives 50.
        int interval = 60 - (lvl - 1) * 1;
        if (GameInit.Instance._副武器满级试用 && GameInit.Instance._满级解锁副武器类型 == SubWeaponType.火星_火焰弹) {
            lvl = GameUpdateCenter.GetMaxFuWuQi副武器强度最大级别 (2);
            interval = 60 - (lvl - 1) * 1;
        }

        if (fingerUp) {
            // After FingerUp a level 1 interval becomes 600 steps. The counter is compared against
            // the fresh value every step, so the change applies to the count already under way.
            interval *= 10;
        }
        return interval;
    }

    void FixedUpdate () {
        if (GameInit.Instance.curState == GameStates.Pause) {
            return;
        }

        if (awake) {
            frameCounter++;
            rate = Func_计算强度 ();
            if (frameCounter >= rate) {
                Shoot ();
                frameCounter = 0;
            }
        }
	}

    void Shoot(){
        GameObject bullet = GamePool.SpawnSubWeaponBullet2 (this);
        bullet.GetComponent<SubWeaponBullet2> ().SetDir (DirLeftRight.Left);
        bullet.transform.position = player.leftPoint.position;

        GameObject bullet1 = GamePool.SpawnSubWeaponBullet2 (this);
        bullet1.GetComponent<SubWeaponBullet2> ().SetDir (DirLeftRight.Right);
        bullet1.transform.position = player.rightPoint.position;
    }
}
