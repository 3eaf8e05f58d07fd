/*
 * Merges keyboard keys with static flags set by public methods so other code asks one question per
 * key through Input. Movement and turn keys report the held keyboard key or their flag, while F,
 * X, C and Space report only flags. F is a one-frame pulse, X stays set for a countdown of frames
 * after each trigger, and C pulses on a timer tied to Skills.BallThrow.cooldown. LateUpdate clears
 * or counts down the pulse flags once per frame through SetKey.
 */
using UnityEngine;

public class Controller : MonoBehaviour
{
    private static bool up;
    private static bool down;
    private static bool left;
    private static bool right;
    private static bool turnleft;
    private static bool turnright;
    private static bool jump;
    private static bool f;
    private static bool x;
    private static bool c;

    /// <summary>
    /// Frames left before x clears, and frames since c last fired.
    /// </summary>
    private static int xcount;
    private static int ccount;

    public static bool Input(KeyCode mycode)//不在lateupdate的时候调用这个函数，部分按键判定会失效！！
    {
        if (UnityEngine.Input.GetKey(KeyCode.W) && (mycode == KeyCode.W))
        {
            return true;
        }
        if(UnityEngine.Input.GetKey(KeyCode.S) && (mycode == KeyCode.S))
        {
            return true;
        }
        if (UnityEngine.Input.GetKey(KeyCode.A) && (mycode == KeyCode.A))
        {
            return true;
        }
        if (UnityEngine.Input.GetKey(KeyCode.D) && (mycode == KeyCode.D))
        {
            return true;
        }
        if (UnityEngine.Input.GetKey(KeyCode.Q) && (mycode == KeyCode.Q))
        {
            return true;
        }
        if (UnityEngine.Input.GetKey(KeyCode.E) && (mycode == KeyCode.E))
        {
            return true;
        }
        // Keyboard key not held: fall back to the flag, so either source can drive the same
        // action.
        if(mycode == KeyCode.W)
        {
            return up;
        }
        if (mycode == KeyCode.S)
        {
            return down;
        }
        if (mycode == KeyCode.A)
        {
            return left;
        }
        if (mycode == KeyCode.D)
        {
            return right;
        }
        if (mycode == KeyCode.Q)
        {
            return turnleft;
        }
        if (mycode == KeyCode.E)
        {
            return turnright;
        }
        if (mycode == KeyCode.C)
        {
            return c;
        }
        if (mycode == KeyCode.F)
        {
            return f;
        }
        if (mycode == KeyCode.X)
        {
            return x;
        }
        if (mycode == KeyCode.Space)
        {
            return jump;
        }
        // Any other key, including Alpha0, logs a warning and reads false.
        Debug.LogWarning("NoKeyFound."+ mycode.ToString());
        return false;
    }
    /// <summary>
    /// Any key other than F clears f, and any key other than X counts xcount down toward zero,
    /// clearing x once it reaches zero.
    /// </summary>
    public static void SetKey(KeyCode mycode)//调用Input第二步，在lateupdate
    {
     

        if (mycode == KeyCode.F)
        {
            f = true;
        }
        else
        {
            f = false;
        }

        if(mycode == KeyCode.X)
        {
            x = true;
            // x then stays true for 90 SetKey calls without X; with one LateUpdate call per frame
            // that is about 90 frames.
            xcount = 90;
        }
        else
        {
            if (xcount > 0)
            {
                xcount--;
            }
            if(xcount == 0)
            x = false;
        }

    }



    void Update()
    {
        // c fires one frame in every cooldown + 3: with cooldown 10, ccount climbs from 0 to 12
        // over 12 frames and the 13th sets c and resets the count.
        if (ccount == Skills.BallThrow.cooldown + 2)
        {
            c = true;
            ccount = 0;
        }
        else
        {
            ccount++;
            c = false;
        }

    }
    void LateUpdate()//修改按键状态在(updated Inputs)之后，else or then 函数之前
    {
        
        // Alpha0 matches neither F nor X, so this call only clears f and advances the X countdown.
        SetKey(KeyCode.Alpha0);
    }
    /// <summary>
    /// Each Begin and End pair sets and clears one static flag that Input reports for its key when
    /// the keyboard key is not held.
    /// </summary>
    public void UpBegin()
    {
        up = true;
    }
    public void UpEnd()
    {
        up = false;
    }
    public void LeftBegin()
    {
        left = true;
    }
    public void LeftEnd()
    {
        left = false;

    }

    public void RightBegin()
    {
        right = true;
    }
    public void RightEnd()
    {
        right = false;
    }

    public void DownBegin()
    {
        down = true;
    }
    public void DownEnd()
    {
        down = false;
    }
    public void TurnLeftBegin()
    {
        turnleft = true;
    }
    public void TurnLeftEnd()
    {
        turnleft = false;
    }

    public void TurnRightBegin()
    {
        turnright = true;
    }
    public void TurnRightEnd()
    {
        turnright = false;
    }
    public void JumpBegin()
    {
        jump = true;
    }
    public void JumpEnd()
    {
        jump = false;
    }
    public void ConductF()
    {
        SetKey(KeyCode.F);
    }
    public void ConductX()
    {
        SetKey(KeyCode.X);
    }

}
