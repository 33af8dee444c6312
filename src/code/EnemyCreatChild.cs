using UnityEngine;

/*##发射病毒：按血量换皮肤*/
public class EnemyCreatChild : MonoBehaviour
{
    private Enemy enemy;
    public SpriteRenderer outSideSprite;//外环
    public SpriteRenderer inSideSprite;//内环

    private void Awake()
    {
        enemy = GetComponent<Enemy>();
    }

    public void SetColorByCheckpointsMaxHp()
    {
        SetInsideOutSideSprite(EnemySkin.Func_皮肤序号(enemy));
    }

    private void SetInsideOutSideSprite(int index)
    {
        outSideSprite.sprite = ResourceReference.Instance.m_发射病毒OutSpriteArr[index];
        inSideSprite.sprite = ResourceReference.Instance.m_发射病毒InSpriteArr[index];
    }
}
