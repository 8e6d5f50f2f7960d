/*
 * Drives a ball's Rigidbody2D. Pausing stores and zeroes its velocity. Resuming restores that
 * velocity or, if none was stored, pushes the ball with a force along GameManager's ok position.
 * controlSpeed then holds the speed at a fixed value.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BallScript : MonoBehaviour {

	
	public Vector3 moveToward;
    private Collider2D col;
    private Rigidbody2D rgbd;
    private Vector2 vec;
    private float hiz;
    private float defaultVelocity;
    private float oran;

    void Start () {
        col = GetComponent<Collider2D>();
        rgbd = GetComponent<Rigidbody2D>();
        defaultVelocity = 3.43f;
    }

    public void gamePaused()
    {
        Debug.Log(this.gameObject.name);
        // vec keeps the pre-pause velocity and stays zero until the first pause.
        vec = rgbd.velocity;
        rgbd.velocity = Vector2.zero;
    }

    public void gameStarted()
    {   //oyun baslamamisken paused ise, tekrar oyun basladiginda tekrar add force yapilmasin diye.
        // A zero vec means no saved motion, so the initial push is applied: the ok position scaled
        // by topForce.
        if (vec == Vector2.zero)
        {
            rgbd.AddForce(new Vector2(GameManager.instance.ok.transform.position.x, GameManager.instance.ok.transform.position.y) * GameManager.instance.topForce, ForceMode2D.Force);
        }
            rgbd.velocity = vec;
            controlSpeed();
        
    }
    public void disable()
    {
        rgbd.isKinematic = true;
        col.enabled = false;
    }

    IEnumerator collide()
    {
        yield return new WaitForSeconds(1f);
        this.gameObject.GetComponent<Collider2D>().isTrigger = false;
    }

    public void controlSpeed()
    {
        if (!GameManager.instance.paused)
        {
            // Example: velocity (3, 4) has magnitude 5 and becomes (2.058, 2.744), magnitude 3.43;
            // a zero velocity stays zero.
            if (rgbd.velocity.magnitude != defaultVelocity)  
            {
                rgbd.velocity = rgbd.velocity.normalized * defaultVelocity;
            }
        }
    }
    

}
