/*
 * Drags a list of menu items vertically with the left mouse button while the in-app menu screen is
 * shown. A press records the pointer and every item's position; while held, each frame moves each
 * item by the pointer's vertical travel since the press, and release ends the drag.
 */
using UnityEngine;
using System.Collections.Generic;

public class InAppSlidingMenager : MonoBehaviour {

    public List<GameObject> items = new List<GameObject>();
    Vector2 startMousePosition;
    bool touchStarted = false;
    Vector3[] startingPosition;

    void Start()
    {
        // Sized once in Start; both the press loop and the move loop rely on its length matching
        // items.
        startingPosition = new Vector3[items.Count];
    }

	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Mouse0) && MainMenuScreens.currentScreen == MainMenuScreens.MenuScreens.InnAppmenu && !touchStarted)
        {           
            startMousePosition = Input.mousePosition;
            for (int i = 0; i < startingPosition.Length; i++)
            {
                startingPosition[i] = items[i].transform.position;
            }
            touchStarted = true;
        }
        
        if(touchStarted)
        {
            float currentSlide = Input.mousePosition.y - startMousePosition.y;
            int index = 0;
            foreach (GameObject item in items)
            {
                item.transform.position = startingPosition[index] + new Vector3(0f, currentSlide, 0f);
                index++;
            }
        }

        if (Input.GetKeyUp(KeyCode.Mouse0))
        {
            touchStarted = false;        
        }
	}
}
