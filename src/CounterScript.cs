/*
 * Each time an object tagged Top enters this trigger, plays a clip and passes a score to
 * GameManager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


[RequireComponent (typeof(AudioSource))]
public class CounterScript : MonoBehaviour {

    public AudioSource source;
	public AudioClip normalTopClip;

    private int kazanılanScore = 1;

	private bool cikti = true;

    void Awake()
    {
        source = GetComponent<AudioSource>();
    }
    

	private void OnTriggerEnter2D(Collider2D other){

		if (other.transform.tag == "Top" && cikti) {
			// cikti blocks further scoring until cd resets it 0.2 seconds later.
			cikti = false;
			StartCoroutine (cd ());

            int score = kazanılanScore * (GameManager.instance.mevcutTopSayisi - GameManager.instance.level);
            // Example: mevcutTopSayisi 5 and level 2 give 3; 2 and 3 give -1, raised to 1.
            if (score <= 0)
                score = 1;
			source.PlayOneShot(normalTopClip);
			GameManager.instance.Score(score);
		}

	}

	IEnumerator cd(){
		yield return new  WaitForSeconds (0.2f);
		cikti = true;
	}

}
