/*
 * Gives this object's Rigidbody2D one push of (50, 300) when it starts.
 */
using UnityEngine;


public class TopMenu : MonoBehaviour {
	void Start () {

		this.gameObject.GetComponent<Rigidbody2D> ().AddForce (new Vector2(50f,300f));
		
	}
	
	
	void Update () {
		
	}
}
