/*
 * Shows objectToDisable while a collider is inside this trigger and hides it after one leaves. The
 * trigger events only set the flag, and Update applies it every frame.
 */
using UnityEngine;

public class NPCThought : MonoBehaviour
{
    public GameObject objectToDisable; 
    public bool disabled = true;

    void OnTriggerEnter2D(Collider2D collision)     //when collider enters trigger
    {
        disabled = false; 

    }

    void OnTriggerExit2D(Collider2D collision)     //when collider exits trigger
    {
        disabled = true;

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
    }
}
