/*
 * Shuttles a car along x between the x positions of p0 and p1, read once in Start, at 0.1 per
 * frame, and flips it 180 degrees at each end. While an object named Player touches it, it holds
 * still and plays "horn" through the AudioManager about every ten frames.
 */
using UnityEngine;


public class Car : MonoBehaviour
{
    public GameObject p0;
    public GameObject p1;

    public float punkt0;
    public float punkt1;
    Vector2 tempPos;

    public bool movingright;
    public bool movingleft;


    public bool movingup;
    public bool movingdown;
    private float tempTime;

    public float tempHornTime;

    public bool carStop = false;

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.name == "Player")
        {
            carStop = true;
        }
    }

    void OnCollisionExit2D(Collision2D collision)
    {
        if (collision.gameObject.name == "Player")
        {
            carStop = false;
        }
    }
    private void Start()
    {

        punkt0 = p0.transform.position.x;
        punkt1 = p1.transform.position.x;
    }

    private void Update()
    {

        // Example with punkt0 at -5: a left step to -5.05 sets the increasing-x direction, and the
        // line below turns the car. The right step back to -4.95 stops further turning.
        if (transform.position.x == punkt0 || transform.position.x < punkt0)
        {
            movingleft = false;
            movingright = true;
        }

        if (transform.position.x < punkt0 && transform.position.x != punkt0 && !carStop)
        {
            transform.Rotate(Vector3.forward * -180);
        }

        if (transform.position.x > punkt1 && !movingleft)
        {
            movingleft = true;
            movingright = false;
            transform.Rotate(Vector3.forward * -180);
        }
        
        // The 0.1 margin lets the car step just past punkt1 so the turn check above fires. With
        // punkt1 at 5, the car moves from 4.95 to 5.05, then turns and steps back on the next
        // frame.
        if (movingright == true && transform.position.x < punkt1 + 0.1)
        {

                Setmoveright();

        }

        if (movingleft == true && transform.position.x > punkt0)
        {

               Setmoveleft();

        }
    }

    private void Setmoveright()
    {
        if (!carStop)
        {
            tempPos = transform.position;
            tempPos.x += 0.1f;
            transform.position = tempPos;
            tempTime += Time.deltaTime;
        }
        else
        {
            // Counts blocked frames, not time. About ten of them pass before the horn plays and
            // the count restarts.
            tempHornTime += 0.1f;

            if (tempHornTime > 1)
            {
                tempHornTime = 0;
                FindObjectOfType<AudioManager>().Play("horn");
                Debug.Log("Hup!");
            }

        }
    }

    private void Setmoveleft()
    {
        if (!carStop)
        {
            tempPos = transform.position;
            tempPos.x -= 0.1f;
            transform.position = tempPos;
            tempTime += Time.deltaTime;
        }
        else
        {
            tempHornTime += 0.1f;

            if (tempHornTime > 1)
            {
                tempHornTime = 0;
                FindObjectOfType<AudioManager>().Play("horn");
                Debug.Log("Hup!");
            }
        }
    }
        
}
