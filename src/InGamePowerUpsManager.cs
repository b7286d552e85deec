/*
 * Keeps static counts of four power-ups and shows them on the HUD, each with a text and a
 * not-active overlay shown at zero. AddPowerUp raises a count. LaunchPowerUp, given a name string,
 * spends one only if the count is positive and the matching PlayerController launch returns true,
 * then plays its animation and queues its display name. Update shows queued names one at a time,
 * two seconds apart, and the HUD is redrawn a second after each launch. The counts are static, so
 * every instance shares them and they persist across scene loads.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class InGamePowerUpsManager : MonoBehaviour
{
    public static int ShieldCount { get; set; }

    public static int ForceFieldCount { get; set; }

    public static int MagnetCount { get; set; }

    public static int MultiplierCount { get; set; }

    public Text shieldText;

    public Text forceFieldText;

    public Text magnetText;

    public Text multiplierText;

    public GameObject magnetNotActive;

    public GameObject multiplierNotActive;

    public GameObject shieldNotActive;

    public GameObject forceFieldNotActive;

    public PlayerController playerController;

    public Animator magnetAnimator;

    public Animator multiplierAnimator;

    public Animator shieldAnimator;

    public Animator forceFieldAnimator;

    public Animator nameAnimator;

    public Text nameText;

    /// <summary>
    /// Cleared while a name is on screen and set again 2 s later by ResetCanShowName, which gates
    /// Update.
    /// </summary>
    private bool canShowName;

    /// <summary>
    /// Names waiting to show, taken from the front so quick launches appear in order.
    /// </summary>
    List<string> namesToDisplayList = new List<string>();

    #region Monobehaviour Methods

    void Start()
    {
        canShowName = true;
        AssignValues();
    }

    void Update()
    {
        // At most one name starts per 2 s, so three quick launches show at about 0, 2 and 4 s.
        if (namesToDisplayList.Count > 0 && canShowName)
        {
            canShowName = false;
            nameText.text = namesToDisplayList[0];
            namesToDisplayList.RemoveAt(0);
            nameAnimator.SetTrigger("NameShow");
            Invoke("ResetCanShowName", 2.0f);
        }
    }

    #endregion // Monobehaviour methods

    #region Private Methods

    // Reset name to display possibility
    private void ResetCanShowName()
    {
        canShowName = true;
    }

    #endregion // Private methods

    #region Public Methods

    public void AssignValues()
    {
        // Hides all four overlays, then shows again each one whose count is zero, so an overlay
        // never stays on after its count rises.
        shieldNotActive.SetActive(false);
        forceFieldNotActive.SetActive(false);
        magnetNotActive.SetActive(false);
        multiplierNotActive.SetActive(false);
         
            shieldText.text = ShieldCount.ToString();
            forceFieldText.text = ForceFieldCount.ToString();
            magnetText.text = MagnetCount.ToString();
            multiplierText.text = MultiplierCount.ToString();
        

        if (ShieldCount == 0)
        {
            shieldNotActive.SetActive(true);
            
        }

        if (ForceFieldCount == 0)
        {
            forceFieldNotActive.SetActive(true);
            
        }

        if (MagnetCount == 0)
        {
            magnetNotActive.SetActive(true);
            
        }

        if (MultiplierCount == 0)
        {
            multiplierNotActive.SetActive(true);
            
        }
    }

    // Add chosen powerup to the counter
    public void AddPowerUp(InGamePowerUp powerUp)
    {
        // A value outside these four cases changes no count but still refreshes the HUD.
        switch (powerUp)
        {
            case InGamePowerUp.Multiplier:
                MultiplierCount++;
                break;
            case InGamePowerUp.Magnet:
                MagnetCount++;
                break;
            case InGamePowerUp.Shield:
                ShieldCount++;
                break;
            case InGamePowerUp.ForceField:
                ForceFieldCount++;
                break;
        }

        AssignValues();
    }

    // Launch chosen powerup
    public void LaunchPowerUp(string powerUp)
    {
        // Matches exact strings, so any other text launches nothing. The refresh after 1 s means
        // the shown count lags the decrement.
        switch (powerUp)
        {
            case "Multiplier":
                LaunchMultiplier();
                break;
            case "Magnet":
                LaunchMagnet();
                break;
            case "Shield":
                LaunchShield();
                break;
            case "ForceField":
                LaunchForceField();
                break;
        }

        Invoke("AssignValues", 1f);
    }

    private void LaunchMultiplier()
    {
        if (MultiplierCount > 0)
        {
            // The count drops only when the player controller accepts the launch, so a refused
            // launch costs nothing. The other three launchers follow the same pattern.
            if (playerController.LaunchMultiplier())
            {
                multiplierAnimator.SetTrigger("ImageShow");
                namesToDisplayList.Add("Multiplier");
                MultiplierCount--;
            }
        }
    }

    private void LaunchMagnet()
    {
        if (MagnetCount > 0)
        {
            if (playerController.LaunchMagnet())
            {
                magnetAnimator.SetTrigger("ImageShow");
                namesToDisplayList.Add("Magnet");
                MagnetCount--;
            }
        }
    }

    private void LaunchShield()
    {
        if (ShieldCount > 0)
        {
            if (playerController.LaunchShield())
            {
                shieldAnimator.SetTrigger("ImageShow");
                namesToDisplayList.Add("Shield");
                ShieldCount--;
            }
        }
    }

    private void LaunchForceField()
    {
        if (ForceFieldCount > 0)
        {
            if (playerController.LaunchForceField())
            {
                forceFieldAnimator.SetTrigger("ImageShow");
                // The shown name has a space, unlike the "ForceField" key used by LaunchPowerUp.
                namesToDisplayList.Add("Force field");
                ForceFieldCount--;
            }
        }
    }

    #endregion // Public methods
}
