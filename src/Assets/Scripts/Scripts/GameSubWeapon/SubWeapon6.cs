/*
 * Activates the four SubWeapon6Plane drones held by the GamePlayer on the same object. Init looks
 * up each drone component once and caches it for later calls. It then sets isOk on all four, which
 * is what lets each drone's Update run. Init relies on player having been set in Awake.
 */
using UnityEngine;

public class SubWeapon6 : MonoBehaviour {
    public bool awake;

    SubWeapon6Plane p1;
    SubWeapon6Plane p2;
    SubWeapon6Plane p3;
    SubWeapon6Plane p4;

    GamePlayer player;

    void Awake () {
        player = this.GetComponent<GamePlayer> ();
    }

    void Start () {

    }

    public void Init(){
        if (p1 == null) {
            p1 = player.SubWeapon6Plane1.GetComponent<SubWeapon6Plane> ();
        }

        if (p2 == null) {
            p2 = player.SubWeapon6Plane2.GetComponent<SubWeapon6Plane> ();
        }

        if (p3 == null) {
            p3 = player.SubWeapon6Plane3.GetComponent<SubWeapon6Plane> ();
        }

        if (p4 == null) {
            p4 = player.SubWeapon6Plane4.GetComponent<SubWeapon6Plane> ();
        }

        p1.isOk = true;
        p2.isOk = true;
        p3.isOk = true;
        p4.isOk = true;
    }
}
