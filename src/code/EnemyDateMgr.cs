/*
 * Holds a shared EnemyDate list and a total Hp value, reached through a static Instance set in
 * Awake.
 */
using System.Collections.Generic;
using UnityEngine;

/*##EnemyDate 的数据：拆分出的病毒数据和剩余血量*/
public class EnemyDateMgr : MonoBehaviour
{
    public static EnemyDateMgr Instance;

    public List<EnemyDate> list = new List<EnemyDate>();
    public double allEnemyHP;

    void Awake()
    {
        Instance = this;
    }
}
