/*
 * Animates the level route on the result page. It spawns eye and point markers in fixed slots for
 * the previous, passed and next level, then after a delay moves each one slot left. The leftmost
 * are sent to slot 0 with Func_消失, and a new point and an eye for the level after next come in
 * from the right.
 */
using DD;
using UnityEngine;

/*##结算页关卡路线：当前关标记从通过的关卡移到下一关*/
public class ShowCurLevel : MonoBehaviour
{
    public Transform[] eyePos;//0 左侧消失处 1 上一关 2 当前关 3 下一关 4 右侧出现处
    public Transform[] pointPos;//0 左侧消失处 1 上一关-当前关 2 当前关-下一关 3 右侧出现处

    float time = 0.5f;
    float delay = 0.5f;

    /// <summary>
    /// 过关时GameInit已把CheckpointLevel加1：通过的关卡是CheckpointLevel-1
    /// </summary>
    public void Func_升级动画()
    {
        // Passing level 5 leaves CheckpointLevel at 6, so lvl = 5. The eyes show 4, 5 and 6, and
        // the delayed step adds 7.
        int lvl = GamePref.sInstance.CheckpointLevel - 1;

        lvlUIprefabEye eye上一关 = null;
        lvlUIprefabPoint point上一关 = null;
        // At lvl 1 there is no previous eye or point, so the delayed step checks eye上一关 for null
        // before moving them.
        if (lvl > 1)
        {
            eye上一关 = GamePool.SpawnLvlUIPrefabEye(this).GetComponent<lvlUIprefabEye>();
            eye上一关.InitGreen(lvl - 1, eyePos[1]);
            point上一关 = Func_生成点(pointPos[1]);
            point上一关.InitOne();
        }
        var eye当前关 = GamePool.SpawnLvlUIPrefabEye(this).GetComponent<lvlUIprefabEye>();
        eye当前关.InitBlue(lvl, eyePos[2]);
        var point下一关 = Func_生成点(pointPos[2]);
        point下一关.InitTwo();
        var eye下一关 = GamePool.SpawnLvlUIPrefabEye(this).GetComponent<lvlUIprefabEye>();
        eye下一关.InitGreen(lvl + 1, eyePos[3]);

        // Waits delay (0.5 s), and each move then takes time (0.5 s). Tied to this component, so
        // the step is dropped if it is destroyed first.
        this.DelayCall(delay, () =>
        {
            if (eye上一关 != null)
            {
                eye上一关.Func_消失(eyePos[0], time);
                point上一关.Func_消失(pointPos[0], time);
            }
            eye当前关.Func_ChangeGrenn(eyePos[1], time);
            point下一关.Func_ChangeOne(pointPos[1], time);
            eye下一关.Func_ChangeBlue(eyePos[2], time);

            var point新 = Func_生成点(pointPos[3]);
            point新.InitTwo();
            // The new point starts at zero scale after Func_生成点 set it to one, so Func_出现 grows it
            // in.
            point新.transform.localScale = Vector3.zero;
            point新.Func_出现(pointPos[2], time);
            var eye新 = GamePool.SpawnLvlUIPrefabEye(this).GetComponent<lvlUIprefabEye>();
            eye新.InitGreenScale0(lvl + 2, eyePos[4]);
            eye新.Func_出现(eyePos[3], time);
        });
    }

    lvlUIprefabPoint Func_生成点(Transform parent)
    {
        var point = GamePool.SpawnLvlUIPrefabPoint(this).GetComponent<lvlUIprefabPoint>();
        // Placed at the slot's own position with unit scale, whatever it had when taken from the
        // pool.
        point.transform.SetParent(parent);
        point.transform.localPosition = Vector3.zero;
        point.transform.localScale = Vector3.one;
        return point;
    }
}
