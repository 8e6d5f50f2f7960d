/*
 * Reacts when this ball's child trigger stops overlapping something. Leaving another ball,
 * "OrtaEngelBlocker" or a paddle while unpaused makes the parent's BallScript run controlSpeed,
 * with a hit sound only for "Top" or "Top(Yalancı)".
 */
using UnityEngine;

public class topCarpisma : MonoBehaviour {

	public AudioSource source;
	public AudioClip topCarpismaClip;

	// Use this for initialization
	void Awake () {
		source = GetComponent<AudioSource>();
	}

	void OnTriggerExit2D(Collider2D other){

		// A parent on layer 12 that leaves the blocker moves to layer 10 or 11 by its tag, and
		// skips the sound and speed check.
		if(transform.parent.gameObject.layer == 12 && other.transform.name == "OrtaEngelBlocker"){
			if(transform.parent.gameObject.tag == "Top"){
				transform.parent.gameObject.layer = 10;
			}
			else if(transform.parent.gameObject.tag == "Top(Yalancı)"){
				transform.parent.gameObject.layer = 11;
			}
		}
		else if(other.transform.tag == "Top" || other.transform.tag == "Top(Yalancı)" || other.transform.tag == "Top(Yalancıı)" || other.transform.name =="OrtaEngelBlocker" || other.transform.tag == "RacketAlt" || other.transform.tag == "RacketUst" || other.transform.tag == "RacketSag" || other.transform.tag == "RacketSol" ) {
			if(GameManager.instance.paused == false){

				if(other.transform.tag == "Top" || other.transform.tag == "Top(Yalancı)"){
				source.PlayOneShot(topCarpismaClip);
				}

				transform.parent.GetComponent<BallScript>().controlSpeed();
			}
	
		}

	}
}
