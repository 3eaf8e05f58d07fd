/*
 * Closes the shop, hiding all item buttons and refreshing the gold label.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuiButtonShop : MonoBehaviour
{
    public void MouseClick()
    {
        ButtonShop.CloseAll();
    }
}
