/*
 * One row of the melody menu. It shows a melody's name and best score; when its practice button is
 * clicked, it hides the menu and tells Piano to play that melody's ID.
 */
using UnityEngine;
using UnityEngine.UI;

public class MelodyItemList : MonoBehaviour {

    public Text descriptionText;
    public Text nameText;
    public Button practiceButton;

    private string name;
    private string description;

    private Animator menuAnimator;

    void Start()
    {
        menuAnimator = GameObject.FindGameObjectWithTag("PianoMenu").GetComponent<Animator>();
    }

    public void OnButtonClicked(int melodyID)
    {
        menuAnimator.SetTrigger("Hide");

        Piano pianoScript = GameObject.FindGameObjectWithTag("Piano").GetComponent<Piano>();
        pianoScript.Play(melodyID);
    }

    public void AssignValues(string name, float score, int melodyID)
    {
        this.name = name;
        description = "Best score: " + score + "%";

        // Each call adds another listener capturing melodyID; LoadList creates a fresh item for
        // every call.
        practiceButton.onClick.AddListener(() => OnButtonClicked(melodyID));

        LoadToShow();
    }

    void LoadToShow()
    {
        descriptionText.text = description;
        nameText.text = name;
    }
}
