/*
 * Starts GameManager.topAzaldi for each "Top"-tagged collider entering this trigger.
 */
using UnityEngine;

public class YanmaÇizgisi : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D other){
		if(other.transform.tag == "Top"){
			StartCoroutine(GameManager.instance.topAzaldi(other.gameObject));
		}
	}
}
