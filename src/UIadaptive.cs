/*
 * Converts positions and scales given for a 1080-pixel-tall reference screen into screen pixels,
 * multiplying by the ratio of the real height to 1080 and offsetting from a chosen anchor corner
 * or edge.
 */
using UnityEngine;

public class UIadaptive
{

    public enum Dependence
    {
        leftup = 1,
        left,
        leftdown,

        middleup,
        middle,
        middledown,

        rightup,
        right,
        rightdown
    }
    /// <summary>
    /// Offsets scale by height only, so on a 1920 by 1080 screen rightdown with x = -400 and y = 75
    /// gives (1520, 75), and at 3840 by 2160 it gives (3040, 150).
    /// </summary>
    public Vector2 PositionAdaptive(float x, float y, Dependence dependence) 
    {
        float screenwidth = Screen.width;
        float screenheight = Screen.height;

        if (dependence == Dependence.rightdown)
        {
            return new Vector2(screenwidth + x * (screenheight / 1080), y * (screenheight / 1080));
        }
        else if (dependence == Dependence.leftdown)
        {
            return new Vector2(x * (screenheight / 1080), y * (screenheight / 1080));
        }
        else if (dependence == Dependence.middledown)
        {
            return new Vector2(screenwidth/2 + x * (screenheight / 1080), y * (screenheight / 1080));
        }
        else if (dependence == Dependence.leftup)
        {
            return new Vector2(x * (screenheight / 1080), screenheight + y * (screenheight / 1080));
        }
        else if (dependence == Dependence.rightup)
        {
            return new Vector2(screenwidth + x * (screenheight / 1080), screenheight + y * (screenheight / 1080));
        }
        // Only five anchors are handled; left, middleup, middle and right fall through to an error
        // log and the origin.
        Debug.LogError("PositionAdaptiveError.");
        return new Vector2(0, 0);
    }
     public Vector3 ScaleAdaptive()
     {
        float scaleheight = Screen.height;
        float scalevalue = scaleheight / 1080;      //计算缩放比例
        return new Vector3(scalevalue, scalevalue, scalevalue);
    }
}
