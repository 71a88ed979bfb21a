/*
 * Lets the player drag an object with the mouse across a horizontal plane at height 3.
 */
using UnityEngine;

public class movemouse : MonoBehaviour
{
    private Vector3 screenSpace;
    private Vector3 offset;

    void Start()
    {
    }

    void OnMouseDown()
    {
        screenSpace = Camera.main.WorldToScreenPoint(transform.position);
        // Stores the object's screen depth and its offset from the cursor, so dragging doesn't
        // snap the object's center to the pointer.
        offset = transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenSpace.z));
    }

    void OnMouseDrag()
    {
        Vector3 curScreenSpace = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenSpace.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenSpace) + offset;
        transform.position = new Vector3(curPosition.x, 3, curPosition.z); // x и z оси
    }

    void Update()
    {

    }
}
