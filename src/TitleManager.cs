using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Starts a fresh run from the title screen.
/// </summary>
public class TitleManager : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void PushButtonStart()
    {
        // Reset before loading, since GameManager.Start increments the count to 1 in the first
        // stage; otherwise a replay would skip the intro and jump past stages.
        GameManager.Island.IslandCount = 0;
        SceneManager.LoadScene("Game Scene1");
    }

    
}
