/*
 * Scores a point or costs a life when something hits a colored bin, then removes what hit it.
 */
using UnityEngine;

public class towin : MonoBehaviour
{
    public Сount ScoreC;

    private void OnCollisionEnter(Collision collision)
    {
        // This bin's name must match the spawned clone's name, for example Red box with
        // RedGamecube(Clone). Any other collider, box or not, calls Die.
        if ((name == "blue box" && collision.gameObject.name == "BlueGamecube(Clone)") ||
            (name == "Red box" && collision.gameObject.name == "RedGamecube(Clone)")||
            (name == "Yellow box" && collision.gameObject.name == "YellowGamecube(Clone)") ||
            (name == "green box" && collision.gameObject.name == "GreenGamecube(Clone)"))
        {
            ScoreC.AllScore();
            Destroy(collision.gameObject);
        }
        else 
        { 
            ScoreC.Die();
        }
        Destroy(collision.gameObject);
    }

    void Update()
    {
    }
}
