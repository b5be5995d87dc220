using UnityEngine;

public class LookAtMe : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Turns the object to face the camera each frame so it always faces the viewer.
		transform.LookAt(Camera.main.transform.position);
	}

}
