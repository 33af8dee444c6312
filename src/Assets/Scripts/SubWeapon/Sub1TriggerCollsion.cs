/*
 * Deals one hit of sub-weapon damage to each enemy the trigger touches and bounces it back,
 * skipping enemies that are closed, unhurtable or already at zero HP.
 */
using UnityEngine;

public class Sub1TriggerCollsion : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        if(!gameObject.activeSelf)
            return;
        if (col.CompareTag("tag_enemy"))
        {
            var e = col.GetComponent<Enemy>();
            if (e.close)
                return;
            if(e._不会受伤)
                return;
            if(e.Hp <= 0)
                return;
            // hurtBysub1 limits each enemy to one hit while the flag stays set.
            if (!e.hurtBysub1)
            {
                var damage = GameUpdateCenter.GetFuWuQi副武器火力(GamePref.sInstance.Sub1火力Level,1);
                if (GameInit.Instance._副武器满级试用 && GameInit.Instance._满级解锁副武器类型 == SubWeaponType.水星_水球)
                {
                    // In the full-level trial the damage is the enemy's constHP times maxLvlFactor
                    // instead of the level table value.
                    damage = e.constHP * GamePref.maxLvlFactor;
                }
                e.Hurted(damage);
                e.curDir = -e.curDir;
                e.hurtBysub1 = true;
                GamePool.Music_病毒爆炸3(this);
            }
        }
    }
}
