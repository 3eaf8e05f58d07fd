using UnityEngine;

public class TextLv : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        UIadaptive uiadaptive = new UIadaptive();
        // Placed above the HP text, and both sit right of the bar's centre.
        transform.position = uiadaptive.PositionAdaptive(58,80, UIadaptive.Dependence.middledown);
        transform.localScale = uiadaptive.ScaleAdaptive();
    }

}
