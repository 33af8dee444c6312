using UnityEngine;

/*##快速病毒：按血量换皮肤*/
public class EnemyAddSpeed : MonoBehaviour
{
    private Enemy enemy;
    public SpriteRenderer outSideSprite;//外环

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
        outSideSprite.sprite = ResourceReference.Instance.m_快速病毒OutSpriteArr[index];
    }
}
