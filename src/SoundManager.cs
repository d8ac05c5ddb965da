/*
 * Loads three clips from Resources when Start runs and plays one of them through a single static
 * AudioSource. GameManager calls PlaySound with "yes" when the player reaches a finish object and
 * "no" when it hits an enemy.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public static AudioClip gecisSound, tekrarSound, clickSound;
    static AudioSource audioSrc;
    // Start is called before the first frame update
    void Start()
    {
        gecisSound = Resources.Load<AudioClip>("Win");
        tekrarSound = Resources.Load<AudioClip>("Lose");
        clickSound = Resources.Load<AudioClip>("clicksnd");
        audioSrc = GetComponent<AudioSource>();

    }

    public static void PlaySound (string clip)
    {
        // A key that matches no case plays nothing. A call made before Start has run finds
        // audioSrc still unassigned.
        switch (clip)
        {
            case "yes":
                audioSrc.PlayOneShot(gecisSound);
                break;
            case "no":
                audioSrc.PlayOneShot(tekrarSound);
                break;
            case "clicksnd":
                audioSrc.PlayOneShot(clickSound);
                break;




        }
    }
}
