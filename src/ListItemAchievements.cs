/*
 * Row in an achievements list: AssignValues stores a name, reward text and completion flag, then
 * immediately pushes them to the UI.
 */
using UnityEngine;
using UnityEngine.UI;

public class ListItemAchievements : MonoBehaviour
{
    public Text description;
    public Text rewardText;
    public GameObject tickMark;
    public GameObject darkBG;
    string name;
    string reward;
    bool isCompleted;
    void Start()
    {

    }

    void Update()
    {

    }

    public void AssignValues(string name, string reward, bool isCompleted)
    {
        this.name = name;
        this.reward = reward;
        this.isCompleted = isCompleted;
        LoadToShow();
    }

    void LoadToShow()
    {
        description.text = name;
        rewardText.text = reward;
        // A completed row shows the tick and hides the dark background; an open row is the
        // reverse.
        tickMark.SetActive(isCompleted);
        darkBG.SetActive(!isCompleted);
    }
}
