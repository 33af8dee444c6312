/*
 * Throws two Cell_LightBall objects on a timer driven by Update, one from the player's leftPoint
 * and one from its rightPoint. The timer is scaled by factor, which drops to 0.1 after FingerUp.
 * Init must be called before anything fires: it sets awake and computes the interval from the Sub5
 * strength level, or from the maximum level during a full-level trial of this weapon type.
 */
using UnityEngine;
using DD;

public class SubWeapon5 : MonoBehaviour {
    public bool awake;

    SubWeapon5Plane p1;
    SubWeapon5Plane p2;
    SubWeapon5Plane p3;
    SubWeapon5Plane p4;

    GamePlayer player;
    float timer = 0f;
    float factor = 1f;
    float rate = 5f;

    void Awake () {
        player = this.GetComponent<GamePlayer> ();
    }

    void Start () {
		DD.DDEvent.AddListener (this, GameEventType.FingerUp_手指抬起, Func_手指抬起回调);
		DD.DDEvent.AddListener (this, GameEventType.FingerDown_手指按下, Func_手指按下回调);
    }

    public void Init(){
        awake = true;

        // rate is computed only here, so a level change takes effect at the next Init.
        rate = Func_计算强度 ();
    }

    float Func_计算强度(){
        int lvl = GamePref.sInstance.Sub5强度Level;
        // Each level takes 0.05 s off, so level 1 gives 5 seconds and level 21 gives 4.
        float interval = 5f - (lvl - 1) * 0.05f;
        if (GameInit.Instance._副武器满级试用 && GameInit.Instance._满级解锁副武器类型 == SubWeaponType.海王星_反弹球) {
            lvl = GameUpdateCenter.GetMaxFuWuQi副武器强度最大级别 (5);
            interval = 5f - (lvl - 1) * 0.05f;
        }
        return interval;
    }

    void FixedUpdate () {
    }

    void Func_手指抬起回调 (object obj)
    {
        factor = 0.1f;
    }

    void Func_手指按下回调 (object obj)
    {
        factor = 1f;
    }

    void Update(){
        if (GameInit.Instance.curState == GameStates.Pause) {
            return;
        }

        if (awake) {
            timer = timer + Time.deltaTime * factor;
            if (timer >= rate) {
                Shoot ();
                timer = 0f;
            }
        }
    }

    void Shoot(){
        GameObject lightBall1 = GamePool.SpawnCell_LightBall (this);
        lightBall1.transform.position = player.leftPoint.position;
        // Random.value lies in 0..1, so the left ball gets a value from −1 to 0 and the right ball
        // the mirrored value from 0 to 1.
        lightBall1.GetComponent<Cell_LightBall> ().SetDir (-UnityEngine.Random.value);

        GameObject lightBall2 = GamePool.SpawnCell_LightBall (this);
        lightBall2.transform.position = player.rightPoint.position;
        lightBall2.GetComponent<Cell_LightBall> ().SetDir (UnityEngine.Random.value);
    }
}
