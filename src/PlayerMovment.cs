/*
 * Moves the player from keys each frame and tells the animator whether it is walking forward. Up
 * or W moves it along its own y axis at playerSpeed units per second, and the side keys rotate it
 * about z at turnSpeed degrees per second.
 */
using UnityEngine;

public class PlayerMovment : MonoBehaviour
{
    public Animator playerAnimator;

    public float playerSpeed;
    public float turnSpeed = 100.0f;

    public AudioSource WalkSound;

    public bool walk = false;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        MoveForward();
        TurnRightAndLeft();
    }

    private void MoveForward()
    {
        if (Input.GetKey("up") || Input.GetKey("w"))
        {
            transform.Translate(0, playerSpeed * Time.deltaTime, 0);
            // Written every frame, true only while the key is held, so the straight animation
            // stops on the frame the key is released.
            playerAnimator.SetBool("straight", true);
        }

        else
        {
            playerAnimator.SetBool("straight", false);
        }
    }

    private void TurnRightAndLeft()
    {
        if (Input.GetKey("right") || Input.GetKey("d"))
        {
            transform.Rotate(-Vector3.forward * turnSpeed * Time.deltaTime);
        }

        if (Input.GetKey("left") || Input.GetKey("a"))
        {
            transform.Rotate(Vector3.forward * turnSpeed * Time.deltaTime);
        }
    }
}
