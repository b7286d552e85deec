using UnityEngine;
#if UNITY_EDITOR
using UnityEditor;
#endif

public class characterunblockingItem : collectableItems,Spawnable,characterUnblockable
{
    public Sprite itemSprite;
    public int characterIndex;
    public int ammountToUnlock;
    GoogleAnalyticsV4 googleAnalytics;
    public bool isSpawnable()
    {
        return PlayerPrefs.GetInt("isSpawnable"+name, 1) == 1;
    }

    public void onPlayerCollision()
    {
        base.onPlayerCollision();
        tryToUnlock();
    }

    public void tryToUnlock()
    {
        if (getAmmount() >= ammountToUnlock)
        {
            PlayerPrefs.SetInt("isSpawnable" + name, 0);
            unblockCharacter(characterIndex);
        }
    }

    public void unblockCharacter(int index)
    {
        PlayerPrefs.SetInt("isPlayer" + index + "Purchased", 1);
        AllMissions.currentMission.CheckAchievements(MissionActionType.NEW_CHARACTER_UNLOCKED, 0, null);
        googleAnalytics = GameObject.FindGameObjectWithTag("Analytics").GetComponent<GoogleAnalyticsV4>();
        googleAnalytics.LogEvent("Main menu", "Animal purchased", "Purchased with items", 0L);
        googleAnalytics.DispatchHits();
    }

    public int howMuchMore()
    {
        return ammountToUnlock - getAmmount();
    }
}
