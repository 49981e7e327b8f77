/*
 * Start-scene play button: plays the click sound and loads GameScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement; 

public class StartController : MonoBehaviour
{
    void Start()
    {
        
    }

    public void BtnPlay()
    {
        Common.ClickSound(); 

        SceneManager.LoadScene("GameScene");
    }

}
