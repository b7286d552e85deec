/*
 * Runs a daily word challenge: each new day a five-letter word is drawn without repeats until the
 * list is used up, and the player collects its letters. Progress lives in PlayerPrefs (word index,
 * draw date, collected letters as ints, reward streak). The static lists and instance let gameplay
 * code add letters through RefreshDailyChallenge, while CheckForBonus pays once per day when the
 * counts match. Start decides whether to draw, restores letters, rebuilds the target letters and
 * blanks already collected ones on screen.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Text;
using System;

public class DailyChallenge : MonoBehaviour
{
    /// <summary>
    /// Set in Awake so other scripts can reach the single instance.
    /// </summary>
    public static DailyChallenge Static;
    string[] words = { "ninja", "sport", "hello", "happy", "badly", "dance", "earth", "faith", "giant", "habit", "ideal", "judge", "knock", "later", "major", "night", "ocean", "paper", "quick", "rapid", "salad", "taste", "urban", "value", "watch" };

    public Text wordText;
    public Text wordCollectedText;
    DateTime dailyChallengeDay;
    DateTime today;
    long longDailyChallengeDay;
    public static List<char> lettersToCollect;
    public static List<char> lettersCollected;
    string word;
    public GameObject tryToCollect;
    public GameObject timeLeft;
    public GameObject[] ticks;
    public int[] dailyRewards;
    bool wasRewardedToday;

    /// <summary>
    /// Index into dailyRewards of the last paid day; -1 means none yet, and SetTicks lights ticks 0
    /// through this value.
    /// </summary>
    int lastDayRewarded = -1;

    void Awake()
    {
        Static = this;
    }

    int DrawWordIndex()
    {
        int newIndex;
        int[] prevIndexes = PlayerPrefsX.GetIntArray("Previous daily challenge indexes", -1, 1);
        // With no history, or every word used, the history starts again; else the do-while retries
        // while the pick is already in the history.
        if (prevIndexes[0] == -1 || prevIndexes.Length == words.Length)
        {
            prevIndexes = new int[1];
            newIndex = UnityEngine.Random.Range(0, words.Length);
            prevIndexes[0] = newIndex;
            PlayerPrefsX.SetIntArray("Previous daily challenge indexes", prevIndexes);
        }
        else
        {
            // The new array holds the history and, in one slot more, the new index.
            int[] array = new int[prevIndexes.Length + 1];
            prevIndexes.CopyTo(array, 0);
            do
                newIndex = UnityEngine.Random.Range(0, words.Length);
            while (Array.Exists(prevIndexes, element => element == newIndex)); // check if the same
            array[prevIndexes.Length] = newIndex; // append new element to array
            PlayerPrefsX.SetIntArray("Previous daily challenge indexes", array);
        }

        return newIndex;
    }

    void SetTicks()
    {
        // Ticks are lit up to and including lastDayRewarded, e.g. 2 lights ticks 0, 1 and 2.
        for (int i = 0; i <= lastDayRewarded; i++)
        {
            ticks[i].SetActive(true);
        }
    }

    void Start()
    {
        bool draw = false;
        // -1 marks no stored word, which forces a draw below even without a saved date.
        int index = PlayerPrefs.GetInt("WordIndex", -1);
        today = System.DateTime.Now;
        if (!string.IsNullOrEmpty(PlayerPrefs.GetString("DailyChallengeDate", string.Empty)))
        {

            longDailyChallengeDay = Convert.ToInt64(PlayerPrefs.GetString("DailyChallengeDate"));
            dailyChallengeDay = DateTime.FromBinary(longDailyChallengeDay);
            TimeSpan difference = today.Subtract(dailyChallengeDay);
            // Comparing days of the month catches a midnight crossing under 24 hours, such as
            // 23:00 to 08:00, where Days is still 0.
            bool isNextDay = today.Day != (dailyChallengeDay.Day);

            if (difference.Days > 0 || isNextDay)
                draw = true;

            // Letters are restored even when a new word will be drawn; the draw branch then
            // discards them.
            LoadCollectedLettersFromMemory();
        }
        else
        {
            dailyChallengeDay = DateTime.Now;
            lettersCollected = new List<char>();
        }

        if (index == -1 || draw)
        {
            index = DrawWordIndex();
            dailyChallengeDay = DateTime.Now;
            // A new word starts with no letters, and the saved letters, index, date and reward
            // flag are written together so a restart sees the same day.
            lettersCollected = new List<char>();

            SaveCollectedLettersToMemory();
            PlayerPrefs.SetInt("WordIndex", index);
            PlayerPrefs.SetString("DailyChallengeDate", dailyChallengeDay.ToBinary().ToString());
            PlayerPrefs.SetInt("Was Rewarded Today", 0);
            PlayerPrefs.Save();
        }

        // Loaded after any draw, so the just-cleared reward flag is the one read.
        lastDayRewarded = PlayerPrefs.GetInt("Last Day Rewarded", -1);
        wasRewardedToday = Convert.ToBoolean(PlayerPrefs.GetInt("Was Rewarded Today", 0));
        word = words[index].ToUpper();
        SetLettersToCollect(words[index]);
        // Both texts get the full word; DrawCollectedLetters then blanks letters in wordText only.
        SetTextOnScreen(word);
        Debug.Log("LASDAY " + lastDayRewarded);

        SetTicks();
        DrawCollectedLetters();
        displayText();
    }

    void displayText()
    {
        if (wasRewardedToday)
        {
            timeLeft.SetActive(true);
            tryToCollect.SetActive(false);
        }
        else
        {
            timeLeft.SetActive(false);
            tryToCollect.SetActive(true);
        }
    }

    public void CheckForBonus()
    {
        // A completed challenge pays at most once per day; UpdateRewardedDay sets the flag.
        if (!wasRewardedToday)
        {
            // Only counts are compared, e.g. 5 collected letters against the 5 letters of the
            // word.
            if (lettersCollected.Count == lettersToCollect.Count)
            {
                if (lastDayRewarded + 1 < dailyRewards.Length)
                {
                    lastDayRewarded++;
                        GiveCoins(dailyRewards[lastDayRewarded]);
                }
                else
                {
                    // Past the end of the table the streak stays at its length and keeps paying
                    // the last entry, e.g. with 7 rewards, day 8 pays dailyRewards[6].
                    lastDayRewarded = dailyRewards.Length;
                        GiveCoins(dailyRewards[lastDayRewarded - 1]);
                }
                UpdateRewardedDay();
                AllMissions.currentMission.CheckAchievements(MissionActionType.DAILY_CHALLENGE_COMPLETED, 0);
            }
        }
    }

    void UpdateRewardedDay()
    {
        PlayerPrefs.SetInt("Last Day Rewarded", lastDayRewarded);
        PlayerPrefs.SetInt("Was Rewarded Today", 1);
        wasRewardedToday = true;
    }

    void GiveBonus()
    {
        Debug.Log("DAJE GEAD START  ");
        try
        {
            Soomla.Store.StoreInventory.GiveItem("head_start", 1);

        }
        catch (Exception e)
        {
            Debug.Log("Problem with head start update");
        }
    }

    void GiveCoins(int coinsAmount)
    {
        // Amounts above 100 are paid as coins and the rest as gems, e.g. 500 gives 500 coins, 5
        // gives 5 gems.
        if (coinsAmount > 100)
        {
            Debug.Log("DAJE HAJSY  " + coinsAmount);
            try
            {
                Soomla.Store.StoreInventory.GiveItem("currency_coin", coinsAmount);

            }
            catch (Exception e)
            {
                Debug.Log("Problem with coins update");
            }
        }
        else
        {
            Debug.Log("DAJE GEMYY  " + coinsAmount);
            try
            {
                Soomla.Store.StoreInventory.GiveItem("currency_gem", coinsAmount);
            }
            catch (Exception e)
            {
                Debug.Log("Problem with gems update");
            }
        }
    }

    void Update()
    {

    }

    void SetTextOnScreen(string word)
    {
        wordText.text = word;
        wordCollectedText.text = word;
    }

    void RefreshTextOnScreen(string word)
    {
        wordText.text = word;
    }

    void SetLettersToCollect(string word)
    {
        lettersToCollect = new List<char>();
        foreach (char letter in word)
            lettersToCollect.Add(letter);
    }

    void DrawCollectedLetters()
    {
        var wordBuilder = new StringBuilder(word);

        // Each collected letter blanks the first not-yet-blanked position holding it, so two
        // collected L's turn HELLO into HE  O.
        foreach (char c in lettersCollected)
            for (int i = 0; i < word.Length; i++)
                if (word[i] == c && wordBuilder[i] != ' ')
                {
                    wordBuilder[i] = ' ';
                    break;
                }

        // The field now holds the blanked version, not the full word.
        word = wordBuilder.ToString();
        RefreshTextOnScreen(word);
    }

    void SaveCollectedLettersToMemory()
    {
        // Chars are stored as their int codes because the prefs helper saves int arrays.
        char[] arr = lettersCollected.ToArray();
        int[] intArr = new int[arr.Length];

        for (int i = 0; i < arr.Length; i++)
            intArr[i] = arr[i];

        PlayerPrefsX.SetIntArray("Collected Letters", intArr);
        PlayerPrefs.Save();
    }

    void LoadCollectedLettersFromMemory()
    {
        lettersCollected = new List<char>();
        int[] lettersLoaded = PlayerPrefsX.GetIntArray("Collected Letters");

        for (int i = 0; i < lettersLoaded.Length; i++)
        {
            Debug.Log("co my tu mamy?" + (char)lettersLoaded[i]);
            lettersCollected.Add((char)lettersLoaded[i]);
        }
    }

    public void RefreshDailyChallenge(char letter)
    {
        // Adds and saves only; the screen text and the reward check are not updated here.
        lettersCollected.Add(letter);
        SaveCollectedLettersToMemory();
    }
}
