using UnityEngine;
public class Barhp : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        UIadaptive uiadaptive = new UIadaptive();
        transform.position = uiadaptive.PositionAdaptive(0, 8, UIadaptive.Dependence.middledown);
        transform.localScale = uiadaptive.ScaleAdaptive();
    }

    // Update is called once per frame
    void Update()
    {
        UIadaptive uiadaptive = new UIadaptive();
        // Scales x by hp / hpmax and shifts the bar left by half the width lost from a 600-pixel
        // bar, which keeps the left edge fixed. At half health the offset is -150.
        transform.localScale = new Vector3(uiadaptive.ScaleAdaptive().x * Player.hp / Player.hpmax ,uiadaptive.ScaleAdaptive().y, 1);
        transform.position = uiadaptive.PositionAdaptive(-0.5f *(1- Player.hp / Player.hpmax) * 600, 8,UIadaptive.Dependence.middledown);
    }
}
