/*
 * Button handlers that switch between the in-game and menu screens and load scenes. Pausing sets
 * the time scale to 0, and resuming or restarting sets it back to 1. Scenes load by build index: 0
 * for menu, 1 for play.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
           //Buton eklemek istiyorsak bu kütüphaneyi de eklemeliyiz.
public class menuManager : MonoBehaviour
{
    public GameObject inGameScreen;
    public GameObject menuScreen;

    void Start()
    {
        inGameScreen.SetActive(true);
    }

    private void Update()
    {
       
    }
    public void pauseButton()
    {
        inGameScreen.SetActive(false);
        Time.timeScale = 0;
        menuScreen.SetActive(true);
     }
    public void resumeButton()
    {
        inGameScreen.SetActive(true);
        Time.timeScale = 1;
        menuScreen.SetActive(false);
    }
    public void restartButton()
    {
        inGameScreen.SetActive(true);
        Time.timeScale = 1;
        menuScreen.SetActive(false);
        // Time scale is global and stays set across scene loads, so it is set back to 1 first.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
    public void menuButton()
    {
        
        SceneManager.LoadScene(0);
    }
    public void playButton()
    {
       
        SceneManager.LoadScene(1);
    }
    public void quit()
    {
        Application.Quit();
    }
}
//Buttonlara basınca olacaklar yazıldı.
