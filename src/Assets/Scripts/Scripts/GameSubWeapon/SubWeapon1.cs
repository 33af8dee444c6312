/*
 * Caches the GamePlayer on the same object and two child transforms found by name during Awake;
 * Play has an empty body.
 */
using UnityEngine;
using DD;

public class SubWeapon1 : MonoBehaviour {
    GamePlayer player;
    Transform left;
    Transform right;

	void Awake () {
        player = this.GetComponent<GamePlayer> ();
        left = this.transform.Find ("SubWeapon1left");
        right = this.transform.Find ("SubWeapon1right");
	}

	void Start () {
	}

    public void Play(){

    }
}
