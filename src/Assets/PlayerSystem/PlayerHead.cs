/*
 * Ends the game when the object named "head" touches an enemy or explosion while the player is not
 * invincible.
 */
using UnityEngine;

public class PlayerHead : MonoBehaviour
{
    GamePlayer player;
    void Awake()
    {
        // The GamePlayer sits two levels above this object.
        player = this.transform.parent.parent.GetComponent<GamePlayer>();
    }
	// Use this for initialization
	void Start ()
    {
	    
	}
	
	// Update is called once per frame
	void Update ()
    {
	    
	}

    void OnTriggerEnter2D(Collider2D col)
    {
        if (gameObject.name != "head")
        {
            return;
        }
        //当玩家是无敌状态时
        if (GamePref.wudi)
        {

            return;
        }

        // A hit hides the player, broadcasts player_死亡, marks M_游戏失败 and plays the crash sound.
        if (col.CompareTag("tag_enemy")||col.CompareTag("tag_boom"))
        {
            player.gameObject.SetActive(false);
            DD.DDEvent.SendEvent(GameEventType.player_死亡, null);
            GameInit.Instance.M_游戏失败 = true;
            GamePool.Music_飞机炸(this);
            GamePref.randomFailsText = true;
        }

    }
}
