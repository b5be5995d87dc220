/*
 * Handles clicks on a top-level category button in the texture catalogue. In Start it binds
 * OpenTextureItems or OpenSubCategories, depending on CategoryProperties.altKategorisiVarMi. Each
 * handler fetches the shared texture arrays from CatalogActivationSystem on "SCRIPTS" and shows
 * the entries whose category field equals this button's label. It then hides every category button
 * and the other group, and relayouts the parent list.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextureCategoryScript : MonoBehaviour {

    GameObject[] contentItemsTexture;
    GameObject[] subCategoryItemsTexture;
    GameObject[] categoryItemsTexture;
    Text textureNavigationText;

    // Use this for initialization
    void Awake () {

    }

    void Start()
    {
        // This reads CategoryProperties, not SubCategoryProperties as the sub-category scripts do,
        // so that component must sit on the same object.
        if (GetComponent<CategoryProperties>().altKategorisiVarMi == false)
        {
            
            GetComponent<Button>().onClick.AddListener(() => OpenTextureItems());
        }
        else
        {
            
            GetComponent<Button>().onClick.AddListener(() => OpenSubCategories());
        }
    }

    public void OpenTextureItems()
    {
        textureNavigationText = GameObject.Find("TextureNavigationText").GetComponent<Text>();
        categoryItemsTexture = GameObject.Find("SCRIPTS").GetComponent<CatalogActivationSystem>().categoryItemsTexture;
        contentItemsTexture = GameObject.Find("SCRIPTS").GetComponent<CatalogActivationSystem>().contentItemsTexture;
        subCategoryItemsTexture = GameObject.Find("SCRIPTS").GetComponent<CatalogActivationSystem>().subCategoryItemsTexture;

        for (int i = 0; i < contentItemsTexture.Length; i++)
        {
            // Only matching items are switched on; items with a different enAltKategorisi keep
            // their current active state.
            if (contentItemsTexture[i].GetComponent<TextureProperties>().enAltKategorisi == GetComponentInChildren<Text>().text)
            {
                contentItemsTexture[i].SetActive(true);
                textureNavigationText.text = contentItemsTexture[i].GetComponent<TextureProperties>().enAltKategorisi;
            }
        }
        for (int i = 0; i < categoryItemsTexture.Length; i++)
        {
            categoryItemsTexture[i].SetActive(false);
        }
        for (int i = 0; i < subCategoryItemsTexture.Length; i++)
        {
            subCategoryItemsTexture[i].SetActive(false);
        }
        
        // ResizeIt counts on top of this field, so it must be zeroed before the call.
        transform.parent.GetComponent<ResizeScrollRectContent>().activeItemCountInContent = 0;
        transform.parent.GetComponent<ResizeScrollRectContent>().ResizeIt();
    }

    public void OpenSubCategories()
    {
        textureNavigationText = GameObject.Find("TextureNavigationText").GetComponent<Text>();
        categoryItemsTexture = GameObject.Find("SCRIPTS").GetComponent<CatalogActivationSystem>().categoryItemsTexture;
        contentItemsTexture = GameObject.Find("SCRIPTS").GetComponent<CatalogActivationSystem>().contentItemsTexture;
        subCategoryItemsTexture = GameObject.Find("SCRIPTS").GetComponent<CatalogActivationSystem>().subCategoryItemsTexture;

        for (int i = 0; i < subCategoryItemsTexture.Length; i++)
        {
            // Sub-categories that do not match are not hidden here, so ones shown earlier stay
            // visible until something else turns them off.
            if (subCategoryItemsTexture[i].GetComponent<SubCategoryProperties>().hangiKategoriyeAit == GetComponentInChildren<Text>().text)
            {
                subCategoryItemsTexture[i].SetActive(true);
                textureNavigationText.text = subCategoryItemsTexture[i].GetComponent<SubCategoryProperties>().hangiKategoriyeAit;
            }
        }
        for (int i = 0; i < categoryItemsTexture.Length; i++)
        {
            categoryItemsTexture[i].SetActive(false);
        }
        for (int i = 0; i < contentItemsTexture.Length; i++)
        {
            // All content items are hidden because this view lists sub-categories only.
            contentItemsTexture[i].SetActive(false);
        }

        transform.parent.GetComponent<ResizeScrollRectContent>().activeItemCountInContent = 0;
        transform.parent.GetComponent<ResizeScrollRectContent>().ResizeIt();
    }

    // Update is called once per frame
    void Update () {

    }
}
