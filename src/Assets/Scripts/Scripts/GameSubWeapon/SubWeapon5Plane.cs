/*
 * Drives one drone that detaches from its parent and attacks an enemy. Once other code sets isOk,
 * Update waits one second, unparents the object and takes the first object tagged tag_enemy as its
 * target. The drone then moves to a random point on a ring around that target. On arrival it fires
 * a burst of ten SubWeaponBullet5 shots, one every 0.1 s, aimed at the target's centre. It then
 * stops until it arrives again. A new target is sought whenever the current one is missing or its
 * Hp is zero or less.
 */
using UnityEngine;
using System.Collections;
using System;

public class SubWeapon5Plane : MonoBehaviour {
    public Vector3 start;
    public Transform target;
    float timer = 0f;
    bool move = false;
    public bool isOk = false;
    bool shoot = false;
    int index = 0;
    Vector3 offset;
    float shootTimer = 0f;
    float rate = 1f;

    void Awake() {
        SetStartEndPos ();
    }

    void Start () {

    }

    void SetStartEndPos(){
        // start is picked by the GameObject's name; any other name leaves start as it was.
        if(this.gameObject.name == "SubWeapon5Plane1"){
            start = new Vector3 (-1f, 0.5f, 0f);
        }else if(gameObject.name == "SubWeapon5Plane2"){
            start = new Vector3 (1f, 0.5f, 0f);
        }else if(gameObject.name == "SubWeapon5Plane3"){
            start = new Vector3 (-1f, -0.5f, 0f);
        }else if(gameObject.name == "SubWeapon5Plane4"){
            start = new Vector3 (1f, -0.5f, 0f);
        }
    }

    IEnumerator Move(){
        yield return new WaitForSeconds (1f);
        GetTarget ();
        yield return null;
    }

    void Update () {
        if (GameInit.Instance.curState == GameStates.Pause) {
            return;
        }

        if (!isOk)
            return;
        

        if (!move) {
            timer = timer + Time.deltaTime;
            // rate is 1, so detachment happens just over one second after isOk is set, unless
            // paused.
            if (timer > rate) {
                timer = 0f;
                move = true;
                this.transform.SetParent(null);
            }
        }
          
        if (move) {
            if (target == null) {
                GetTarget ();
            }else if(target.GetComponent<Enemy>().Hp <= 0){
                GetTarget();
            }

            if (target != null) {
                
                // The step limit of 5 units is per frame and not scaled by time, so in practice
                // the drone almost always snaps straight to the ring point.
                this.transform.position = Vector3.MoveTowards(this.transform.position,target.position + offset,5f);
                // shoot latches on arrival and is cleared only after the tenth shot, so staying at
                // the point does not restart a burst in progress.
                if (!shoot && Vector2.Distance (this.transform.position, target.position + offset) < 0.1f) {
                    shoot = true;
                    DD.DDLog.Log("到达目标点");
                }
            }

            if (shoot) {
                shootTimer = shootTimer + Time.deltaTime;
                if (shootTimer >= 0.1f) {
                    shootTimer = 0f;
                    Shoot ();
                }
            }
               
        }

    }

    void Shoot(){
        Vector2 dir = target.position - this.transform.position;
        dir = dir.normalized;
        GameObject bullet = GamePool.SpawnSubWeaponBullet5 (this);
        bullet.GetComponent<SubWeaponBullet5> ().SetDir (dir,this.transform.position);
        index++;
        // After the tenth shot the burst ends and the count resets, ready for the next arrival.
        if (index >= 10) {
            shoot = false;
            index = 0;
        }
    }

    void GoBack(){

    }

    void GetTarget(){
        GameObject[] enemies = GameObject.FindGameObjectsWithTag ("tag_enemy");
        if (enemies.Length > 0) {
            target = enemies[0].transform;
        }
        if (target != null) {
            // The offset is a random direction scaled to the enemy's radius plus 2. For example,
            // radius 0.5 puts the drone 2.5 units from the enemy's centre.
            offset = new Vector2 (UnityEngine.Random.Range(-1f,1f),UnityEngine.Random.Range(-1f,1f));
            offset = offset.normalized;
            offset = offset * (target.GetComponent<Enemy> ().radius + 2f);
        } 
    }
}
