/*
 * Returns this object to the pool via GamePool.Despawn when Func_回收 is called.
 */
using UnityEngine;

public class Sub2Boom : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }

    public void Func_回收()
    {
        GamePool.Despawn(this);
    }
}
