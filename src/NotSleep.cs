using UnityEngine;

public class NotSleep : MonoBehaviour {

	public NotSleep()
	{

	}

	// Use this for initialization
	void Start () {
		// Stops the device screen from dimming or locking while the app runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
}
