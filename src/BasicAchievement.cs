using UnityEngine;

/// <summary>
/// One achievement (mission task, daily or hidden). Progress and the unlocked flag are read from
/// PlayerPrefs on each access, under keys made from the id, so they outlive scene loads.
/// </summary>
public class BasicAchievement
{
    string progressKey;
    string unlockedKey;
    int goal;

    public string Name { get; private set; }

    /// <summary>
    /// Counted tasks step towards the goal; the others unlock on their first Increment.
    /// </summary>
    public bool IsIncremental { get; private set; }

    public BasicAchievement(string id, string name, int goal, bool isIncremental)
    {
        progressKey = "Achievement_" + id + "_progress";
        unlockedKey = "Achievement_" + id + "_unlocked";
        Name = name;
        this.goal = goal;
        IsIncremental = isIncremental;
    }

    public bool IsLocked
    {
        get { return PlayerPrefs.GetInt(unlockedKey, 0) == 0; }
    }

    /// <summary>
    /// x is the count done so far, y the count needed.
    /// </summary>
    public Vector2 Progress
    {
        get { return new Vector2(PlayerPrefs.GetInt(progressKey, 0), goal); }
    }

    /// <summary>
    /// Adds one and unlocks at the goal. Does nothing once unlocked.
    /// </summary>
    public void Increment()
    {
        if (!IsLocked)
            return;

        if (!IsIncremental)
        {
            Unlock();
            return;
        }

        int done = PlayerPrefs.GetInt(progressKey, 0) + 1;
        PlayerPrefs.SetInt(progressKey, done);
        if (done >= goal)
            Unlock();
    }

    public void Unlock()
    {
        PlayerPrefs.SetInt(unlockedKey, 1);
    }

    /// <summary>
    /// Locks it again and clears the progress, as for a new day or a failed run.
    /// </summary>
    public void Lock()
    {
        PlayerPrefs.SetInt(unlockedKey, 0);
        PlayerPrefs.SetInt(progressKey, 0);
    }
}
