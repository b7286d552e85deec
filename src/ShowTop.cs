/*
 * Moves the rect far below its parent's origin and logs the resulting local position.
 */
using UnityEngine;

public class ShowTop : MonoBehaviour {

    public RectTransform rectTransform;

    public void SetPosition()
    {
        rectTransform.localPosition = new Vector3(0, -1000000, 0);
        Debug.Log("PACZ "+ rectTransform.localPosition.ToString());
    }
}
