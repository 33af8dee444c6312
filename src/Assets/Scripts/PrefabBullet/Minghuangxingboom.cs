/*
 * Returns this object to the pool via GamePool.Despawn when Func_播放完回收 is called.
 */
using UnityEngine;

public class Minghuangxingboom : MonoBehaviour
{
    public Animator ator;
	void Start ()
	{
	
	}

    void Update()
    {

    }

    public void Func_播放完回收()
    {
        GamePool.Despawn(this);
    }
}
