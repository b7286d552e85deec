/// <summary>
/// Game events that the daily achievements listen for.
/// </summary>
public enum DailyAchievementActionType
{
    COINS_COLLECTED,
    SHARE_SCORE,
    USE_SHIELD,
    USE_FORCE_FIELD,
    BEAT_HIGHSCORE
}
