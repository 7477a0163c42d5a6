/*
 * Marks a path point in the Scene view with a blue wire sphere of radius 0.25.
 */
using UnityEngine;

public class PathPoint : MonoBehaviour {
    void OnDrawGizmos()
    {
        Gizmos.color = Color.blue;
        Gizmos.DrawWireSphere(transform.position, 0.25f);
    }
}
