using UnityEngine;
using UnityEngine.SceneManagement;


/// <summary>
/// Restart: Space reloads the scene by name, so the name must match a scene in the build.
/// </summary>
public class scriptreset : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            SceneManager.LoadScene("SampleScene");
        }
    }
}
