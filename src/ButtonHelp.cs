/*
 * Anchors the help button 120 reference pixels left of and 30 below the top-right corner, and
 * shows its explanation object while the pointer is over it by scaling it between zero and one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class ButtonHelp : MonoBehaviour
{
    
    // Start is called before the first frame update
    void Start()
    {
        UIadaptive uiadaptive = new UIadaptive();
        transform.position = uiadaptive.PositionAdaptive(-120, -30, UIadaptive.Dependence.rightup);
        transform.localScale = uiadaptive.ScaleAdaptive();
    }

    public void MouseEnter()
    {
        GameObject.Find("ButtonHelpExplain").transform.localScale = new Vector3(1,1,1);
    }
    public void MouseExit()
    {
        GameObject.Find("ButtonHelpExplain").transform.localScale = new Vector3(0, 0, 0);
    }
}
