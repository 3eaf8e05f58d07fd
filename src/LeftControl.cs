/*
 * Anchors this object 250 reference pixels up and right of the bottom-left corner, scaled to
 * screen height.
 */
using UnityEngine;

public class LeftControl : MonoBehaviour
{

    void Start()
    {
        UIadaptive uiadaptive = new UIadaptive();
        transform.position = uiadaptive.PositionAdaptive(250, 250, UIadaptive.Dependence.leftdown);
        transform.localScale = uiadaptive.ScaleAdaptive();
    }

}
