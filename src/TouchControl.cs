using UnityEngine;

/// <summary>
/// Selects the placed object under the pointer when the mouse button goes down. GUIScript turns it
/// off while a fabric is dragged.
/// </summary>
public class TouchControl : MonoBehaviour {

    public GameObject selectedObject;

    // Update is called once per frame
    void Update () {
        if(Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            // Only objects placed from the catalog carry ObjectProperties.
            if(Physics.Raycast(ray, out hit) && hit.collider.gameObject.GetComponent<ObjectProperties>() != null)
            {
                selectedObject = hit.collider.gameObject;
            }
        }
    }
}
