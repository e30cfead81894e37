using UnityEngine;

public class Inventory : MonoBehaviour
{
    /// <summary>
    /// isFull and slots are parallel arrays. Pickup indexes isFull by slot index, so it must be at
    /// least as long.
    /// </summary>
    public bool[] isFull;
    public GameObject[] slots;

    // Start is called before the first frame update
    void Start()
    {   
       
    }

    // Update is called once per frame
    void Update()
    {
    }
}
