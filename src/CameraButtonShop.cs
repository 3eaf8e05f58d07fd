/*
 * Sells a three-step camera upgrade: the first purchase clones BallCamera above the player, the
 * next two widen FloatCamera's field of view and then set both cameras' viewports, each step
 * charging the current price before updating the label and the next price.
 */
using UnityEngine;
using UnityEngine.UI;

public class CameraButtonShop : MonoBehaviour
{
    public static int level;
    /// <summary>
    /// Price of the next step: 30, then 60, then 20, then 0 once level reaches 3.
    /// </summary>
    private int price = 30;
    // Start is called before the first frame update
    void Start()
    {
        level = 0;
    }

    public void MouseClick()
    {
        if(Player.gold < price)
        {
            return;
        }
        // Levels are tested from highest to lowest so one click advances one step; testing 0 first
        // would let the incremented level fall into the next block in the same click.
        if (level == 2)
        {
            GameObject.Find("FloatCamera").GetComponent<Camera>().fieldOfView = 110;
            GameObject.Find("FloatCameraExtended").GetComponent<Camera>().rect = new Rect(0f, 0.05f, 0.25f, 0.32f);
            GameObject.Find("FloatCamera").GetComponent<Camera>().rect = new Rect(0f, 0.05f, 0.25f, 0.32f);
            Player.gold -= price;
            GameObject.Find("TextButtonShopCamera").GetComponent<Text>().text = "<空>";
            ButtonShop.CloseAll();
            level++;
            price = 0;
        }
        if (level == 1)
        {
            GameObject.Find("FloatCamera").GetComponent<Camera>().fieldOfView = 120;
            Player.gold -= price;
            GameObject.Find("TextButtonShopCamera").GetComponent<Text>().text = "再次升级你的悬浮摄像机——$20";
            ButtonShop.CloseAll();
            price = 20;
            level++;
        }
        if (level == 0)
        {
            Player.gold -= price;
            GameObject gameobject = Instantiate(GameObject.Find("BallCamera"), Player.myposition + new Vector3(0, 2, 0), Player.myrotation);
            if (gameobject.transform.position.y > 3)
            {
                gameobject.transform.position = new Vector3(Player.myposition.x, 3, Player.myposition.z);
            }
            ButtonShop.CloseAll();
            GameObject.Find("TextButtonShopCamera").GetComponent<Text>().text = "升级你的悬浮摄像机——$60";
            level++;
            price = 60;
        }
    }
}
