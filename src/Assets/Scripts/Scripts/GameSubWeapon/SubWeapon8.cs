/*
 * Fires a SubWeaponBullet8 from this object's position on an Update timer scaled by factor, which
 * drops to 0.1 after FingerUp. SetAwake recomputes the interval from the Sub8 strength level, or
 * from the maximum level during a full-level trial of this weapon type, before setting awake. A
 * FingerDown event also sets awake but leaves rate as it was, 2 seconds by default.
 */
using UnityEngine;
using DG.Tweening;
using DD;

public class SubWeapon8 : MonoBehaviour {
    public bool awake;
    GamePlayer player;
    float timer = 0f;
    Coroutine cor;
    float rate = 2f;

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
        if (!awake) {
            awake = true;
        }
    }

    void Update(){
        // The awake check precedes the pause check, so neither path advances the timer.
        if (!awake)
            return;

        if (GameInit.Instance.curState == GameStates.Pause) {
            return;
        }

        timer = timer + Time.deltaTime * factor;
        if(timer >= rate){
            timer = 0f;
            Shoot ();
        }
    }

    void Shoot(){
        GameObject bullet = GamePool.SpawnSubWeaponBullet8 (this);
        bullet.GetComponent<SubWeaponBullet8>().Play();
        // Only z is shifted, by GamePref.bulletDepth; x and y match this object.
        bullet.transform.position = this.transform.position + Vector3.forward * GamePref.bulletDepth;
        DD.DDLog.Log("发射土星子弹");
    }

    float Func_计算强度(){
        int lvl = GamePref.sInstance.Sub8强度Level;
        // Each level takes 0.05 s off, so level 1 gives 4 seconds and level 21 gives 3.
        float interval = 4f - (lvl - 1) * 0.05f;
        if (GameInit.Instance._副武器满级试用 && GameInit.Instance._满级解锁副武器类型 == SubWeaponType.土星_电锯) {
            lvl = GameUpdateCenter.GetMaxFuWuQi副武器强度最大级别 (8);
            interval = 4f - (lvl - 1) * 0.05f;
        }
        return interval;
    }

    public void SetAwake(bool _awake){
        rate = Func_计算强度 ();
        awake = _awake;
    }

    void Move(){
    }

    void GoBack(){

    }
}
