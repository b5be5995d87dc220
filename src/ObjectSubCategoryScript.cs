/*
 * Handles clicks on a sub-category button in the object catalogue. In Start it picks, from
 * SubCategoryProperties.altKategorisiVarMi, whether a click reveals the content items or the
 * nested sub-categories of this entry. Both handlers fetch the shared arrays from
 * CatalogActivationSystem on "SCRIPTS" at click time and match entries against this button's own
 * label text. They then hide every category button and relayout the parent list. Because the label
 * text is the key, renaming a button without renaming the matching fields empties the filter.
 */
using UnityEngine;
using UnityEngine.UI;

public class ObjectSubCategoryScript : MonoBehaviour {

    GameObject[] contentItemsObject;
    GameObject[] subCategoryItemsObject;
    GameObject[] categoryItemsObject;
    Text objectNavigationText;

    // Use this for initialization
    void Awake () {
	
	}

    void Start()
    {
        // The choice is made once; changing altKategorisiVarMi later does not swap the listener.
        if (GetComponent<SubCategoryProperties>().altKategorisiVarMi == false)
        {
            GetComponent<Button>().onClick.AddListener(() => OpenObjectItems());
        }
        else
        {
            GetComponent<Button>().onClick.AddListener(() => OpenSubCategories());
        }
    }

    public void OpenObjectItems()
    {
        objectNavigationText = GameObject.Find("ObjectNavigationText").GetComponent<Text>();
        categoryItemsObject = GameObject.Find("SCRIPTS").GetComponent<CatalogActivationSystem>().categoryItemsObject;
        contentItemsObject = GameObject.Find("SCRIPTS").GetComponent<CatalogActivationSystem>().contentItemsObject;
        subCategoryItemsObject = GameObject.Find("SCRIPTS").GetComponent<CatalogActivationSystem>().subCategoryItemsObject;

        for (int i = 0; i < contentItemsObject.Length; i++)
        {
            // The match is exact string equality with the first Text found under this button.
            if (contentItemsObject[i].GetComponent<ObjectProperties>().enAltKategorisi == GetComponentInChildren<Text>().text)
            {
                contentItemsObject[i].SetActive(true);
                // Every match writes the same value, so the heading becomes the button's label if
                // at least one item matches and is left unchanged otherwise.
                objectNavigationText.text = contentItemsObject[i].GetComponent<ObjectProperties>().enAltKategorisi;
            }
        }
        for (int i = 0; i < categoryItemsObject.Length; i++)
        {
            categoryItemsObject[i].SetActive(false);
        }
        for (int i = 0; i < subCategoryItemsObject.Length; i++)
        {
            subCategoryItemsObject[i].SetActive(false);
        }

        // ResizeIt adds to this counter rather than starting from zero, so it is reset first;
        // otherwise the height would include the previous count.
        transform.parent.GetComponent<ResizeScrollRectContent>().activeItemCountInContent = 0;
        transform.parent.GetComponent<ResizeScrollRectContent>().ResizeIt();
    }

    public void OpenSubCategories()
    {
        objectNavigationText = GameObject.Find("ObjectNavigationText").GetComponent<Text>();
        categoryItemsObject = GameObject.Find("SCRIPTS").GetComponent<CatalogActivationSystem>().categoryItemsObject;
        contentItemsObject = GameObject.Find("SCRIPTS").GetComponent<CatalogActivationSystem>().contentItemsObject;
        subCategoryItemsObject = GameObject.Find("SCRIPTS").GetComponent<CatalogActivationSystem>().subCategoryItemsObject;

        // Subcategories that do not belong here are hidden explicitly, unlike the content loop in
        // OpenObjectItems.
        for (int i = 0; i < subCategoryItemsObject.Length; i++)
        {
            if (subCategoryItemsObject[i].GetComponent<SubCategoryProperties>().hangiKategoriyeAit == GetComponentInChildren<Text>().text)
            {
                subCategoryItemsObject[i].SetActive(true);
                objectNavigationText.text = subCategoryItemsObject[i].GetComponent<SubCategoryProperties>().hangiKategoriyeAit;
            }
            else
            {
                subCategoryItemsObject[i].SetActive(false);
            }
        }
        for (int i = 0; i < categoryItemsObject.Length; i++)
        {
            categoryItemsObject[i].SetActive(false);
        }
        for (int i = 0; i < contentItemsObject.Length; i++)
        {
            contentItemsObject[i].SetActive(false);
        }

        transform.parent.GetComponent<ResizeScrollRectContent>().activeItemCountInContent = 0;
        transform.parent.GetComponent<ResizeScrollRectContent>().ResizeIt();
    }
}
