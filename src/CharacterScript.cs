/*
 * Holds a playable character's shop data and its start-of-run bonuses. The nested Bonuses block
 * does two jobs: SetBonusesText writes a readable summary into the Text found by the
 * BonusDescription tag, and GiveBonuses copies every value into static fields of the power-up,
 * game, progress-bar and player controllers before a run. The outer methods only forward to that
 * block. The static description field is shared by all characters and is reassigned on each call,
 * so the last character to render its text holds it.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharacterScript : MonoBehaviour
{
    public static Text description;

    public string Name;
    public int PriceInCoins;
    public int PriceInGems;
    public characterunblockingItem unblockingItem;
    public float StandingHeight;
    public Texture[] playerTextures;
    public Transform inGameTransform;
    public RuntimeAnimatorController inGameAnimator;
    public float inGameScale;
    public Bonuses bonuses;

    [System.Serializable]
    public class Bonuses
    {
        /// <summary>
        /// Base chance, in percent, added to both the barrel and the pot bonus; the default is 15.
        /// </summary>
        public int startingCoinInObstaclesProb = 15;//monet w containerach
        public int magnetCount;//gase
        public int multiplierCount;//gase
        public int shieldCount;//gase
        public int forceFieldCount;//gase
        public int inBarrelCoinProb;//monety
        public int inPotCoinProb;//monety
        /// <summary>
        /// Time bonuses are stored as extra fractions: the text shows 1 + bonus, so 0.5 reads as x
        /// 1.5.
        /// </summary>
        public float magnetTimeBonus;//mnozniki
        public float multiplierTimeBonus;//mnozniki
        public float shieldTimeBonus;//mnozniki
        public float forceFieldTimeBonus;//mnozniki
        public float carpetTimeBonus;
        public float speedBonus;
        /// <summary>
        /// Zero still gives one shield collision, because GiveBonuses clamps the value to at least
        /// 1.
        /// </summary>
        public int shieldCollisionCount;
        public bool isFireDestroyer;
        /// <summary>
        /// Tracks whether any line has been written yet, so a newline goes only between lines and
        /// the fallback text is used when nothing matched.
        /// </summary>
        bool hasBonuses = false;

        public void SetBonusesText()
        {

            // Without a tagged BonusDescription object the method does nothing and the text is
            // left as it was.
            if (GameObject.FindGameObjectWithTag("BonusDescription"))
            {
                // Reset because the flag is a field and would otherwise carry over from a previous
                // call.
                hasBonuses = false;
                description = GameObject.FindGameObjectWithTag("BonusDescription").GetComponent<Text>();
                // The text is rebuilt from empty on every call, so repeated calls do not pile up
                // lines.
                description.text = string.Empty;

                if (isFireDestroyer)
                {
                    description.text += "Shurrikens put the\n fire out";
                    hasBonuses = true;
                }

                // Zero counts are hidden; any non-zero value, even a negative one, adds a line.
                if (magnetCount != 0)//GASY
                {
                    if (hasBonuses)
                        description.text += "\n";
                    description.text += "Magnet x" + magnetCount;
                    hasBonuses = true;
                }

                if (multiplierCount != 0)
                {
                    if (hasBonuses)
                        description.text += "\n";
                    description.text += "Multiplier x" + multiplierCount;
                    hasBonuses = true;
                }

                if (shieldCount != 0)
                {
                    if (hasBonuses)
                        description.text += "\n";
                    description.text += "Shield x" + shieldCount;
                    hasBonuses = true;
                }

                if (forceFieldCount != 0)
                {
                    if (hasBonuses)
                        description.text += "\n";
                    description.text += "Force field x" + forceFieldCount;
                    hasBonuses = true;
                }

                if (inBarrelCoinProb != 0)//MONETKI
                {
                    if (hasBonuses)
                        description.text += "\n";
                    // Shows the combined chance, e.g. base 15 plus a bonus of 10 reads as 25%.
                    description.text += "Coin in barrel \nprobability = " + (startingCoinInObstaclesProb + inBarrelCoinProb) + "%";
                    hasBonuses = true;
                }


                if (inPotCoinProb != 0)
                {
                    if (hasBonuses)
                        description.text += "\n";
                    description.text += "Coin in pot \nprobability = " + (startingCoinInObstaclesProb + inPotCoinProb) + "%";
                    hasBonuses = true;
                }

                if (magnetTimeBonus != 0f) //MNOZNIKI CZASU
                {
                    if (hasBonuses)
                        description.text += "\n";
                    // The display adds one to the bonus, so a magnetTimeBonus of 0.25 reads as x
                    // 1.25.
                    description.text += "Magnet time x " + (1f + magnetTimeBonus);
                    hasBonuses = true;
                }

                if (multiplierTimeBonus != 0f)
                {
                    if (hasBonuses)
                        description.text += "\n";
                    description.text += "Multiplier time x " + (1f + multiplierTimeBonus);
                    hasBonuses = true;
                }

                if (shieldTimeBonus != 0f)
                {
                    if (hasBonuses)
                        description.text += "\n";
                    description.text += "Shield time x " + (1f + shieldTimeBonus);
                    hasBonuses = true;
                }

                if (forceFieldTimeBonus != 0f)
                {
                    if (hasBonuses)
                        description.text += "\n";
                    description.text += "Force field time x " + (1f + forceFieldTimeBonus);
                    hasBonuses = true;
                }


                if (carpetTimeBonus != 0f)
                {
                    if (hasBonuses)
                        description.text += "\n";
                    description.text += "Carpet bonus time x " + (1f + carpetTimeBonus);
                    hasBonuses = true;
                }
                if (speedBonus != 0f)
                {
                    if (hasBonuses)
                        description.text += "\n";
                    // Only the presence of a speed bonus is shown, not its value.
                    description.text += "Slower acceleration";
                    hasBonuses = true;
                }



                if (shieldCollisionCount != 0)//AMTARCZY
                {
                    if (hasBonuses)
                        description.text += "\n";
                    description.text += "Number of shield \ncollisons = " + shieldCollisionCount + "";
                    hasBonuses = true;
                }

                // Fallback when no field above produced a line.
                if (!hasBonuses)
                    description.text += "No extra bonuses";
            }
        }

        public void GiveBonuses()
        {
            // Every field is copied whether zero or not, so values from a previously chosen
            // character are overwritten.
            InGamePowerUpsManager.MagnetCount = magnetCount;
            InGamePowerUpsManager.MultiplierCount = multiplierCount;
            InGamePowerUpsManager.ShieldCount = shieldCount;
            InGamePowerUpsManager.ForceFieldCount = forceFieldCount;
            // The barrel and pot chances include the base even with no bonus, e.g. 0 + 15 = 15.
            GameController.coinInBarrelProbability = inBarrelCoinProb + startingCoinInObstaclesProb;
            GameController.coinInPotProbability = inPotCoinProb + startingCoinInObstaclesProb;
            ProgressBar.magnetBonus = magnetTimeBonus;
            ProgressBar.multiplierBonus = multiplierTimeBonus;
            ProgressBar.carpetBonus = carpetTimeBonus;
            ProgressBar.shieldBonus = shieldTimeBonus;
            ProgressBar.forceFieldBonus = forceFieldTimeBonus;
            // Clamped so the player starts with at least one shield collision: 0 gives 1, 3 stays
            // 3.
            PlayerController.StartingShieldCount = Mathf.Max(1, shieldCollisionCount);
            PlayerController.increaseSpeedTimeBonus = speedBonus;
            GameController.isFireDestroyer = isFireDestroyer;
        }
    }

    /// <summary>
    /// Forwards to the Bonuses block held in the bonuses field.
    /// </summary>
    public void SetBonusesText()
    {
        bonuses.SetBonusesText();
    }

    public void GiveBonuses()
    {
        bonuses.GiveBonuses();
    }
}
