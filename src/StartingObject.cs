/*
 * Base for start-of-run bonus buttons: it shows the stored balance of ItemId, and each click with
 * stock takes one unit and applies the subclass bonus.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Runtime.Serialization.Formatters.Binary;

public abstract class StartingObject : collectableItems
{
    public Text ammountText;

    void Start()
    {
        ammountText.text = getAmmount() + (string.Empty);
        Debug.Log(Name + getAmmount());
    }

    public void onButtonClick()
    {
        // With a zero balance the click does nothing.
        if (getAmmount() > 0)
        {
            decreaseAmmount();
            giveBonus();
            // Hiding the button stops a second use in the same run.
            this.gameObject.SetActive(false);
        }
    }

    public abstract void giveBonus();
    public void Refresh()
    {
        ammountText.text = getAmmount() + (string.Empty);
    }
}
