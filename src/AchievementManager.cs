using System.Collections.Generic;
using System.IO;

/// <summary>
/// Gives the one BasicAchievement of each id. They are built on first use from the embedded
/// Achievements.txt: one "id|display name|count" line each, an empty count meaning not counted.
/// </summary>
public static class AchievementManager
{
    static Dictionary<string, BasicAchievement> achievements;

    public static BasicAchievement GetAchievement(string id)
    {
        if (achievements == null)
            Load();

        return achievements[id];
    }

    static void Load()
    {
        achievements = new Dictionary<string, BasicAchievement>();

        using (Stream stream = typeof(AchievementManager).Assembly.GetManifestResourceStream("Achievements.txt"))
        using (StreamReader reader = new StreamReader(stream))
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                // Lines starting with # are comments.
                if (line.Trim().Length == 0 || line.StartsWith("#"))
                    continue;

                string[] fields = line.Split('|');
                int goal;
                bool isIncremental = int.TryParse(fields[2], out goal);
                achievements[fields[0]] = new BasicAchievement(fields[0], fields[1], isIncremental ? goal : 1, isIncremental);
            }
        }
    }
}
