using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Sends the player from the ending screen back to the title.
/// </summary>
public class EndManager : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void PushButtonTitle()
    {
        SceneManager.LoadScene("Title Scene");
    }
}
