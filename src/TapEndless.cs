using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TapEndless : MonoBehaviour
{
    public RectTransform mainMenu;
    public RectTransform characterMenu;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
    /// <summary>
    /// Scene name must match a build scene and the name UnPauseGameBitch checks.
    /// </summary>
    public void StartGame()
    {
        SceneManager.LoadScene("Endless");
    }
}
