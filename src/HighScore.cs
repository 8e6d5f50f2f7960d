/*
 * Shows the stored best score for each difficulty, first writing zeros for all three score keys
 * when the "Initialize" flag has never been set.
 */
using UnityEngine;
using UnityEngine.UI;

public class HighScore : MonoBehaviour {

    public Text easyScore;
    public Text mediumScore;
    public Text hardScore;

    void Start ()
    {
        // GetInt gives 0 for a missing key, so the zero reset runs only until the flag has been
        // stored as 1.
        int firstPlay = PlayerPrefs.GetInt("Initialize");

        if (firstPlay == 0)
        {
            PlayerPrefs.SetInt("Initialize", 1);
            PlayerPrefs.SetInt("easyHighScore", 0);
            PlayerPrefs.SetInt("mediumHighScore", 0);
            PlayerPrefs.SetInt("hardHighScore", 0);
        }


        int easyHighScore = PlayerPrefs.GetInt("easyHighScore");
        int mediumHighScore = PlayerPrefs.GetInt("mediumHighScore");
        int hardHighScore = PlayerPrefs.GetInt("hardHighScore");
        easyScore.GetComponent<Text>().text = "Easy Mode       : " + easyHighScore;
        mediumScore.GetComponent<Text>().text = "Medium Mode  : " + mediumHighScore;
        hardScore.GetComponent<Text>().text = "Hard Mode      : " + hardHighScore;
    }
}
