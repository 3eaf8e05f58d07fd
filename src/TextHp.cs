using UnityEngine;
using UnityEngine.UI;

public class TextHp : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        UIadaptive uiadaptive = new UIadaptive();
        transform.position = uiadaptive.PositionAdaptive(55, 35,UIadaptive.Dependence.middledown);
        transform.localScale = uiadaptive.ScaleAdaptive();
    }

    // Update is called once per frame
    void Update()
    {
        // The casts drop fractional HP for display, so 99.7 shows as 99.
        GetComponent<Text>().text = "   HP:" + (int)Player.hp + "/" + (int)Player.hpmax;
    }
}
