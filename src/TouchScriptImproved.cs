/*
 * Lets touches drag four paddles and tracks which finger holds which paddle. On Began, a linecast
 * on the controller layer picks a paddle by its tag and stores it in that finger's slot, but only
 * while the game is not paused. On Moved, the top and bottom paddles follow the touch along x and
 * the left and right paddles follow it along y, but only if a linecast on blockingLayer toward the
 * target finds nothing. Ended or Canceled empties the slot. Start must create the array before
 * Update indexes it.
 */
using UnityEngine;

public class TouchScriptImproved : MonoBehaviour {
	/// <summary>
	/// Paddle held by each finger, indexed by fingerId; null means that finger holds none.
	/// </summary>
	private Transform[] tutulanRacket;
	public Transform racketSag;
	public Transform racketSol;
	public Transform racketUst;
	public Transform racketAlt;
	/// <summary>
	/// Colliders on this layer refuse a paddle's move when the move's linecast crosses them.
	/// </summary>
	public LayerMask blockingLayer;
	/// <summary>
	/// Layer tested by the Began linecast to find which paddle a new touch grabbed.
	/// </summary>
	public LayerMask controller;
	/// <summary>
	/// Finger ids of the touches that grabbed each paddle. Moved acts only for the matching finger,
	/// so a finger whose paddle was since grabbed by another cannot drag it.
	/// </summary>
	private int sol, sag, alt, ust;
	
	// Use this for initialization
	void Start () {tutulanRacket = new Transform[10];
	}
	
