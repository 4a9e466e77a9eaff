/*
 * Trigger zone that sets the linked SkeletonAI2_0's alarm while the player is inside it and clears
 * it on exit, switching between chasing and returning to spawn.
 */
using UnityEngine;
using UnityEngine.UI;

public class alarmEnter2 : MonoBehaviour
{
    public SkeletonAI2_0 enemy;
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
        if (other.tag == "Player")
        {
            enemy.alarm = false;
        }
    }
}
