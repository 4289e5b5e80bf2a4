// The engine's part: builds the scenes, runs frames, takes the mouse from standard input.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Load();
        // Reads until input ends or Application.isPlaying is cleared, as the engine's
        // Application.Quit does; each line's reply is printed.
        for (string line; Application.isPlaying && (line = System.Console.ReadLine()) != null;) System.Console.WriteLine(Command(line));
    }

    public static void Load()
    {
        SceneManager.scenes["game"] = Game;
        SceneManager.scenes["gameover"] = GameOver;
        // LoadScene only queues the name; the next Engine.Frame builds the scene's objects and
        // calls their Awake, hence the Frame right after.
        SceneManager.LoadScene("game");
        Engine.Frame();
    }

    public static string Command(string line)
    {
        string[] w = line.Split(' ');
        // Only the gameover scene adds gecisler, so in the game scene quit and click do nothing.
        gecisler buttons = Object.FindObjectOfType<gecisler>();
        // Any other first word goes to an assignment to button 0: "-" releases it and keeps the
        // last pointer, while "540 960" holds it at those screen pixels.
        if (w[0] == "quit") buttons?.OyundanCik();
        else if (w[0] == "click") buttons?.BolumGecis(w[1]);
        else if (Input.mouseButtons[0] = w[0] != "-") Input.mousePosition = new Vector3(int.Parse(w[0]), int.Parse(w[1]));
        // 50 frames at 0.02 s each make one second of game time per command.
        for (int i = 0; i < 50; i++) Engine.Frame();
        var seen = Engine.All<Collider2D>().Where(c => c.gameObject.visible).Select(c => c.tag + " " + c.transform.position);
        // Reply: active scene, every Text in component order, then tag and position of each
        // collider in camera view, joined by " | ".
        return string.Join(" | ", Engine.All<Text>().Select(t => t.text).Concat(seen).Prepend(SceneManager.activeScene));
    }

    static GameObject[] Game()
    {
        GameObject kamera = new();
        kamera.AddComponent<Camera>();
        GameManager gm = kamera.AddComponent<GameManager>();
        gm.cameraSpeed = 1;
        gm.lm = kamera.AddComponent<LevelManager>();
        // This template GameObject is never in the scene; Instantiate calls its prefab, Bolum, to
        // build each section.
        gm.lm.levels = [new() { prefab = Bolum }];
        // Section n is offset to y = 12n, putting its LevelEnd at 11, 23, 35.
        gm.lm.levelHeight = 12;
        ScoreManager skor = kamera.AddComponent<ScoreManager>();
        // Added in this order, the score Text comes before the best in the reply.
        skor.scoreText = kamera.AddComponent<Text>();
        skor.hiScoreText = kamera.AddComponent<Text>();
        skor.pointPerSecond = 10;
        GameObject balon = Cisim(0, -3, 0);
        balon.tag = "Player";
        balon.AddComponent<Balloon>();
        balon.AddComponent<HandleMovement>();
        return [kamera, balon];
    }

    static GameObject[] GameOver()
    {
        GameObject kamera = new();
        kamera.AddComponent<Camera>();
        gameover ekran = kamera.AddComponent<gameover>();
        ekran.bestScoreText = kamera.AddComponent<Text>();
        ekran.sayi = kamera.AddComponent<Text>();
        kamera.AddComponent<gecisler>();
        return [kamera];
    }

    static GameObject[] Bolum()
    {
        GameObject son = Cisim(0, 11, 0);
        son.tag = "LevelEnd";
        son.GetComponent<Collider2D>().radius = 3;
        Objeler dusen = Cisim(0, 6.55f, 0).AddComponent<Objeler>();
        dusen.scaleOran = 0.5f;
        ObjelerPlusSag itilen = Cisim(-1, 6.55f, 180).AddComponent<ObjelerPlusSag>();
        itilen.scaleOran = 0.3f;
        itilen.yercekimiZamani = 1.5f;
        itilen.itmeGucu = 2;
        shooter silah = Cisim(-1.8f, 10, -90).AddComponent<shooter>();
        silah.timeshoot = 0.75f;
        silah.shooterPos = silah.transform;
        silah.cisim = new() { prefab = () =>
        {
            Yildiz yildiz = Cisim(0, 0, 0).AddComponent<Yildiz>();
            yildiz.itmeGucu = 2;
            yildiz.timeshoot = 1.25f;
            return [yildiz.gameObject];
        } };
        return [son, dusen.gameObject, itilen.gameObject, silah.gameObject];
    }

    static GameObject Cisim(float x, float y, float aci)
    {
        // Each object starts as a still Obstacle, gravity 0, with a 0.5-radius trigger circle; aci
        // is in degrees about z.
        GameObject cisim = new() { tag = "Obstacle" };
        cisim.transform.position = new Vector3(x, y);
        cisim.transform.rotation = Quaternion.Euler(0, 0, aci);
        cisim.AddComponent<Rigidbody2D>().gravityScale = 0;
        cisim.AddComponent<Collider2D>();
        return cisim;
    }
}
