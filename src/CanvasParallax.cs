/*
 * Scrolls a bamboo ScrollRect against the player's upward velocity for parallax, halts it while
 * the player falls or rests, and wraps it back once it reaches the top.
 */
using UnityEngine;
using UnityEngine.UI;

public class CanvasParallax : MonoBehaviour {

    public Rigidbody2D playerRigidBody;

    public ScrollRect bambooRect;

    public int speed=100;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        
        if (playerRigidBody.velocity.y>0)
        {
            // Times timeScale, so it stops when timeScale is 0; e.g. velocity.y 2, speed 100 gives
            // -200.
            bambooRect.velocity =new Vector2(0, playerRigidBody.velocity.y * -speed)*Time.timeScale;
        } else
        {
            bambooRect.velocity = Vector2.zero;
        }

        if (Mathf.Approximately(bambooRect.verticalNormalizedPosition,1f) )
        {
            bambooRect.verticalNormalizedPosition = 0;
        }
	}
}
