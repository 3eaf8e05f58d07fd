/*
 * On click, moves the player back to its stored start position, hides the difficulty button, and
 * resets the player's static stats to the preset for the difficulty held in ButtonDifficulty.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ButtonRestart : MonoBehaviour
{
    public static bool restart;
    // Start is called before the first frame update
    void Start()
    {
        UIadaptive uiadaptive = new UIadaptive();
        transform.position = uiadaptive.PositionAdaptive(120, 30, UIadaptive.Dependence.leftdown);
        transform.localScale = uiadaptive.ScaleAdaptive();
    }

    public void OnClick()
    {
        FindObjectOfType<Player>().transform.position = Player.originalposition;
        GameObject.Find("ButtonDifficulty").transform.localScale = Vector3.zero;
        // Each branch sets hp equal to hpmax, so the run starts at full health; a difficulty other
        // than 1, 2 or 3 leaves every stat unchanged.
        if(ButtonDifficulty.difficulty == 1)
        {
            Player.hpmax = 1600;
            Player.hp = 1600;
            Player.expmax = 80;
            Player.speedmultiplier = 1.1f;
            Player.damagemultiplier = 1.5f;
        }
        if (ButtonDifficulty.difficulty == 2)
        {
            Player.hpmax = 1200;
            Player.hp = 1200;
            Player.expmax = 90;
            Player.speedmultiplier = 1.0f;
            // Normal sets both multipliers; hard sets hp recovery to zero, so no recovery is
            // scaled in.
            Player.hprecovermultiplier = 1.2f;
            Player.damagemultiplier = 1.2f;
        }
        if (ButtonDifficulty.difficulty == 3)
        {
            Player.hpmax = 800;
            Player.hp = 800;
            Player.expmax = 110;
            Player.speedmultiplier = 0.9f;
            Player.hprecovermultiplier = 0;
        }
    }
}
