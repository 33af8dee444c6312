/*
 * Runs an orbiting-ball sub-weapon. Play picks how many of the five balls q1–q5 to use from the 强度
 * level, sets their target offsets evenly on a circle of radius 2.5 and starts one looping
 * coroutine. Each cycle waits, expands the balls outward, spins the whole object ten turns, then
 * shrinks the balls back to the centre. Finger events change the speed of the tweens in twList and
 * the normal flag that later tweens read. The player death event stops the coroutine and kills the
 * tweens so the next press starts over.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

using Random = UnityEngine.Random;

public class Sub1 : MonoBehaviour
{
    public Transform q1;
    public Transform q2;
    public Transform q3;
    public Transform q4;
    public Transform q5;
    public List<Transform> qList;
    public List<Vector3> vList;

    private bool _激活 = false;

    private float expandTime = 0.2f;
    private float time = 1f;
    private float shrinkTime = 0.5f;
    private float waitTime = 1f;
    private float spinTime = 10f;

    private Coroutine cor;
    private List<Tweener> twList;
    private bool normal = true;
    
    /// <summary>
    /// Returns 1 + level/10 balls, capped at 5, so level 25 gives 3. It also recomputes the time
    /// field as a side effect, and the full-level trial forces 5 balls.
    /// </summary>
    private int Func_计算强度()
    {
        int lvl = GamePref.sInstance.Sub1强度Level;
        int ballCount = 1 + lvl / 10;
        if(ballCount >= 5)
            ballCount = 5;
        time = 3 + (lvl - 1) * 0.2f;
        if (GameInit.Instance._副武器满级试用 && GameInit.Instance._满级解锁副武器类型 == SubWeaponType.水星_水球)
        {
            ballCount = 5;
            lvl = GameUpdateCenter.GetMaxFuWuQi副武器强度最大级别(1);
            time = 3 + (lvl - 1) * 0.2f;
        }
        return ballCount;
    }

    public void Play()
    {
       
        // All balls are hidden first so a smaller count leaves the unused ones off.
        q1.gameObject.SetActive(false);
        q2.gameObject.SetActive(false);
        q3.gameObject.SetActive(false);
        q4.gameObject.SetActive(false);
        q5.gameObject.SetActive(false);
        
        int ballCount = Func_计算强度();
        if (ballCount == 1)
        {
            qList = new List<Transform>()
            {
                q1
            };
            vList = new List<Vector3>()
            {
                Vector3.up * 2.5f,
            };
        }
        else if (ballCount == 2)
        {
            qList = new List<Transform>()
            {
                q1,
                q2
            };

            vList = new List<Vector3>()
            {
                Vector3.left * 2.5f,
                Vector3.right * 2.5f,
            };
        }
        else if (ballCount == 3)
        {
            qList = new List<Transform>()
            {
                q1,
                q2,
                q3
            };

            // Three offsets 120 degrees apart on the circle, starting straight up.
            vList = new List<Vector3>()
            {
                Vector3.up * 2.5f,
                Quaternion.Euler(Vector3.forward * 120f)*Vector3.up * 2.5f,
                Quaternion.Euler(Vector3.back * 120f)*Vector3.up * 2.5f,
            };
        }
        else if (ballCount == 4)
        {
            qList = new List<Transform>()
            {
                q1,
                q2,
                q3,
                q4
            };

            vList = new List<Vector3>()
            {
                Vector3.up * 2.5f,
                Vector3.right * 2.5f,
                Vector3.down * 2.5f,
                Vector3.left * 2.5f
            };
        }
        else
        {
            qList = new List<Transform>()
            {
                q1,
                q2,
                q3,
                q4,
                q5
            };

            // Five offsets 72 degrees apart, starting straight up.
            vList = new List<Vector3>()
            {
                Vector3.up * 2.5f,
                Quaternion.Euler(Vector3.forward * 72)*Vector3.up * 2.5f,
                Quaternion.Euler(Vector3.forward * 72*2)*Vector3.up * 2.5f,
                Quaternion.Euler(Vector3.forward * 72*3)*Vector3.up * 2.5f,
                Quaternion.Euler(Vector3.forward * 72*4)*Vector3.up * 2.5f
            };
        }

        for (int i = 0; i < qList.Count; i++)
        {
            qList[i].gameObject.SetActive(true);
            // Starting at zero scale lets the coroutine's expand tween grow each ball from
            // nothing.
            qList[i].localScale = Vector3.zero;
        }

        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }

        // Only one coroutine runs at a time: cor stays set until Func_杀掉协程和动画 clears it.
        if (cor == null && GameInit.Instance.player.gameObject.activeSelf)
        {
            cor = StartCoroutine(Func_动画());
        }
    }

    private IEnumerator Func_动画()
    {
        while (true)
        {
            // WaitForSeconds runs on game time, so the finger-up slowdown does not stretch this
            // pause.
            yield return new WaitForSeconds(waitTime);
            for (int i = 0; i < qList.Count; i++)
            {
                twList.Add(qList[i].DOScale(1, expandTime));
                twList.Add(qList[i].DOLocalMove(vList[i], expandTime));
            }

            // The normal flag is checked here because tweens made after a finger event would
            // otherwise miss its speed change.
            if (normal)
            {
                for (int u = 0; u < twList.Count; u++)
                {
                    twList[u].timeScale = 1;
                }
            }
            else
            {
                for (int u = 0; u < twList.Count; u++)
                {
                    twList[u].timeScale = 0.5f;
                }
            }
                

            // Waiting on the last tween is enough because every tween in the phase has the same
            // duration and speed.
            yield return twList[twList.Count -1].WaitForCompletion();
            twList.Clear();
            // Rotating to 3600 degrees about Z with FastBeyond360 gives ten full turns in
            // spinTime, and the linear ease keeps the spin speed even.
            twList.Add(transform.DORotate(Vector3.forward * 360*10, spinTime, RotateMode.FastBeyond360).SetEase(Ease.Linear));
            if (normal)
            {
                for (int u = 0; u < twList.Count; u++)
                {
                    twList[u].timeScale = 1;
                }
            }
            else
            {
                for (int u = 0; u < twList.Count; u++)
                {
                    twList[u].timeScale = 0.5f;
                }
            }
                
            yield return twList[twList.Count -1].WaitForCompletion();
            twList.Clear();

            for (int i = 0; i < qList.Count; i++)
            {
                twList.Add(qList[i].DOScale(0, shrinkTime));
            }

            if (normal)
            {
                for (int u = 0; u < twList.Count; u++)
                {
                    twList[u].timeScale = 1;
                }
            }
            else
            {
                for (int u = 0; u < twList.Count; u++)
                {
                    twList[u].timeScale = 0.5f;
                }
            }

            yield return twList[twList.Count -1].WaitForCompletion();
            twList.Clear();
            for (int i = 0; i < qList.Count; i++)
            {
                // Scale is already zero here; resetting positions makes the next expand start from
                // the centre again.
                qList[i].localPosition = Vector3.zero;
            }
        }
        
    }

    void Awake()
    {
        // Created in Awake so the list exists before the finger callbacks registered in Start can
        // run.
        twList = new List<Tweener>();
    }

    private void Start()
    {
        if (transform.parent.parent.GetComponent<SubWeapon1>())
        {
        }
        DD.DDEvent.AddListener(this,GameEventType.FingerDown_手指按下,CallBackFingerDown);
        DD.DDEvent.AddListener(this,GameEventType.FingerUp_手指抬起,CallBackFingerUp);
        DD.DDEvent.AddListener(this,GameEventType.player_死亡,Func_杀掉协程和动画);
    }

    private void CallBackFingerDown(object obj)
    {
        // Does nothing unless the player carries a SubWeapon1 component.
        if(!GameInit.Instance.player.GetComponent<SubWeapon1>())
            return;
        // With no coroutine running, as after a death, the press restarts the whole cycle;
        // otherwise it restores full speed to the running tweens.
        if (cor == null)
        {
            Play();
            DD.DDLog.Log("一次就好");
        }
        else
        {
            for (int u = 0; u < twList.Count; u++)
            {
                twList[u].timeScale = 1;
            }
        }
        normal = true;
        DD.DDLog.Log("副武器开火");
    }

    private void CallBackFingerUp(object obj)
    {
        // Halves the speed of tweens already running; setting normal to false does the same for
        // tweens made later.
        for (int u = 0; u < twList.Count; u++)
        {
            twList[u].timeScale = 0.5f;
        }
        normal = false;
    }

    public void Func_杀掉协程和动画(object obj)
    {
        // Clearing cor lets the next finger press start a fresh cycle through Play.
        if (cor != null)
        {
            StopCoroutine(cor);
            cor = null;
        }

        for (int u = 0; u < twList.Count; u++)
        {
            twList[u].Kill();
        }
        twList.Clear();
    }
}
