using UnityEngine;

/// <summary>
/// Each click toggles isMove; wasClicked stays false until the first click, so nothing moves
/// before it.
/// </summary>
public class NewBehaviourScript : MonoBehaviour {

    private bool wasClicked;
    private bool isMove = true;

    // Use this for initialization
    void Start () {

    }
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Mouse0))
        {
            isMove = !isMove;
            wasClicked = true;
        }

        if (isMove && wasClicked)
        {

			transform.Translate(new Vector3(1 * Time.deltaTime, 0)); 
        }
        else if(!isMove && wasClicked)
        {
			transform.Translate(new Vector3(-1 * Time.deltaTime, 0)); 
        }
    }
}
