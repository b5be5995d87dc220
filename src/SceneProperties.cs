/*
 * Sets a scene entry's preview and name. On a pointer click it asks the GUIScript on "SCRIPTS" to
 * open its confirmation panel for sahneninKendisi.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class SceneProperties : MonoBehaviour {
    public Texture2D onizlemesi;
    public string sahneninIsmi;
    public GameObject sahneninKendisi;
	// Use this for initialization
	void Start () {
        EventTrigger eventTriggerScene = GetComponentInChildren<EventTrigger>();
        EventTrigger.Entry entryScene = new EventTrigger.Entry();
        entryScene.eventID = EventTriggerType.PointerClick;

        // The lambda reads sahneninKendisi when the click happens, so any later change to the
        // field is used.
        entryScene.callback.AddListener((eventData) => { GameObject.Find("SCRIPTS").GetComponent<GUIScript>().OpenAreYouSurePanel(sahneninKendisi); });
        eventTriggerScene.delegates.Add(entryScene);

        GetComponentInChildren<RawImage>().texture = onizlemesi;
        GetComponentInChildren<Text>().text = sahneninIsmi;
    }
}
