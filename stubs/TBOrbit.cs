// Stand-in for FingerGestures' orbit camera TBOrbit (not its code): it keeps its camera IdealDistance
// from the target along the camera's forward; the settings that GUIScript locks are only kept.
using UnityEngine;

public class TBOrbit : MonoBehaviour
{
    public Transform target;
    public float IdealDistance = 10;
    public float yawSensitivity = 80;
    public float pitchSensitivity = 80;
    public bool allowPinchZoom = true;
    public bool allowPanning = true;

    void LateUpdate()
    {
        if (target != null)
            transform.position = target.position - transform.forward * IdealDistance;
    }
}
