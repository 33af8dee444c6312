using UnityEngine;
using DD;

public class SlowDownEnemySpeed : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
