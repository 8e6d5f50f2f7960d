/*
 * Returns to the scene at build index 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Instructions : MonoBehaviour {
	public void backToMenuScene(){

		SceneManager.LoadScene (0);

	}
}
