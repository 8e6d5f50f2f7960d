/*
 * Runs the main menu. On first launch it seeds zeroed high scores. The difficulty buttons and
 * images stay hidden until clickedPlayButton shows them, and each button loads a scene by build
 * index.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SceneManagerr : MonoBehaviour {

	public Transform easyButton;
	public Transform mediumButton;
	public Transform hardButton;
	public string difficulty;
	public Image im;
	public Image im2;
	public Image im3;

	void Start () {

		
		int initialize = PlayerPrefs.GetInt ("Initialize");

		// GetInt returns 0 for a missing key, so this branch runs only until the Initialize flag
		// is saved as 1.
		if (initialize == 0) {

            PlayerPrefs.SetInt("Initialize", 1);

			PlayerPrefs.SetInt ("easyHighScore", 0);
			PlayerPrefs.SetInt ("mediumHighScore", 0);
			PlayerPrefs.SetInt ("hardHighScore", 0);
		}


		easyButton.gameObject.SetActive (false);
		mediumButton.gameObject.SetActive (false);
		hardButton.gameObject.SetActive (false);
        im.gameObject.SetActive(false);
        im2.gameObject.SetActive(false);
        im3.gameObject.SetActive(false);

    }
	public void clickedPlayButton(){

        easyButton.gameObject.SetActive(true);
        mediumButton.gameObject.SetActive(true); 
        hardButton.gameObject.SetActive(true);
        im.gameObject.SetActive(true);
        im2.gameObject.SetActive(true);
        im3.gameObject.SetActive(true);
    }

	public void sceneChange(string nDifficulty){
		// The chosen difficulty persists in PlayerPrefs under the key difficulty; hiding the
		// banner needs AdsScript.instance to exist already.
		PlayerPrefs.SetString ("difficulty", nDifficulty);
        AdsScript.instance.HideBanner();
        SceneManager.LoadScene (1);
	}
    public void highScore() {

        SceneManager.LoadScene(2);
    }
    public void back() {
        SceneManager.LoadScene(0);
    }
    public void howToPlay()
    {
        SceneManager.LoadScene(3);
    }
	public void quitGame(){

		Application.Quit ();
	}
}
