/*
 * Holds the catalogue data for one object entry and wires up its list item. The item's button
 * opens a shared detail panel that is filled from these fields. A pointer click on the item asks
 * the GUIScript on "SCRIPTS" to instantiate objeninKendisi. Start also adds an ObjectProperties to
 * objeninKendisi that carries most of the descriptive fields. The detail panel's parts are looked
 * up by name on every click, so those scene objects must exist and be active at that time.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ObjectProperties : MonoBehaviour
{
    #region Variables
    /// <summary>
    /// The sub-category scripts compare this value with the clicked button's label to decide which
    /// items to show.
    /// </summary>
    public string enAltKategorisi;
    public Texture2D onizlemesi;
    public string objeninIsmi;
    public GameObject objeninKendisi;
    public string markaAdi;
    public string model;
    public string kodu;
    public string rengi;
    public string turu;
    public string aciklamasi;
    public string urunSayfaURL;
    #endregion
    // Use this for initialization
    void Start()
    {
        // Without a child Button the whole setup is skipped, including the preview and name. The
        // copy added to objeninKendisi also runs this Start and stops here if that object has no
        // Button below it.
        if (GetComponentInChildren<Button>() == null)
            return;

        GetComponentInChildren<Button>().onClick.AddListener(() => OpenObjectsDetailPanel());
        #region ObjectAddingSetup
        EventTrigger eventTriggerObject = GetComponentInChildren<EventTrigger>();
        EventTrigger.Entry entryObject = new EventTrigger.Entry();
        entryObject.eventID = EventTriggerType.PointerClick;
        if (objeninKendisi != null)
        {
            // objeninIsmi, enAltKategorisi and urunSayfaURL are not copied, so they stay at their
            // defaults on the added component.
            ObjectProperties objectProperties = objeninKendisi.AddComponent<ObjectProperties>();
            objectProperties.onizlemesi = onizlemesi;
            objectProperties.markaAdi = markaAdi;
            objectProperties.model = model;
            objectProperties.kodu = kodu;
            objectProperties.rengi = rengi;
            objectProperties.turu = turu;
            objectProperties.aciklamasi = aciklamasi;
        }

        entryObject.callback.AddListener((eventData) => { GameObject.Find("SCRIPTS").GetComponent<GUIScript>().InstantiateObject(objeninKendisi); });
        eventTriggerObject.delegates.Add(entryObject);
        #endregion
        GetComponentInChildren<RawImage>().texture = onizlemesi;
        GetComponentInChildren<Text>().text = objeninIsmi;
    }

    
public void OpenObjectsDetailPanel()
    {
        // The first click only enables the Animator; later clicks set "Open" if it is not already
        // set.
        if (GameObject.Find("ObjectsDetailPanel").GetComponent<Animator>().enabled == false)
        {
            GameObject.Find("ObjectsDetailPanel").GetComponent<Animator>().enabled = true;
        }
        else if (GameObject.Find("ObjectsDetailPanel").GetComponent<Animator>().GetBool("Open") == false)
        {
            GameObject.Find("ObjectsDetailPanel").GetComponent<Animator>().SetBool("Open", true);
        }
        GameObject.Find("ObjectImageDetail").GetComponent<RawImage>().texture = onizlemesi;
        GameObject.Find("BrandNameObjectText").GetComponent<Text>().text = markaAdi;
        GameObject.Find("ModelObjectText").GetComponent<Text>().text = model;
        GameObject.Find("DokuAdiObjectText").GetComponent<Text>().text = objeninIsmi;
        GameObject.Find("KoduObjectText").GetComponent<Text>().text = kodu;
        GameObject.Find("TuruObjectText").GetComponent<Text>().text = turu;
        GameObject.Find("AciklamaObjectText").GetComponent<Text>().text = aciklamasi;
        GameObject.Find("RengiObjectText").GetComponent<Text>().text = rengi;
        // Clearing the listeners first means the link follows only the most recently opened item;
        // an empty URL leaves the button with no listener.
        if (urunSayfaURL != string.Empty)
        {
            GameObject.Find("LinkToURLOBJECT").GetComponentInChildren<Button>().onClick.RemoveAllListeners();
            GameObject.Find("LinkToURLOBJECT").GetComponentInChildren<Button>().onClick.AddListener(() => GoToURL());
        }
        else
        {
            GameObject.Find("LinkToURLOBJECT").GetComponentInChildren<Button>().onClick.RemoveAllListeners();
        }

    }

    void GoToURL()
    {
        Application.OpenURL(urunSayfaURL);
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
