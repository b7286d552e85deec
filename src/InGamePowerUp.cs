/// <summary>
/// Power-ups the player can launch during a run.
/// </summary>
public enum InGamePowerUp
{
    Multiplier,
    Magnet,
    Shield,
    ForceField
}
