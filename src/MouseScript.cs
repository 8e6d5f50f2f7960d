/*
 * Lets the player drag one of four paddles with the mouse. A press in Update picks the paddle
 * whose tag matches the first controller-layer collider on the line from the cursor to the world
 * origin, and a release clears it. FixedUpdate then eases the held paddle toward the cursor, with
 * top and bottom paddles moving along x and side paddles along y. A step is skipped when its path
 * meets a blocking-layer collider.
 */
using UnityEngine;


public class MouseScript : MonoBehaviour {
    
    /// <summary>
    /// Paddle being dragged, or null; set only on press and cleared on release, and shared between
    /// Update and FixedUpdate.
    /// </summary>
    private Transform tutulanRacket;
    public Transform racketSol;
    public Transform racketSag;
    public Transform racketUst;
    public Transform racketAlt;
    public LayerMask blockingLayer;
    public LayerMask controller;
    /// <summary>
    /// Fraction of the remaining gap covered per second; inside FixedUpdate Time.deltaTime is the
    /// fixed step, so at 0.02 s each step covers 0.6 of the gap.
    /// </summary>
    private float dragSpeed = 30;

    void Start()
    {

    }
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            Vector2 touchPos = new Vector2(mousePosition.x, mousePosition.y);
            Vector2 target = Vector2.zero;
            // The line runs from the cursor to (0,0), so any controller-layer collider along it
            // counts, not only one directly under the cursor.
            RaycastHit2D hit2 = Physics2D.Linecast(touchPos, target, controller);
            if (hit2.transform != null && !GameManager.instance.paused) //Panele de basılıyorsa ve pauseda ise racket hareket etmesin
            {
                Debug.Log(hit2.transform.name);
                // A hit with none of the four tags leaves the held paddle as it was.
                if(hit2.transform.tag == "RacketSol")
                {
                    tutulanRacket = racketSol;
                }
                else if(hit2.transform.tag == "RacketSag")
                {
                    tutulanRacket = racketSag;
                }
                else if(hit2.transform.tag == "RacketAlt")
                {
                    tutulanRacket = racketAlt;
                }
                else if(hit2.transform.tag == "RacketUst")
                {
                    tutulanRacket = racketUst;
                }
            }

        }
        if(Input.GetMouseButtonUp(0))
        {
            tutulanRacket = null;
        }
    }

    void FixedUpdate()
    {
        if (tutulanRacket != null)
        {
            Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            Vector2 mousePos = new Vector2(mousePosition.x, mousePosition.y);
            
            if (tutulanRacket.tag == "RacketUst" || tutulanRacket.tag == "RacketAlt") //Ray atıyorum hareket edeceği aralıkta bi obje varsa hareket etmesin diye.
            {
                if (tutulanRacket.position.x > mousePos.x)
                {
                    Vector2 pos = tutulanRacket.position;
                    // The check reaches past the cursor by the paddle's x scale. For example, a
                    // paddle at x 1 with scale 0.5 and the cursor at -2 checks from 1 to -2.5, and
                    // any blocker there cancels the whole step rather than shortening it.
                    Vector2 target = new Vector2(mousePos.x - tutulanRacket.localScale.x, tutulanRacket.position.y);
                    RaycastHit2D hit2 = Physics2D.Linecast(pos, target, blockingLayer);
                    if (hit2.transform == null)
                    {
                        // At a 0.02 s step this moves 0.6 of the gap, so a gap of -3 gives -1.8;
                        // the paddle approaches without overshooting and stops once the x values
                        // are equal.
                        tutulanRacket.position += new Vector3(mousePos.x - pos.x, 0, 0) * dragSpeed * Time.deltaTime;
                    }
                }
                else if (tutulanRacket.position.x < mousePos.x)
                {
                    Vector2 pos = tutulanRacket.position;
                    Vector2 target = new Vector2(mousePos.x + tutulanRacket.localScale.x, tutulanRacket.position.y);
                    RaycastHit2D hit2 = Physics2D.Linecast(pos, target, blockingLayer);
                    if (hit2.transform == null)
                    {
                        tutulanRacket.position += new Vector3(mousePos.x - pos.x, 0, 0) * dragSpeed * Time.deltaTime;
                    }
                }
            }
            else if (tutulanRacket.tag == "RacketSag" || tutulanRacket.tag == "RacketSol")
            {
                if (tutulanRacket.position.y > mousePos.y)
                {
                    Vector2 pos = tutulanRacket.position;
                    // Side paddles check past the cursor by localScale.y divided by 2.272727,
                    // about 0.44 for a y scale of 1.
                    Vector2 target = new Vector2(tutulanRacket.position.x, mousePos.y - tutulanRacket.localScale.y / 2.272727f);
                    RaycastHit2D hit2 = Physics2D.Linecast(pos, target, blockingLayer);
                    if (hit2.transform == null)
                    {
                        tutulanRacket.position += new Vector3(0, mousePos.y - pos.y, 0) * dragSpeed * Time.deltaTime;
                    }
                }
                else if (tutulanRacket.position.y < mousePos.y)
                {
                    Vector2 pos = tutulanRacket.position;
                    Vector2 target = new Vector2(tutulanRacket.position.x, mousePos.y + tutulanRacket.localScale.y / 2.272727f);
                    RaycastHit2D hit2 = Physics2D.Linecast(pos, target, blockingLayer);
                    if (hit2.transform == null)
                    {
                        tutulanRacket.position += new Vector3(0, mousePos.y - pos.y, 0) * dragSpeed * Time.deltaTime;
                    }
                }
            }
        }
    }
}
