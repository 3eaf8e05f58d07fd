/*
 * Anchors the shop button near the top-left corner and opens the shop by scaling its six item
 * buttons to one; the static helpers let the item buttons close the shop again after a purchase.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonShop : MonoBehaviour
{
    void Start()
    {
        UIadaptive uiadaptive = new UIadaptive();
        transform.position = uiadaptive.PositionAdaptive(120, -36, UIadaptive.Dependence.leftup);
        transform.localScale = uiadaptive.ScaleAdaptive();
    }

    public void MouseClick()
    {
        ShowAll();
    }


    /// <summary>
    /// Hiding by zero scale keeps these objects active, which GameObject.Find needs in order to
    /// locate them.
    /// </summary>
    public static void ShowAll()
    {
        GameObject.Find("ButtonShopDamage").transform.localScale = new Vector3(1, 1, 1);
        GameObject.Find("ButtonShopHealth").transform.localScale = new Vector3(1, 1, 1);
        GameObject.Find("ButtonShopHPRecover").transform.localScale = new Vector3(1, 1, 1);
        GameObject.Find("ButtonShopSpeed").transform.localScale = new Vector3(1, 1, 1);
        GameObject.Find("ButtonShopCamera").transform.localScale = new Vector3(1, 1, 1);
        GameObject.Find("ButtonShopQuit").transform.localScale = new Vector3(1, 1, 1);
    }
    public static void CloseAll()
    {
        GameObject.Find("ButtonShopDamage").transform.localScale = new Vector3(0, 0, 0);
        GameObject.Find("ButtonShopHealth").transform.localScale = new Vector3(0, 0, 0);
        GameObject.Find("ButtonShopHPRecover").transform.localScale = new Vector3(0, 0, 0);
        GameObject.Find("ButtonShopSpeed").transform.localScale = new Vector3(0, 0, 0);
        GameObject.Find("ButtonShopCamera").transform.localScale = new Vector3(0, 0, 0);
        GameObject.Find("ButtonShopQuit").transform.localScale = new Vector3(0, 0, 0);
        // Refreshing the gold label here means a purchase that closes the shop also shows the new
        // balance.
        GameObject.Find("TextGold").GetComponent<Text>().text = "GOLD:" + Player.gold;
    }
}
