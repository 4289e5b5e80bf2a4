/*
 * Reacts to 2D trigger contacts: obstacles load the gameover scene, and level-end markers spawn
 * the next level.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Balloon : MonoBehaviour
{

    public Text ScoreText;
    public int score;
    void Start()
    {

    }
    void Update()
    {

    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Obstacle")
        {
            print("GAME OVER!");
            SceneManager.LoadScene("gameover");

        }
        else if (other.tag == "LevelEnd")
        {
            // Untagging the marker first stops a second contact with it from spawning another
            // level.
            other.tag = "Untagged";
            GameManager.gm.lm.SpawnLevel();


        }
    }
}
