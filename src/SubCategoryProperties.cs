/*
 * Holds a sub-category button's name, image, parent category and whether it has nested
 * sub-categories, and pushes the name and image to its child UI in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class SubCategoryProperties : MonoBehaviour {
    public string AltKategorininIsmi;
    public Texture2D AltKategorininResmi;
    public string hangiKategoriyeAit;
    public bool altKategorisiVarMi;

    // Use this for initialization
    void Start () {
	    if (AltKategorininIsmi != null)
        {
            GetComponentInChildren<RawImage>().texture = AltKategorininResmi;
        }
        // With an empty name, the child text keeps whatever it already had.
        if (AltKategorininIsmi != string.Empty)
        {
            GetComponentInChildren<Text>().text = AltKategorininIsmi;
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
