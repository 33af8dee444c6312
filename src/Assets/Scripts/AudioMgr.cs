/*
 * Throttles two sounds separately. Once a startTimer flag is set, Update adds game time until rate
 * is reached, then resets that timer, clears the flag and sets the matching canPlay flag back to
 * true.
 */
using UnityEngine;

/*##声音-病毒受伤与金币声音的播放间隔*/
public class AudioMgr : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so the last AudioMgr to wake is the one used.
    /// </summary>
    public static AudioMgr Instance;

    public bool canPlay病毒受伤music = true;
    public bool startTimer病毒受伤声音;
    public bool canPlay金币music = true;
    public bool startTimer金币声音;

    public float rate = 0.1f;
    float timer病毒受伤声音;
    float timer金币声音;

    private void Awake()
    {
        Instance = this;
    }

    private void Update()
    {
        if (startTimer病毒受伤声音)
        {
            timer病毒受伤声音 += Time.deltaTime;
            if (timer病毒受伤声音 >= rate)
            {
                timer病毒受伤声音 = 0;
                startTimer病毒受伤声音 = false;
                canPlay病毒受伤music = true;
            }
        }
        if (startTimer金币声音)
        {
            timer金币声音 += Time.deltaTime;
            if (timer金币声音 >= rate)
            {
                timer金币声音 = 0;
                startTimer金币声音 = false;
                canPlay金币music = true;
            }
        }
    }
}
