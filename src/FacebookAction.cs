/// <summary>
/// What the Facebook scene is opened for; each value is the index of its panel in FBHolder.panels.
/// </summary>
public enum FacebookAction
{
    INVITE_FRIENDS,
    SHARE_SCORE
}
