/*
 * Places this skill button 400 reference pixels left of the bottom-right corner and shows or hides
 * its explanation object on hover by scaling it between one and zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonAttack : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        UIadaptive uiadaptive = new UIadaptive();
        transform.position = uiadaptive.PositionAdaptive(-400, 75, UIadaptive.Dependence.rightdown);
        transform.localScale = uiadaptive.ScaleAdaptive();
    }
    public void MouseEnter()
    {
        GameObject.Find("ButtonAttackExplain").transform.localScale = new Vector3(1,1,1);
    }
    public void MouseExit()
    {
        GameObject.Find("ButtonAttackExplain").transform.localScale = new Vector3(0, 0, 0);
    }
    public void MouseClick()
    {
        // A click with no points left does nothing, and each successful click trades exactly one
        // point for one level.
        if(Player.skillpoint > 0)
        {
            Player.skillpoint--;
            Skills.BallThrow.skilllv++;
        }
    }
}
