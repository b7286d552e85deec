using UnityEngine;

public class ProgressBar : MonoBehaviour {

	// Extra power-up time as a fraction (0.5 = half as long again), set by the chosen character.
	public static float magnetBonus;
	public static float multiplierBonus;
	public static float carpetBonus;
	public static float shieldBonus;
	public static float forceFieldBonus;
}
