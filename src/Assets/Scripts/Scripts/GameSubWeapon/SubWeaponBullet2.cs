/*
 * Moves one pooled bullet upward at a small random slant and detonates it on the first enemy it
 * hits or when its lifetime runs out. SetDir starts the flight. FixedUpdate then moves the
 * rigidbody each physics step. Once timer reaches rate, it spawns a Sub2Boom, returns the bullet
 * to the pool and plays a sound. After FingerUp, speed drops to a tenth and the lifetime grows
 * from 1 to 10 seconds, so the reach stays 8 units (8 × 1 or 0.8 × 10).
 */
using UnityEngine;
using System;

public class SubWeaponBullet2 : MonoBehaviour {
    public double damage = 1;
    Rigidbody2D rigi;
    float speed = 8f;
    float timer = 0f;
    float rate = 1f;

    Vector3 dir;

    bool move = false;

    float factor = 1f;

    void Awake () {
        rigi = this.GetComponent<Rigidbody2D> ();
    }

	void Start () {
		DD.DDEvent.AddListener (this, GameEventType.FingerUp_手指抬起, Func_手指抬起回调);
		DD.DDEvent.AddListener (this, GameEventType.FingerDown_手指按下, Func_手指按下回调);
	}

	void Func_手指抬起回调 (object obj)
	{
        rate = 10f;
		factor = 0.1f;
	}

	void Func_手指按下回调 (object obj)
	{
        rate = 1f;
		factor = 1f;
	}

    void Update () {
    }

	void OnTriggerEnter2D (Collider2D col)
	{
		if (!this.gameObject.activeSelf)
			return;

		if (col.CompareTag ("tag_enemy")) {
			Enemy enemy = col.GetComponent<Enemy> ();
            // Enemies flagged close or _不会受伤 take no damage and do not consume the bullet, which
            // keeps flying.
            if (enemy.close) {
                return;
            }
            if (enemy._不会受伤) {
                return;
            }
            
            GameObject boom = GamePool.SpawnSub2Boom (this);
            boom.transform.position = this.transform.position;

            if (GameInit.Instance._副武器满级试用 && GameInit.Instance._满级解锁副武器类型 == SubWeaponType.火星_火焰弹) {
                // During a full-level trial of this weapon type, damage is the enemy's constHP
                // times GamePref.maxLvlFactor instead of the level-based value.
                enemy.Hurted (enemy.constHP * GamePref.maxLvlFactor);
            } else {
                // damage is recomputed from the Sub2 firepower level on every hit, so its initial
                // value of 1 never applies to a hit.
                damage = GameUpdateCenter.GetFuWuQi副武器火力 (GamePref.sInstance.Sub2火力Level, 2);
                enemy.Hurted (damage);
            }

			GamePool.Despawn (this);
			GamePool.Music_副武器4 (this);
		}
	}

    void FixedUpdate(){
        if (move) {
            timer = timer + Time.fixedDeltaTime;
            if (timer >= rate) {
                timer = 0f;
                // Clearing move first makes the expiry branch run once per flight.
                move = false;
                GameObject boom = GamePool.SpawnSub2Boom (this);
                boom.transform.position = this.transform.position;
                // The explosion spawns regardless, but despawn and sound happen only while the
                // object is still active.
                if (this.gameObject.activeSelf) {
                    GamePool.Despawn (this);
                    GamePool.Music_副武器4 (this);
                }
            }
            // Each step moves speed × fixedDeltaTime × factor along dir, for example 8 × 0.02 =
            // 0.16 units with a 0.02 s step at full factor.
            rigi.MovePosition (rigi.transform.position + dir * Time.fixedDeltaTime * speed * factor);
        }
    }

    public void SetDir (DirLeftRight lr) {
        if (lr == DirLeftRight.Left) {
            // An x of 0.1 to 0.2 against y of 1 gives a slant of roughly 6° to 11° from straight
            // up.
            dir = new Vector3 (-UnityEngine.Random.Range (0.1f, 0.2f), 1f, 0f).normalized;
            float angle = Vector2.Angle (dir, Vector2.up);
            // Vector2.Angle is unsigned, so the left bullet rotates about forward and the right
            // one about back to mirror it.
            this.transform.rotation = Quaternion.AngleAxis (angle, Vector3.forward);
        } else {
            dir = new Vector3 (UnityEngine.Random.Range (0.1f, 0.2f), 1f, 0f).normalized;
            float angle = Vector2.Angle (dir, Vector2.up);
            this.transform.rotation = Quaternion.AngleAxis (angle, Vector3.back);
        }

        move = true;
        // Resetting timer gives a bullet reused from the pool a full lifetime.
        timer = 0f;
    }
}
