/*
 * Places this skill button 250 reference pixels left of the bottom-right corner and shows or hides
 * its explanation object on hover by scaling it between one and zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonForelight : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        UIadaptive uiadaptive = new UIadaptive();
        transform.position = uiadaptive.PositionAdaptive(-250, 75, UIadaptive.Dependence.rightdown);
        transform.localScale = uiadaptive.ScaleAdaptive();
    }
    public void MouseEnter()
    {
        GameObject.Find("ButtonForeLightTextExplain").transform.localScale = new Vector3(1, 1, 1);
    }
    public void MouseExit()
    {
        GameObject.Find("ButtonForeLightTextExplain").transform.localScale = new Vector3(0, 0, 0);
    }
    public void MouseClick()
    {
        // Each click spends one skill point on Skills.LightBurst; with none left the click is
        // ignored.
        if (Player.skillpoint > 0)
        {
            Player.skillpoint--;
            Skills.LightBurst.skilllv++;
        }
    }
}
