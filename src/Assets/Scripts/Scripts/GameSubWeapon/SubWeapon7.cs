/*
 * Spawns one SubWeaponBullet7 at the player's shootPoint on a FixedUpdate timer while awake is
 * set. The interval is 3 seconds, switched to 30 after a FingerUp event and back to 3 after
 * FingerDown. The timer is not reset by the switch, so time already counted carries over.
 */
using UnityEngine;
using DD;

public class SubWeapon7 : MonoBehaviour {
    public bool awake;
    GamePlayer player;
    float timer = 0f;
    float rate = 3f;

    void Awake () {
        player = this.GetComponent<GamePlayer>();

    }

	void Start () {
		DD.DDEvent.AddListener (this, GameEventType.FingerUp_手指抬起, Func_手指抬起回调);
		DD.DDEvent.AddListener (this, GameEventType.FingerDown_手指按下, Func_手指按下回调);
	}

	void Func_手指抬起回调 (object obj)
	{
        rate = 30f;
	}

	void Func_手指按下回调 (object obj)
	{
        rate = 3f;
	}
		
    void FixedUpdate () {
        if (GameInit.Instance.curState == GameStates.Pause) {
            return;
        }

        if (awake) {
            timer = timer + Time.fixedDeltaTime;
            if (timer >= rate) {
                Shoot ();
                timer = 0f;
            }
        }
	}

    void Shoot(){
        GameObject bullet = GamePool.SpawnSubWeaponBullet7 (this);
        bullet.transform.position = player.shootPoint.transform.position;
    }
}
