/*
 * Holds one texture entry's catalogue data and wires up its list item. Pressing the item asks the
 * GUIScript on "SCRIPTS" both to apply the texture and to preview this entry. The item's button
 * opens the texture detail panel, fills it by name lookup and records this object in GUIScript as
 * the opened one.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class TextureProperties : MonoBehaviour
{
    #region Variables
    /// <summary>
    /// Compared with sub-category button labels to decide whether this item is shown.
    /// </summary>
    public string enAltKategorisi;
    public Texture2D kumas;
    public string markaAdi;
    public string serisi;
    public string dokuAdi;
    public string kodu;
    public string rengi;
    public string turu;
    public string aciklamasi;
    public string urunSayfaURL;
    public float defaultTilingDegeri;
    public bool useTilingToggle;
    #endregion

    void Start()
    {
        GetComponentInChildren<Button>().onClick.AddListener(() => OpenTextureDetailPanel());
        #region TextureAssignmentSetup
        EventTrigger eventTriggerTexture = GetComponentInChildren<EventTrigger>();
        EventTrigger.Entry entryTexture = new EventTrigger.Entry();
        entryTexture.eventID = EventTriggerType.PointerDown;
        
        entryTexture.callback.AddListener((eventData) => { GameObject.Find("SCRIPTS").GetComponent<GUIScript>().ClickTexture(kumas); });
        eventTriggerTexture.delegates.Add(entryTexture);
        #endregion

        #region TextureInfoSetup
        // This is the same EventTrigger as above, also with PointerDown, so a single press runs
        // both ClickTexture and TexturePreview.
        EventTrigger eventTriggerTextureInfo = GetComponentInChildren<EventTrigger>();
        EventTrigger.Entry entryTextureInfo = new EventTrigger.Entry();
        entryTextureInfo.eventID = EventTriggerType.PointerDown;

        entryTextureInfo.callback.AddListener((eventData) => { GameObject.Find("SCRIPTS").GetComponent<GUIScript>().TexturePreview(gameObject); });
        eventTriggerTextureInfo.delegates.Add(entryTextureInfo);
        #endregion
        GetComponentInChildren<RawImage>().texture = kumas;
    }

    public void OpenTextureDetailPanel()
    {
        // The first opening only enables the Animator; later openings set "Open" if it is cleared.
        if (GameObject.Find("TextureDetailPanel").GetComponent<Animator>().enabled == false)
        {
            GameObject.Find("TextureDetailPanel").GetComponent<Animator>().enabled = true;
        }
        else if (GameObject.Find("TextureDetailPanel").GetComponent<Animator>().GetBool("Open") == false)
        {
            GameObject.Find("TextureDetailPanel").GetComponent<Animator>().SetBool("Open", true);
        }
        GameObject.Find("TextureImage").GetComponent<RawImage>().texture = kumas;
        GameObject.Find("SeriText").GetComponent<Text>().text = serisi;
        GameObject.Find("DokuAdiText").GetComponent<Text>().text = dokuAdi;
        GameObject.Find("KoduText").GetComponent<Text>().text = kodu;
        GameObject.Find("RengiText").GetComponent<Text>().text = rengi;
        GameObject.Find("TuruText").GetComponent<Text>().text = turu;
        GameObject.Find("AciklamaText").GetComponent<Text>().text = aciklamasi;
        GameObject.Find("BrandNameText").GetComponent<Text>().text = markaAdi;
        GameObject.Find("SCRIPTS").GetComponent<GUIScript>().openedInfoTextureGO = gameObject;
        // Assigning isOn raises the toggle's onValueChanged listeners whenever the value actually
        // changes.
        GameObject.Find("UseTilingToggle").GetComponent<Toggle>().isOn = useTilingToggle;
        // Clearing the listeners first means the link follows only the latest opened texture; an
        // empty URL leaves the button with no listener.
        if(urunSayfaURL != string.Empty)
        {
            GameObject.Find("LinkToURL").GetComponentInChildren<Button>().onClick.RemoveAllListeners();
            GameObject.Find("LinkToURL").GetComponentInChildren<Button>().onClick.AddListener(() => GoToURL());
        }
        else
        {
            GameObject.Find("LinkToURL").GetComponentInChildren<Button>().onClick.RemoveAllListeners();
        }
        
    }

    public void GoToURL()
    {
        Application.OpenURL(urunSayfaURL);
    }
	// Update is called once per frame
	void Update () {
	
	}
}
