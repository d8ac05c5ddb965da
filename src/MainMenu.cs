/*
 * Runs the main menu: it shows the saved best score, spins its object each frame, opens a store
 * page and loads a random level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class MainMenu : MonoBehaviour
{
    public float dondurmehiz;
    public Text txthighScore;
  

    public int scene3;
    public int min3;
    public int max3;
    void Start()
    {
        min3 = 1;
        max3 = 14;
        // The custom format rounds the float, so a stored 12.6 shows as "Best Score : 13".
        txthighScore.text = PlayerPrefs.GetFloat("HighScore", 0).ToString("Best Score : 0");
    }
   

    public void openUrl()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Games+Studio");
    }

   

    void Update()
    {
        transform.Rotate(0, 0, dondurmehiz * Time.deltaTime);
    }
     
    public void StartGame()
    {
        // Integer Random.Range excludes max3, so build indices 1 to 13 can be picked.
        scene3 = Random.Range(min3, max3);
        Application.LoadLevel(scene3);
        
    }

  

}
