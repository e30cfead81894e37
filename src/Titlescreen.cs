using UnityEngine;
using UnityEngine.SceneManagement;

public class Titlescreen : MonoBehaviour
{
    public float counter = 0f ;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // counter is per instance, so it starts again from zero each time the title scene loads.
        counter = counter + Time.deltaTime;
        // The Game scene loads after 15 seconds, or as soon as Fire1 is held.
        if (counter >= 15f || Input.GetButton("Fire1"))
        {
            SceneManager.LoadScene("Game");

        }
    }
}
