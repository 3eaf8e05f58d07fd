/*
 * Sells a BallDamage item for 40 gold: deducts the price, clones the scene's BallDamage object two
 * units above the player with its height capped at 3, then closes the shop.
 */
using UnityEngine;
using UnityEngine.UI;

public class DamageButtonSHop : MonoBehaviour
{
    private int price = 40;
    public void MouseClick()
    {
        if (Player.gold < price)
        {
            return;
        }
        Player.gold -= price;
        GameObject gameobject = Instantiate(GameObject.Find("BallDamage"),Player.myposition + new Vector3(0,2,0),Player.myrotation);
        if(gameobject.transform.position.y > 3)
        {
            gameobject.transform.position = new Vector3(Player.myposition.x, 3, Player.myposition.z);
        }
        ButtonShop.CloseAll();
    }
}
