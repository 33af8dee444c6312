/*
 * Pops its root child in by scaling from 0 to 1 and out by scaling from 1 to 0, each over 0.5 s,
 * and plays a five-part energy effect.
 */
using DD;
using DG.Tweening;
using UnityEngine;
public class Complete_Address : MonoBehaviour
{
    Transform root;
    float factor = .1f;
    float time = 0.5f;
    private void Awake()
    {
        root = transform.Find("root");
    }
    public void PlayEnterAnimation()
    {
        root.localScale = Vector3.zero;
        root.DOScale(1, time);
    }
    public void PlayExitAnimation()
    {
        root.localScale = Vector3.one;
        root.DOScale(0, time);
    }
    /// <summary>
    /// Spawns five energy prefabs 0.1 s apart, from 0.5 s to 0.9 s after the call, and starts each
    /// one's Func_能量飞到ui上面 on its EnergyPrefab component.
    /// </summary>
    public void Func_体力加5动画()
    {
        this.DelayCall(0.5f, () =>
        {
            GamePool.SpawnEnergyPrefab(this).GetComponent<EnergyPrefab>().Func_能量飞到ui上面();
        });
        this.DelayCall(0.6f, () =>
        {
            GamePool.SpawnEnergyPrefab(this).GetComponent<EnergyPrefab>().Func_能量飞到ui上面();
        });
        this.DelayCall(0.7f, () =>
        {
            GamePool.SpawnEnergyPrefab(this).GetComponent<EnergyPrefab>().Func_能量飞到ui上面();
        });
        this.DelayCall(0.8f, () =>
        {
            GamePool.SpawnEnergyPrefab(this).GetComponent<EnergyPrefab>().Func_能量飞到ui上面();
        });
        this.DelayCall(0.9f, () =>
        {
            GamePool.SpawnEnergyPrefab(this).GetComponent<EnergyPrefab>().Func_能量飞到ui上面();
        });
    }
}
