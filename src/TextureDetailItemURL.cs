using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds only a URL string; no behaviour of its own.
/// </summary>
public class TextureDetailItemURL : MonoBehaviour {

    public string TextureURL;
	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
