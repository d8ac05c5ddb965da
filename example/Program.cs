using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        // The scene list is static, so it is cleared first because Main can run many times in one
        // process, as GameTests does, and index 0 must be MainMenu.
        SceneManager.scenes.Clear();
        SceneManager.scenes.Add(("MainMenu", Menu));
        for (int i = 1; i <= 13; i++)
            SceneManager.scenes.Add(("Level" + i, Level));
        SceneManager.LoadScene(0);
        Show();
        for (string line; (line = Console.ReadLine()) != null; Show())
        {
            // A line without a space gives IndexOf -1, so arg becomes the whole line; for example,
            // tap gives arg tap.
            string arg = line.Substring(line.IndexOf(' ') + 1);
            switch (line.Split(' ')[0])
            {
                case "tap":
                    Frame("Fire1");
                    break;
                case "wait":
                    // A number that fails to parse leaves seconds at 0, so no frame runs; wait 0.5
                    // runs 30 frames of 1/60 s.
                    float.TryParse(arg, out float seconds);
                    for (int frame = 0; frame < Math.Round(seconds * 60); frame++)
                        Frame(null);
                    break;
                case "hit":
                    // A tag with no object gives null and nothing happens; while the player's
                    // collider is disabled, the hit is ignored too.
                    GameObject player = GameObject.FindWithTag("Player"), other = GameObject.FindWithTag(arg);
                    if (other != null && player.GetComponent<Collider2D>().enabled)
                        player.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = other, contacts = new[] { new ContactPoint2D { point = other.transform.position } } });
                    break;
                case "click":
                    // This loops over a copy because an invoked method may load a scene and clear
                    // sceneObjects; scripts without a public parameterless method of that name are
                    // skipped.
                    foreach (GameObject obj in GameObject.sceneObjects.ToArray())
                        foreach (MonoBehaviour script in obj.GetComponents<MonoBehaviour>())
                            script.GetType().GetMethod(arg, Type.EmptyTypes)?.Invoke(script, null);
                    break;
            }
        }
    }

    static void Frame(string button)
    {
        Input.buttonDown = button;
        Time.deltaTime = 1f / 60;
        // Every object gets FixedUpdate before any object gets Update, and OnGUI comes last; each
        // pass copies the list since handlers may add or remove objects.
        foreach (string message in new[] { "FixedUpdate", "Update", "OnGUI" })
            foreach (GameObject obj in GameObject.sceneObjects.ToArray())
                obj.SendMessage(message);
        MonoBehaviour.RunCoroutines();
    }

    static void Show()
    {
        Scene scene = SceneManager.GetActiveScene();
        string line = $"[scene {scene.buildIndex} {scene.name}]";
        foreach (GameObject obj in GameObject.sceneObjects)
        {
            string text = obj.GetComponent<Text>()?.text;
            if (!string.IsNullOrEmpty(text))
                line += " " + text;
            if (obj.GetComponent<MonoBehaviour>() is MainMenu or GameManager)
                line += $" {obj.name} y {obj.transform.position.y:0.00} z {obj.transform.eulerAngles.z % 360:0}";
            if (obj.tag == "Player")
                line += obj.GetComponent<SpriteRenderer>().enabled ? " shown" : " hidden";
        }
        Console.WriteLine(line);
    }

    static void Sounds() => new GameObject("SoundManager").AddComponent<AudioSource>().gameObject.AddComponent<SoundManager>();

    static void Menu()
    {
        Sounds();
        MainMenu logo = new GameObject("logo").AddComponent<MainMenu>();
        logo.dondurmehiz = 90;
        logo.txthighScore = new GameObject("HighScore").AddComponent<Text>();
    }

    static void Level()
    {
        Sounds();
        GameObject player = new GameObject("player");
        player.tag = "Player";
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<SpriteRenderer>();
        player.AddComponent<PolygonCollider2D>();
        GameManager game = player.AddComponent<GameManager>();
        game.oynat = player.AddComponent<Animator>();
        game.carpma = new GameObject("carpma");
        game.gecme = new GameObject("gecme");
        game.scoreText = new GameObject("Score").AddComponent<Text>();
        new GameObject("Buttons").AddComponent<ButtonsScripts>();
        new GameObject("enemy").tag = "enemytag";
        new GameObject("finish").tag = "Finish";
    }
}
