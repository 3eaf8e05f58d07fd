/*
 * Handles the hard choice: hides all three choice buttons, marks the drop-down closed so the next
 * ButtonDifficulty click reopens it, stores difficulty 3 for ButtonRestart and updates the label.
 */
using UnityEngine;
using UnityEngine.UI;



public class HardButtonDiffulty : MonoBehaviour
{

    public void OnClick()
    {
        GameObject.Find("ButtonDifficultyHard").transform.localScale = new Vector3(0, 0, 0);
        GameObject.Find("ButtonDifficultyNormal").transform.localScale = new Vector3(0, 0, 0);
        GameObject.Find("ButtonDifficultyEasy").transform.localScale = new Vector3(0, 0, 0);
        ButtonDifficulty.open = false;
        ButtonDifficulty.difficulty = 3;
        GameObject.Find("ButtonDifficultyText").GetComponent<Text>().text = "选择难度：困难";
    }
}
