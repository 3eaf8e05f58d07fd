/*
 * Toggles a drop-down of three difficulty choice buttons, showing them at scale one and hiding
 * them at scale zero, and holds the chosen difficulty in a static that ButtonRestart reads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class ButtonDifficulty : MonoBehaviour
{
    /// <summary>
    /// Shared with the three choice buttons, which reset it to false when they close the drop-down.
    /// </summary>
    public static bool open;
    // Start is called before the first frame update
    void Start()
    {
        UIadaptive uiadaptive = new UIadaptive();
        transform.position = uiadaptive.PositionAdaptive(420, 30, UIadaptive.Dependence.leftdown);
        transform.localScale = uiadaptive.ScaleAdaptive();
    }

    public void OnClick()
    {
        if(open == false)
        {
            GameObject.Find("ButtonDifficultyHard").transform.localScale = new Vector3(1, 1, 1);
            GameObject.Find("ButtonDifficultyNormal").transform.localScale = new Vector3(1, 1, 1);
            GameObject.Find("ButtonDifficultyEasy").transform.localScale = new Vector3(1, 1, 1);
            open = true;
        }
        else
        {
            GameObject.Find("ButtonDifficultyHard").transform.localScale = new Vector3(0, 0, 0);
            GameObject.Find("ButtonDifficultyNormal").transform.localScale = new Vector3(0, 0, 0);
            GameObject.Find("ButtonDifficultyEasy").transform.localScale = new Vector3(0, 0, 0);
            open = false;
        }
    }
    /// <summary>
    /// Set to 1, 2 or 3 by the choice buttons and read by ButtonRestart; starts at 2.
    /// </summary>
    public static int difficulty = 2;
}
