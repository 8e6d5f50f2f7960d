/*
 * Drags the same four paddles by touch. A touch that begins picks a paddle from the first
 * controller-layer collider between the finger and the world origin. Moving touches then place
 * that paddle at the finger's coordinate on its axis, and ending touches release it. Top and
 * bottom paddles follow x and side paddles follow y. A move is skipped when a blocking-layer
 * collider lies on the path to the new spot.
 */
using UnityEngine;

public class TouchScript : MonoBehaviour {
    
    /// <summary>
    /// Paddle being dragged, or null; written only inside Update, so it stays set across frames
    /// until a touch ends.
    /// </summary>
    private Transform tutulanRacket;
    public Transform racketSag;
    public Transform racketSol;
    public Transform racketUst;
    public Transform racketAlt;
    public LayerMask blockingLayer;
    public LayerMask controller;
    private LayerMask controllerSol;
    private LayerMask controllerSag;
    private LayerMask controllerUst;
    private LayerMask controllerAlt;
    
    void Start()
    {
    }
    void Update()
    {
        // All touches share one held paddle. A new finger's Began replaces it, and any finger's
        // Ended or Canceled clears it.
        foreach (Touch touch in Input.touches)
        {
            Vector3 touchPosition = Camera.main.ScreenToWorldPoint(touch.position);
            Vector2 touchPos = new Vector2(touchPosition.x, touchPosition.y);
            Vector2 target = Vector2.zero;

            switch(touch.phase)
            {
                case TouchPhase.Began:
                    {
                        RaycastHit2D hit2;
                        // The assignment inside the if relies on RaycastHit2D converting to true
                        // only when a collider was hit, which also keeps hit2.transform non-null
                        // below.
                        if (hit2 = Physics2D.Linecast(touchPos, target, controller))
                        {
                            Debug.Log(hit2.transform);
                            // While paused a Began does nothing, and a Began that hits no paddle
                            // also leaves any earlier held paddle in place.
                            if (!GameManager.instance.paused)
                            {
                                // The four tag checks are separate ifs, but a hit has a single
                                // tag, so at most one assignment runs.
                                if (hit2.transform.tag == "RacketSol")
                                {
                                    tutulanRacket = racketSol;
                                }
                                if (hit2.transform.tag == "RacketSag")
                                {
                                    tutulanRacket = racketSag;
                                }
                                if (hit2.transform.tag == "RacketAlt")
                                {
                                    tutulanRacket = racketAlt;
                                }
                                if (hit2.transform.tag == "RacketUst")
                                {
                                    tutulanRacket = racketUst;
                                }
                            }
                        }
                        break;
                    }
                case TouchPhase.Moved:
                    {
                        // If several fingers move in one frame, each Moved moves the held paddle
                        // in turn, so a later touch can override an earlier one.
                        if (tutulanRacket != null)
                        {
                            if (tutulanRacket.tag == "RacketUst" || tutulanRacket.tag == "RacketAlt")
                            {
                                if (tutulanRacket.position.x > touchPos.x)
                                {
                                    Vector2 pos = tutulanRacket.position;
                                    // The checked segment runs past the finger by the paddle's
                                    // full x scale. For example, a paddle at x 0 with scale 1 and
                                    // the finger at -2 checks from 0 to -3.
                                    Vector2 target2 = new Vector2(touchPos.x - tutulanRacket.localScale.x, tutulanRacket.position.y);
                                    RaycastHit2D hit2 = Physics2D.Linecast(pos, target2, blockingLayer);
                                    if (hit2.transform == null)
                                    {
                                        // Unlike the mouse path, this snaps straight to the
                                        // finger; assigning a Vector2 sets z to 0.
                                        tutulanRacket.position = new Vector2(touchPos.x, tutulanRacket.position.y);
                                    }
                                }
                                else if (tutulanRacket.position.x < touchPos.x)
                                {
                                    Vector2 pos = tutulanRacket.position;
                                    Vector2 target2 = new Vector2(touchPos.x + tutulanRacket.localScale.x, tutulanRacket.position.y);
                                    RaycastHit2D hit2 = Physics2D.Linecast(pos, target2, blockingLayer);
                                    if (hit2.transform == null)
                                    {
                                        tutulanRacket.position = new Vector2(touchPos.x, tutulanRacket.position.y);
                                    }
                                }
                            }
                            else if (tutulanRacket.tag == "RacketSol" || tutulanRacket.tag == "RacketSag")
                            {
                                // When the finger's y equals the paddle's, neither branch runs and
                                // nothing moves.
                                if (tutulanRacket.position.y > touchPos.y)
                                {
                                    Vector2 pos = tutulanRacket.position;
                                    // Side paddles check past the finger by their full y scale,
                                    // with no divisor as in MouseScript.
                                    Vector2 target2 = new Vector2(tutulanRacket.position.x, touchPos.y - tutulanRacket.localScale.y);
                                    RaycastHit2D hit2 = Physics2D.Linecast(pos, target2, blockingLayer);
                                    if (hit2.transform == null)
                                    {
                                        tutulanRacket.position = new Vector2(tutulanRacket.position.x, touchPos.y);
                                    }

                                }
                                else if (tutulanRacket.position.y < touchPos.y)
                                {
                                    Vector2 pos = tutulanRacket.position;
                                    Vector2 target2 = new Vector2(tutulanRacket.position.x, touchPos.y + tutulanRacket.localScale.y);
                                    RaycastHit2D hit2 = Physics2D.Linecast(pos, target2, blockingLayer);
                                    if (hit2.transform == null)
                                    {
                                        tutulanRacket.position = new Vector2(tutulanRacket.position.x, touchPos.y);
                                    }
                                }
                            }
                        }
                        break;
                    }
                case TouchPhase.Canceled:
                case TouchPhase.Ended:
                    {
                        // Stationary touches change nothing; only Ended or Canceled releases the paddle.
                        tutulanRacket = null; 
                        break;
                    }
            }
        }
    }
}
