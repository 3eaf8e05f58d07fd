using UnityEngine;

public class BarhpBackGround : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        UIadaptive uiadaptive = new UIadaptive();
        // Same anchor as Barhp at full health, so the two stay aligned.
        transform.position = uiadaptive.PositionAdaptive(0, 8, UIadaptive.Dependence.middledown);
        transform.localScale = uiadaptive.ScaleAdaptive();
    }

}
