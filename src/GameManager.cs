/*
 * Drives a player object that climbs while spinning and reacts to what it collides with, using the
 * object's tag. Each tap restores upward speed and adds spin. Hitting an enemy saves a new high
 * score, resets the score, hides the sprite and collider, and shows an interstitial ad on every
 * fourth enemy hit. Hitting a finish object adds a point and loads a random scene two seconds
 * later. The score and the hit counter are static, so they carry over between scenes. Start
 * initializes ads and requests the banner and interstitial before any collision can try to show
 * one.
 */
using GoogleMobileAds.Api;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    SpriteRenderer rend;
    PolygonCollider2D polyCollider;
    Rigidbody2D fizik;
    public float hiz;
    public float dondurmehiz;
    public Animator oynat;
    public GameObject carpma;
    public GameObject gecme;
    public GameObject player;
    public bool activeplayer;
    public Text scoreText;
    public int scene2;
    public int min2;
    public int max2;

    public static int score = 0;
    #region Admob
    private BannerView bannerView;
    private InterstitialAd interstitial;
    #endregion

    public static int reklamsayac;


    // Start is called before the first frame update
    void Start()
    {
        ReklamBaslat();
        BannerYukle();
        GecisReklamIste();

        min2 = 1;
        max2 = 14;

        fizik = GetComponent<Rigidbody2D>();
        rend = gameObject.GetComponent<SpriteRenderer>();
        polyCollider = gameObject.GetComponent<PolygonCollider2D>();
    }
    private void FixedUpdate()
    {
        // Inside FixedUpdate, Time.deltaTime returns the fixed timestep, so each physics tick
        // moves the body by hiz times that step along world up. A negative hiz moves it down.
        fizik.MovePosition(fizik.position + Vector2.up * hiz * Time.deltaTime);
    }
    public void OnGUI()
    {
        scoreText.text = "Score : " + score.ToString();
    }

    // Update is called once per frame
    void Update()
    {
        // Speed drops by 0.001 every frame and has no floor. After enough frames without a tap,
        // hiz goes below zero and the player sinks.
        hiz -= 0.001f;

        if (Input.GetButtonDown("Fire1"))
        {

            // A tap sets upward speed back to 10 and adds 500 degrees per second of spin. Spin
            // never decays here, so every tap makes the rotation faster.
            hiz = 10;
            dondurmehiz = dondurmehiz + 500f;
        }
        transform.Rotate(0, 0, dondurmehiz * Time.deltaTime);
    }

    private void OnCollisionEnter2D(Collision2D nesne)
    {
        if (nesne.gameObject.tag == "enemytag")
        {
            reklamsayac++;
            // The counter is static, so enemy hits add up across scene reloads. The fourth hit
            // tries to show the ad and then resets the count to zero.
            if (reklamsayac == 4)
            {
                InterstatialGoster();
                reklamsayac = 0;
            }

            // The high score is stored as a float while score is an int, so score is widened for
            // the comparison and the save.
            float bestscore = PlayerPrefs.GetFloat("HighScore", 0);
            if (score > bestscore)
            {
                PlayerPrefs.SetFloat("HighScore", score);
            }
            score = 0;
            scoreText.text = "Score : " + score.ToString();
            SoundManager.PlaySound("no");
            Vector3 pos = nesne.contacts[0].point;
            GameObject effect = Instantiate(carpma, pos, Quaternion.identity);
            Destroy(effect, 2f);
            oynat.SetTrigger("oyunbitti");
            // These lines flip the renderer and collider rather than setting them off. The player
            // ends up hidden and non-solid only if both were enabled before the hit.
            rend.enabled = !rend.enabled;
            polyCollider.enabled = !polyCollider.enabled;

        }
        if (nesne.gameObject.tag == "Finish")
        {
            score++;
            SoundManager.PlaySound("yes");
            Vector3 pos = nesne.contacts[0].point;
            GameObject effect = Instantiate(gecme, pos, Quaternion.identity);
            Destroy(effect, 2f);
            StartCoroutine(yenilevel());
            rend.enabled = !rend.enabled;
            polyCollider.enabled = !polyCollider.enabled;

        }

    }

    IEnumerator yenilevel()
    {
        yield return new WaitForSeconds(2);
        // The upper bound is exclusive: with 1 and 14 this picks 1 to 13. A pick equal to the
        // current scene loads the next index instead, 13 wrapping to 1.
        scene2 = Random.Range(min2, max2);

        if (scene2 == SceneManager.GetActiveScene().buildIndex)
        {
            // As a worked case, from scene 5 a pick of 5 loads 5 % 13 + 1, which is scene 6.
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex % 13 + 1);

        }
        else if (SceneManager.GetActiveScene().buildIndex == 1 & scene2 == 13)
        {
            SceneManager.LoadScene(1);
        }
        else
            Application.LoadLevel(scene2);
    }

    #region Admob

    private void ReklamBaslat()
    {
        string appID = "ca-app-pub-0000000000000000~0000000000";
        MobileAds.Initialize(appID);
    }
    private void BannerYukle()
    {
        string adUnitID = "ca-app-pub-0000000000000000/0000000000";
        bannerView = new BannerView(adUnitID, AdSize.SmartBanner, AdPosition.Bottom);
        bannerView.OnAdLoaded += AdmobYuklendi;
        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);

    }
    private void GecisReklamIste()
    {
        string adUnitID = "ca-app-pub-0000000000000000/1111111111";
        interstitial = new InterstitialAd(adUnitID);
        interstitial.OnAdLeavingApplication += HandleOnAdLeftApplication;
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);



    }
    public void AdmobYuklendi(object sender, System.EventArgs args)
    {
        print("HandleAdLoaded event received");
    }
    public void HandleOnAdLeftApplication(object sender, System.EventArgs args)
    {
        print("HandleAdLeftApplication event received");
    }
    public void BannerYokEt()
    {
        bannerView.Destroy();
    }
    public void InterstatialGoster()
    {
        // If the interstitial has not finished loading, nothing is shown. The caller still resets
        // the hit counter.
        if (interstitial.IsLoaded())
        {
            interstitial.Show();

        }
    }
    #endregion

}
