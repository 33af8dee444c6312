/*
 * Flies an energy sprite for 0.5 seconds with an InQuad ease, either from the energy UI to the
 * player or from the completion marker to the energy UI. It then returns the sprite to GamePool.
 */
using DG.Tweening;
using UnityEngine;

/*##能量飞行特效：UI能量与飞机之间飞行，结束后回收*/
public class EnergyPrefab : MonoBehaviour
{
    float time = 0.5f;

    /// <summary>
    /// 从能量UI飞到飞机
    /// </summary>
    public void PlayAnimation()
    {
        transform.position = UIManager.Instance.energyAdress.transform.position;
        // The destination is read once, at the start, so the sprite heads to where the player was
        // rather than following later movement.
        transform.DOMove(GameInit.Instance.player.transform.position, time).SetEase(Ease.InQuad).OnComplete(() =>
        {
            GamePool.Despawn(this);
        });
    }

    /// <summary>
    /// 从过关标志飞到能量UI
    /// </summary>
    public void Func_能量飞到ui上面()
    {
        transform.position = UIManager.Instance.complete_Address.transform.position;
        transform.DOMove(UIManager.Instance.energyAdress.transform.position, time).SetEase(Ease.InQuad).OnComplete(() =>
        {
            GamePool.Despawn(this);
        });
    }
}
