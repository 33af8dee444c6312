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
            var h = e.Hp;
            if(h <= 0)
                return;
            if (!e.hurtBysub1)
            {
                var h2 = GameUpdateCenter.GetFuWuQi副武器火力(GamePref.sInstance.Sub1火力Level,1);
                if (GameInit.Instance._副武器满级试用 && GameInit.Instance._满级解锁副武器类型 == SubWeaponType.水星_水球)
                {
                    h2 = e.constHP * GamePref.maxLvlFactor;
                }
                e.Hurted(h2);
                e.curDir = -e.curDir;
                e.hurtBysub1 = true;
                GamePool.Music_病毒爆炸3(this);
            }
        }
    }
}
