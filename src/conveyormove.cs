/*
 * Drives the conveyor each physics step: it scrolls the belt texture, nudges the belt body and
 * spawns a box every 80th step.
 */
using UnityEngine;

public class conveyormove : MonoBehaviour
{
    public Rigidbody rb;
    public Material mat;
    public float mspeed;
    GameObject newBox;
    public GameObject[] Boxes;
    private int timeTick = 0;

    private void FixedUpdate()
    {
        mat.mainTextureOffset = new Vector2(0, Time.time * -100 * Time.deltaTime);

        Vector3 rbPosition = rb.position;

        rb.position += Vector3.forward * mspeed * Time.fixedDeltaTime;

        // Moving back to the saved position leaves the belt in place while the physics step sees
        // it move, which carries boxes resting on it.
        rb.MovePosition(rbPosition);

        timeTick ++;
        spawnBoxes();
    }
    void spawnBoxes()
    {
        if(timeTick % 80 == 0)
        {
            // Random.Range with integer bounds excludes 4, so Boxes needs at least four prefabs.
            newBox = Instantiate(Boxes[Random.Range(0, 4)]);
            newBox.transform.position = new Vector3(0, 3, 8);
        }
    }

}
