/*
 * Spawns two SubWeaponBullet3 objects every two seconds of physics time, sizing one against the
 * player's leftPoint and one against its rightPoint, and plays one sound per volley. After a
 * FingerUp event time accumulates at a tenth of the rate, so a volley then takes twenty seconds.
 * FingerDown restores the full rate.
 */
using UnityEngine;
using DD;

public class SubWeapon3 : MonoBehaviour {
    public bool awake;
    private float timer = 0f;
    float fingerFactor = 1f;
    float rate = 2f;

	void Start () {
		DD.DDEvent.AddListener (this, GameEventType.FingerUp_手指抬起, Func_手指抬起回调);
		DD.DDEvent.AddListener (this, GameEventType.FingerDown_手指按下, Func_手指按下回调);
	}

	void Func_手指抬起回调 (object obj)
	{
        fingerFactor = 0.1f;
	}

	void Func_手指按下回调 (object obj)
	{
        fingerFactor = 1f;
	}


    void FixedUpdate () {
        if (GameInit.Instance.curState == GameStates.Pause) {
            return;
        }

        if (awake) {
            timer = timer + Time.fixedDeltaTime * fingerFactor;
            if (timer >= rate) {
                Shoot ();
                timer = 0f;
            }
        }
	}

    void Shoot(){
        GameObject bullet = GamePool.SpawnSubWeaponBullet3 (this);
        bullet.GetComponent<SubWeaponBullet3> ().SetScale (GameInit.Instance.player.leftPoint);
        GamePool.Music_副武器5 (this);

        GameObject bullet1 = GamePool.SpawnSubWeaponBullet3 (this);
        bullet1.GetComponent<SubWeaponBullet3> ().SetScale (GameInit.Instance.player.rightPoint);
    }
}
