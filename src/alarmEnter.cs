/*
 * Trigger zone that sets the linked skeletonAI's alarm while the player is inside it and clears it
 * on exit, switching that skeleton in and out of its chase state.
 */
using UnityEngine;
using UnityEngine.UI;

public class alarmEnter : MonoBehaviour
{
    public skeletonAI enemy;
    public Vector2 lastPosition;
    public bool tap;
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            enemy.alarm = true;
        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            enemy.alarm = false;
        }
    }
}