	// Update is called once per frame
	void Update () {

		// Slots in tutulanRacket are keyed by fingerId (i), one for each of up to ten fingers, so a
		// finger keeps its paddle when an earlier touch ends and the touch index t moves down.
		for (int t = 0; t < Input.touchCount; t++){

			int i = Input.GetTouch (t).fingerId;

			Vector3 touchPos = Camera.main.ScreenToWorldPoint (Input.GetTouch (t).position);

			// Drops z so the point can feed the 2D linecasts.
			Vector2 touchPos2D = new Vector2 (touchPos.x, touchPos.y);

			Vector2 rayAsagi = Vector2.zero;


			switch (Input.GetTouch (t).phase) {

			case TouchPhase.Began:

				// The segment runs from the touch point to the world origin, since rayAsagi is
				// zero, so the hit is the first controller-layer collider along that segment.
				RaycastHit2D hit = Physics2D.Linecast (touchPos2D, rayAsagi, controller);

				// While paused no new grab happens, but Moved has no pause check, so a paddle
				// already held keeps following its finger.
				if (hit && GameManager.instance.paused == false) {

					// A grab overwrites the paddle's recorded finger id, so if two fingers grab
					// one paddle only the later one can drag it.
					if (hit.transform.tag == "RacketSol") {

						sol = i;

						tutulanRacket [i] = racketSol;

					}

					if (hit.transform.tag == "RacketSag") {

						tutulanRacket [i] = racketSag;

						sag = i;

					}
				
					if (hit.transform.tag == "RacketAlt") {

						tutulanRacket [i] = racketAlt;

						alt = i;

						
					}

					if (hit.transform.tag == "RacketUst") {

						tutulanRacket [i] = racketUst;

						ust = i;
						
					}
							
				}

				break;



			case TouchPhase.Moved:

				if (tutulanRacket [i] != null) {

					// Top and bottom paddles move only along x; left and right ones move only
					// along y.
					if(tutulanRacket[i].tag=="RacketUst"){

						if (i == ust) {

							if(tutulanRacket[i].position.x>touchPos2D.x){

								Vector2 startPoint = tutulanRacket [i].position;
								
								// The linecast reaches past the target by localScale.x on the side
								// of motion; e.g. a paddle at x=2 with scale 1 and a touch at x=-1
								// tests from 2 to -2.
								Vector2 endPoint = new Vector2 (touchPos2D.x-tutulanRacket [i].localScale.x, tutulanRacket [i].position.y);
								
								RaycastHit2D knockhit = Physics2D.Linecast (startPoint, endPoint, blockingLayer);

								// When blocked, the paddle does not move at all this frame, rather
								// than stopping at the blocker.
								if(knockhit.transform==null){
									tutulanRacket[i].position = new Vector2(touchPos2D.x, tutulanRacket[i].position.y);
								}
							}

							else if(tutulanRacket[i].position.x<touchPos2D.x){

								Vector2 startPoint = tutulanRacket [i].position;
								
								Vector2 endPoint = new Vector2 (touchPos2D.x+tutulanRacket [i].localScale.x, tutulanRacket [i].position.y);
								
								RaycastHit2D knockhit = Physics2D.Linecast (startPoint, endPoint, blockingLayer);
								
								if(knockhit.transform==null){
									tutulanRacket[i].position = new Vector2(touchPos2D.x, tutulanRacket[i].position.y);
								}
							
							}

						}

					}

					// Same rule as the top paddle, using the bottom paddle's own finger id.
					if(tutulanRacket[i].tag=="RacketAlt"){
						
						if (i == alt) {
							
							if(tutulanRacket[i].position.x>touchPos2D.x){
								
								Vector2 startPoint = tutulanRacket [i].position;
								
								Vector2 endPoint = new Vector2 (touchPos2D.x-tutulanRacket [i].localScale.x, tutulanRacket [i].position.y);
								
								RaycastHit2D knockhit = Physics2D.Linecast (startPoint, endPoint, blockingLayer);
								
								if(knockhit.transform==null){
									tutulanRacket[i].position = new Vector2(touchPos2D.x, tutulanRacket[i].position.y);
								}
							}
							
							else if(tutulanRacket[i].position.x<touchPos2D.x){
								
								Vector2 startPoint = tutulanRacket [i].position;
								
								Vector2 endPoint = new Vector2 (touchPos2D.x+tutulanRacket [i].localScale.x, tutulanRacket [i].position.y);
								
								RaycastHit2D knockhit = Physics2D.Linecast (startPoint, endPoint, blockingLayer);
								
								if(knockhit.transform==null){
									tutulanRacket[i].position = new Vector2(touchPos2D.x, tutulanRacket[i].position.y);
								}
								
							}
							
						}
						
					}

					if(tutulanRacket[i].tag=="RacketSag"){
						
						if (i == sag) {
							
							if(tutulanRacket[i].position.y > touchPos2D.y){
								
								Vector2 startPoint = tutulanRacket [i].position;
								
								// Vertical paddles use localScale.y divided by 781/357 as the
								// margin; scale.y 1 gives about 0.457, so a touch at y=3 below the
								// paddle tests down to about 2.543.
								Vector2 endPoint = new Vector2 (tutulanRacket [i].position.x, touchPos2D.y-tutulanRacket [i].localScale.y/(781f/357f));
								
								RaycastHit2D knockhit = Physics2D.Linecast (startPoint, endPoint, blockingLayer);
								
								if(knockhit.transform==null){
									
									tutulanRacket[i].position = new Vector2(tutulanRacket[i].position.x, touchPos2D.y);

								}

							}
							
							else if(tutulanRacket[i].position.y < touchPos2D.y){
								
								Vector2 startPoint = tutulanRacket [i].position;
								
								Vector2 endPoint = new Vector2 (tutulanRacket [i].position.x, touchPos2D.y+tutulanRacket [i].localScale.y/(781f/357f));
								
								RaycastHit2D knockhit = Physics2D.Linecast (startPoint, endPoint, blockingLayer);
								
								if(knockhit.transform==null){

									tutulanRacket[i].position = new Vector2(tutulanRacket[i].position.x, touchPos2D.y);

								}
								
							}
							
						}
						
					}

					if(tutulanRacket[i].tag=="RacketSol"){
						
						if (i == sol) {
							
							if(tutulanRacket[i].position.y > touchPos2D.y){
								
								Vector2 startPoint = tutulanRacket [i].position;
								
								Vector2 endPoint = new Vector2 (tutulanRacket [i].position.x, touchPos2D.y-tutulanRacket [i].localScale.y/(781f/357f));
								
								RaycastHit2D knockhit = Physics2D.Linecast (startPoint, endPoint, blockingLayer);
								
								if(knockhit.transform==null){
									tutulanRacket[i].position = new Vector2(tutulanRacket[i].position.x, touchPos2D.y);
								}
							}
							
							else if(tutulanRacket[i].position.y < touchPos2D.y){
								
								Vector2 startPoint = tutulanRacket [i].position;
								
								Vector2 endPoint = new Vector2 (tutulanRacket [i].position.x, touchPos2D.y+tutulanRacket [i].localScale.y/(781f/357f));
								
								RaycastHit2D knockhit = Physics2D.Linecast (startPoint, endPoint, blockingLayer);
								
								if(knockhit.transform==null){
									tutulanRacket[i].position = new Vector2(tutulanRacket[i].position.x, touchPos2D.y);
								}
								
							}					

						}
						
					}
					
				}
					break;
					
				// Canceled is handled like Ended, so an interrupted touch does not leave its slot
				// filled.
				case TouchPhase.Canceled:
				case TouchPhase.Ended:

					// Frees this finger's slot, so its id can grab a paddle again.
					tutulanRacket [i] = null;
						
						break;
				}
			
		}
	}
}
