/*
 * Adds a time-based score each frame, displays it next to the stored best, and saves the best
 * score and the current run under BestScore and Scorex in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour
{
    public Text scoreText;
    public Text hiScoreText;

    public float scoreCount;
    public float hiScoreCount;

    public float pointPerSecond;

    public bool scoreIncreasing;


    void Start()
    {
        ResetScore();
    }
    // Update is called once per frame
    void Update()
    {
        // For example, a pointPerSecond of 10 at 60 fps adds about 0.167 per frame.
        scoreCount += pointPerSecond * Time.deltaTime;

        if (scoreCount > hiScoreCount)
        {
            hiScoreCount = scoreCount;
        }

        scoreText.text = string.Empty+Mathf.Round(scoreCount);

        hiScoreText.text =string.Empty+Mathf.Round(PlayerPrefs.GetFloat("BestScore"));
                
        if (scoreCount>PlayerPrefs.GetFloat("BestScore"))
        {
            PlayerPrefs.SetFloat("BestScore",scoreCount);
            hiScoreCount=PlayerPrefs.GetFloat("BestScore");
        }

        
        if (scoreCount > PlayerPrefs.GetFloat("Scorex"))
        {
            PlayerPrefs.SetFloat("Scorex", scoreCount);
            
        }
        

    }
    
    public void ResetScore()
    {
        // With Scorex deleted, GetFloat returns 0, so the stored run score restarts from this run.
        PlayerPrefs.DeleteKey("Scorex");

    }
}
