/*
 * Turns a touched pickup into an inventory icon. When the Player-tagged object enters the trigger,
 * the first free slot is marked full and gets a copy of itemButton as a child, and this pickup is
 * destroyed. A static counter rises by one, and the pickup's name selects which of UiAppear's
 * fifteen images to enable. Start must find the Player's Inventory before any pickup is touched.
 */
using UnityEngine;

public class Pickup : MonoBehaviour
{
    private Inventory inventory;
    public GameObject itemButton;
    /// <summary>
    /// Static, so every pickup adds to one shared total, and scene loads do not reset it.
    /// </summary>
    public static float count = 0;

    [Tooltip("End UI, not Inventory")]
    public GameObject Ui;

    private void Start()
    {
        inventory = GameObject.FindGameObjectWithTag("Player").GetComponent<Inventory>();
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            // slots and isFull are read at the same index, so isFull needs at least slots.Length
            // entries. If every slot is full, the loop ends without change and the pickup stays.
            for (int i = 0; i < inventory.slots.Length; i++)
            {
                if (inventory.isFull[i] == false)
                {
                    inventory.isFull[i] = true;
                    Instantiate(itemButton, inventory.slots[i].transform);
                    // Destroy takes effect at the end of the frame, so the name checks below still
                    // read this object.
                    Destroy(gameObject);
                    count++;
                    // A name outside 01 to 15, such as 16, still fills a slot and adds to the
                    // count but enables no image.
                    if (gameObject.name == "01")
                    {
                        Ui.GetComponent<UiAppear>().img01.enabled = true;

                    }
                    else if (gameObject.name == "02")
                    {
                        Ui.GetComponent<UiAppear>().img02.enabled = true;

                    }
                    else if (gameObject.name == "03")
                    {
                        Ui.GetComponent<UiAppear>().img03.enabled = true;

                    }
                    else if (gameObject.name == "04")
                    {
                        Ui.GetComponent<UiAppear>().img04.enabled = true;

                    }
                    else if (gameObject.name == "05")
                    {
                        Ui.GetComponent<UiAppear>().img05.enabled = true;

                    }
                    else if (gameObject.name == "06")
                    {
                        Ui.GetComponent<UiAppear>().img06.enabled = true;

                    }
                    else if (gameObject.name == "07")
                    {
                        Ui.GetComponent<UiAppear>().img07.enabled = true;

                    }
                    else if (gameObject.name == "08")
                    {
                        Ui.GetComponent<UiAppear>().img08.enabled = true;

                    }
                    else if (gameObject.name == "09")
                    {
                        Ui.GetComponent<UiAppear>().img09.enabled = true;

                    }
                    else if (gameObject.name == "10")
                    {
                        Ui.GetComponent<UiAppear>().img10.enabled = true;

                    }
                    else if (gameObject.name == "11")
                    {
                        Ui.GetComponent<UiAppear>().img11.enabled = true;

                    }
                    else if (gameObject.name == "12")
                    {
                        Ui.GetComponent<UiAppear>().img12.enabled = true;

                    }
                    else if (gameObject.name == "13")
                    {
                        Ui.GetComponent<UiAppear>().img13.enabled = true;

                    }
                    else if (gameObject.name == "14")
                    {
                        Ui.GetComponent<UiAppear>().img14.enabled = true;

                    }
                    else if (gameObject.name == "15")
                    {
                        Ui.GetComponent<UiAppear>().img15.enabled = true;
                    }

                    // Stops after the first free slot, so one pickup fills exactly one slot.
                    break;
                }
            }
        }
    }
}
