using UnityEngine;

public class CameraController : MonoBehaviour
{

    public GameObject player;
    private Vector3 offset;

    // Start is called before the first frame update
    void Start()
    {
        // Offset is captured once from the scene layout, so the camera keeps that exact distance
        // from the player.
        offset = transform.position - player.transform.position;
    }
    /// <summary>
    /// LateUpdate runs after movement scripts have updated, so the camera follows this frame's
    /// position.
    /// </summary>
    void LateUpdate()
    {
        transform.position = player.transform.position + offset;
    }
}
