using Parse;
using UnityEngine;
using UnityEngine.UI;


public class ObstacleMoving_Cart : MonoBehaviour
{
    private bool isVisible;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (isVisible)
        {
            // Moves 20 units per second along local -z, starting only once a camera first sees it.
            transform.Translate(Vector3.forward * -20 * Time.deltaTime);
        }
    }


    void OnBecameVisible()
    {
        isVisible = true;
    }


}
