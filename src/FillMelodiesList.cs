/*
 * Rebuilds the melody menu. It refreshes saved scores, destroys the old entries under the
 * container and instantiates one MelodyItemList prefab per melody with its name, best score and
 * ID.
 */
using UnityEngine;
using System.Collections.Generic;

public class FillMelodiesList : MonoBehaviour {
    public MelodyItemList itemMelodyPref;
    public GameObject listMelodiesContainer;

    List<MelodyItemList> listMelodiesItems = new List<MelodyItemList>();

    void Start()
    {
        // Reading Melodies[0] here requires AllMelodies.Awake to have filled the array already.
        Debug.Log(AllMelodies.Melodies[0].Name);
        LoadList(AllMelodies.Melodies);
    }

    public void LoadList(SoundsSequence[] melodies)
    {
        listMelodiesItems.Clear();
        listMelodiesItems = new List<MelodyItemList>();

        AllMelodies.LoadScores();

        DeleteChildren();

        foreach (SoundsSequence melody in melodies)
        {
            CreateListMelodies(melody.Name, melody.Score, melody.ID);
        }
    }


    private void DeleteChildren()
    {
        // Children are gathered into a list first and destroyed afterwards, rather than destroyed
        // while the transform is being enumerated.
        List<GameObject> allChildren = new List<GameObject>();
        foreach (Transform child in listMelodiesContainer.transform)
        {
            allChildren.Add(child.gameObject);
        }

        allChildren.ForEach(child => Destroy(child));
    }

    private void CreateListMelodies(string name, float score, int melodyID)
    {
        MelodyItemList item = Instantiate(itemMelodyPref) as MelodyItemList;

        item.AssignValues(name, score, melodyID);

        // Passing false keeps the prefab's local position, rotation and scale instead of
        // preserving its world transform under the new parent.
        item.transform.SetParent(listMelodiesContainer.transform, false);

        listMelodiesItems.Add(item);
    }
}
