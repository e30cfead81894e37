/*
 * Holds fifteen images on the end UI that Pickup switches on by pickup name. Start hides the
 * canvas and every image, so each image appears only after its pickup is collected. Every
 * reference must be assigned, or Start throws at the first missing one and the rest stay visible.
 */
using UnityEngine;

public class UiAppear : MonoBehaviour
{

    [Tooltip("Images of pickup items")]
    [SerializeField]
    public UnityEngine.UI.Image img01;
    
   [SerializeField]
    public UnityEngine.UI.Image img02;

    [SerializeField]
    public UnityEngine.UI.Image img03;

    [SerializeField]
    public UnityEngine.UI.Image img04;

    [SerializeField]
    public UnityEngine.UI.Image img05;

    [SerializeField]
    public UnityEngine.UI.Image img06;

    [SerializeField]
    public UnityEngine.UI.Image img07;

    [SerializeField]
    public UnityEngine.UI.Image img08;
    
    [SerializeField]
    public UnityEngine.UI.Image img09;

    [SerializeField]
    public UnityEngine.UI.Image img10;

    [SerializeField]
    public UnityEngine.UI.Image img11;

    [SerializeField]
    public UnityEngine.UI.Image img12;

    [SerializeField]
    public UnityEngine.UI.Image img13;

    [SerializeField]
    public UnityEngine.UI.Image img14;

    [SerializeField]
    public UnityEngine.UI.Image img15;

    public GameObject Ui;

    public Canvas canvas;

    public bool activateForTest = false;

    // Start is called before the first frame update
    void Start()
    {
        canvas.enabled = false;

        // Disabling the Image component hides it while its object stays active, which lets Pickup
        // enable it again later.
        img01.enabled = false;


       
        img02.enabled = false;
        img03.enabled = false;
        img04.enabled = false;


        img05.enabled = false;
        img06.enabled = false;
        img07.enabled = false;


        img08.enabled = false;
        img09.enabled = false;
        img10.enabled = false;


        img11.enabled = false;
        img12.enabled = false;
        img13.enabled = false;


        img14.enabled = false;
        // img15 is hidden last and is the image for the pickup named 15.
        img15.enabled = false;
    }
}
