/*
 * Displays the rounded best and last-run scores stored in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class gameover : MonoBehaviour
{
    public Text bestScoreText;

    public Text sayi;

    void Start()
    {

        bestScoreText.text = "BEST SCORE : " + Mathf.Round(PlayerPrefs.GetFloat("BestScore"));
        sayi.text = "SCORE : " + Mathf.Round(PlayerPrefs.GetFloat("Scorex"));
    }

    void Update()
    {
        // Start has already copied Scorex into sayi, so the shown score stays.
        PlayerPrefs.DeleteKey("Scorex");

    }

}
