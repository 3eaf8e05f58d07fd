using UnityEngine;

public class RightControl : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        UIadaptive uiadaptive = new UIadaptive();
        // Negative x measures inward from the right edge, mirroring LeftControl.
        transform.position = uiadaptive.PositionAdaptive(-250, 250, UIadaptive.Dependence.rightdown);
        transform.localScale = uiadaptive.ScaleAdaptive();
    }
}
