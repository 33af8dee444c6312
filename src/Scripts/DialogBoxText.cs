/*
 * Picks the intro dialog line shown at the start of a checkpoint and works out how long its typing
 * animation should last. GetStartText uses the current checkpoint level and the language flag to
 * choose a fixed line. On other levels it chooses either a one-shot failure line or a random line
 * from the matching pool. GetTimeByStrLength turns the chosen text's length into a duration, so
 * longer lines type out more slowly.
 */
using DD;
using UnityEngine;

public class DialogBoxText
{
    /// <summary>
    /// The Chinese and English pools are read with the same random index rule, so each entry here
    /// has a counterpart at the same position in enStrArr.
    /// </summary>
    static string[] cnStrArr = new string[]
    {
        "领主阁下，基地发来电报！Y星球发现有变异生物遗留，需要赶回清除！",
        "领主阁下，前方发来急报！前方星球上的变异生物出现激增，需要立刻前往！",
        "领主阁下，基地发来喜报！原被清除变异生物的星球，生态已恢复平衡。请阁下安心继续前行。",
        "领主阁下，基地发来急报！原清扫干净的星球发现变异生物正在重新登陆！需要立刻赶回！"
    };

    static string[] enStrArr = new string[]
    {
        "Your Excellency, the base sends a caller! Y Planet found many mutant organisms left and need to be cleared!",
        "Your Excellency, An urgent report is sent back! The mutants on the front planet have soared and need to reinforce immediately!",
        "Your Excellency,The base sent a good news! The rescued planet has returned to equilibrium. Please feel free to move on.",
        "Your Excellency,The base sent an urgent report, the rescued planet is attacking again, Back to reinforce!"
    };

    // 根据文字长度 设置 时间
    public static float GetTimeByStrLength(string str)
    {
        if(GamePref.Cn)
        {
            // Only the Chinese branch logs the length.
            DDLog.Log(str.Length);
            return str.Length * 0.05f;
        }
        else
        {
            return str.Length * 0.01f;
        }

    }

    public static string GetStartText()
    {
        // Levels 1, 2, 6, 7 and 200 have fixed lines. Every other level falls through to the
        // failure or random lines.
        int level = GamePref.sInstance.CheckpointLevel;

        if (level == 1)
        {
            if(GamePref.Cn)
            {
                return "您好，未来的星际领主阁下！我想您已经知道我们的整个星际正在被可恶的变异生物侵略。现在，让我们一起去驱逐消灭它们!";
            }
            else
            {
                return "Hi, Your Excellency, you know our entire interstellar is being invaded by the horrible organism, now, Let’s go and drive them out!";
            }

        }
        else if (level == 2)
        {
            if (GamePref.Cn)
            {
                return "你做的很棒！但是拯救整个星际是一个漫长的过程。你需要及时地提升战舰。";
            }
            else
            {
                return "You are well done! But, rescuing the space is a long long process, you should upgrade your battleship.";
            }
        }
        else if (level == 6)
        {
            if (GamePref.Cn)
            {
                // Level 6 has two stages. The line changes once clickTuXing is set, so the same
                // level shows different text before and after that step.
                if (GamePref.clickTuXing)
                {
                    return "往后会有更多的星球前来助力，到时请领主阁下允许他们进入，协力消灭变异生物！";
                }
                else
                {
                    return "领主阁下！土星前来助力！请您准许进入！";
                }
            }
            else
            {
                if(GamePref.clickTuXing)
                {
                    return "In the future, there will be more planets to help, Please allow access! They work together to eliminate the mutant creatures!";
                }
                else
                {
                    return "Your Excellency, the Saturn is coming to help! Please allow access!";
                }
            }
            
            
        }
        else if (level == 7)
        {
            if (GamePref.Cn)
            {
                return "正如您所见到的，我能帮您的就这些了。最后让我助您一臂之力吧！";
            }
            else
            {
                return "As you can see, I can help you like this. Finally let me help you again!";
            }
        }
        else if (level == 200)
        {
            if (GamePref.Cn)
            {
                return "亲爱的星际领主阁下，您已消灭了全部的变异生物。在此星际人民万分感谢！您可以好好整顿休息了。";
            }
            else
            {
                return "Dear Excellency, you have cleared all the mutants，all the star people thank you very much, you can take a break and have a rest!";
            }
        }
        else
        {
            // randomFailsText is cleared here before the text is returned. The failure line
            // therefore appears once, and the next call on such a level goes back to the random
            // pool.
            if (GamePref.randomFailsText)
            {
                GamePref.randomFailsText = false;
                if (GamePref.Cn)
                {
                    return "领主阁下，敌军太过强大，我方损失惨重！需要立即升级！";
                }
                else 
                {
                    return "Your Excellency, the enemy is too powerful, we are suffered a lot! Need to upgrade now!";
                }
            }
            else
            {
                if(GamePref.Cn)
                {
                    // This reseeds Unity's shared random generator with the current second (0 to
                    // 59). Two calls within the same second therefore pick the same entry. The
                    // reseed also affects any later Random calls elsewhere.
                    Random.InitState(System.DateTime.Now.Second);
                    // Random.Range with integer bounds excludes the upper bound, so the index runs
                    // from 0 to Length - 1.
                    return cnStrArr[Random.Range(0, cnStrArr.Length)];
                }
                else
                {
                    Random.InitState(System.DateTime.Now.Second);
                    return enStrArr[Random.Range(0, enStrArr.Length)];
                }
               
            }          
        }
    }
    
}
