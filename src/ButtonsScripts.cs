/*
 * Menu button handlers: each plays the click sound, then either loads the MainMenu scene or
 * restarts the current level.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class ButtonsScripts : MonoBehaviour
{
    public int scene;
    public int min = 1;
    public int max = 14;

 

    public void Start()
    {
        min = 1;
        max = 14;
    }
   
    public void MenuBTN()
    {
       SoundManager.PlaySound("clicksnd");
        SceneManager.LoadScene("MainMenu");
    }

    public void RetryBTN()
    {
        SoundManager.PlaySound("clicksnd");
        // Reloading by build index starts the current scene again from its initial state.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
       
    }
   
  
}
