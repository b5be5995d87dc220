/*
 * Handles clicks on a sub-category button in the texture catalogue. Start binds OpenTextureItems
 * when SubCategoryProperties.altKategorisiVarMi is false and OpenSubCategories otherwise. Both
 * handlers pull the shared texture arrays from CatalogActivationSystem on "SCRIPTS" at click time
 * and filter them by exact equality with this button's first child Text. Both also hide every
 * top-level category and relayout the parent list after zeroing its counter.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextureSubCategoryScript : MonoBehaviour {

    GameObject[] contentItemsTexture;
    GameObject[] subCategoryItemsTexture;
    GameObject[] categoryItemsTexture;
    Text textureNavigationText;

    // Use this for initialization
    void Awake () {

    }

    void Start()
    {
        if (GetComponent<SubCategoryProperties>().altKategorisiVarMi == false)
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
            // Matches are switched on and other items are left untouched, so visibility from a
            // previous view carries over.
            if (contentItemsTexture[i].GetComponent<TextureProperties>().enAltKategorisi == GetComponentInChildren<Text>().text)
            {
                contentItemsTexture[i].SetActive(true);
                // The heading becomes the button's label when at least one item matches; with no
                // match it keeps its old text.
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
            // Unlike the top-level texture category, non-matching sub-categories are hidden here,
            // so only the children of this entry remain.
            if (subCategoryItemsTexture[i].GetComponent<SubCategoryProperties>().hangiKategoriyeAit == GetComponentInChildren<Text>().text)
            {
                subCategoryItemsTexture[i].SetActive(true);
                textureNavigationText.text = subCategoryItemsTexture[i].GetComponent<SubCategoryProperties>().hangiKategoriyeAit;
            }
            else
            {
                subCategoryItemsTexture[i].SetActive(false);
            }
        }
        for (int i = 0; i < categoryItemsTexture.Length; i++)
        {
            categoryItemsTexture[i].SetActive(false);
        }
        for (int i = 0; i < contentItemsTexture.Length; i++)
        {
            // Content items are hidden so that only the sub-category list is shown.
            contentItemsTexture[i].SetActive(false);
        }

        // Zeroed because ResizeIt adds the active children to the existing value.
        transform.parent.GetComponent<ResizeScrollRectContent>().activeItemCountInContent = 0;
        transform.parent.GetComponent<ResizeScrollRectContent>().ResizeIt();
    }
}
