/*
 * The trigger only flips the disabled flag and enables the canvas. Update turns that flag into the
 * object's active state every frame, hidden before entry and shown after.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class House3 : MonoBehaviour
{
    public GameObject objectToDisable;       //The GameObject you want to disable
    public Canvas canvas;

    public bool disabled = true;

    void OnTriggerEnter2D(Collider2D collision)     //when collider enters trigger
    {
        disabled = false;

        canvas.enabled = true;

    }

    void Update()
    {
        if (disabled == true)
        {
            objectToDisable.SetActive(false);
        }
        else
        {
            objectToDisable.SetActive(true);
        }

        // Space leaves for the title scene regardless of the flag.
        if (Input.GetKeyDown("space"))
        {
            SceneManager.LoadScene("Titelscreen");
        }
    }
}
