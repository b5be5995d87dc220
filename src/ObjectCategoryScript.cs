/*
 * Wires a catalog category button to go one level down in the object catalog. Start picks
 * OpenSubCategories when CategoryProperties.altKategorisiVarMi is true and OpenObjectItems
 * otherwise. Both methods compare entries from the CatalogActivationSystem arrays with the text of
 * the button's child Text label, show the matches, hide the other levels and resize the parent
 * scroll content.
 */
using UnityEngine;
using UnityEngine.UI;

public class ObjectCategoryScript : MonoBehaviour {

	GameObject[] contentItemsObject;
	GameObject[] subCategoryItemsObject;
	GameObject[] categoryItemsObject;
	Text objectNavigationText;

	void Awake()
	{

	}
	// Use this for initialization
	void Start () {
		// Both ifs test the same bool, so Start adds exactly one listener.
		if(GetComponent<CategoryProperties>().altKategorisiVarMi == false)
		{
			GetComponent<Button>().onClick.AddListener(() => {OpenObjectItems();});
		}
		if(GetComponent<CategoryProperties>().altKategorisiVarMi == true)
		{
			GetComponent<Button>().onClick.AddListener(() => {OpenSubCategories();});
		}
	}

	public void OpenObjectItems()
	{
		objectNavigationText = GameObject.Find("ObjectNavigationText").GetComponent<Text>();
		categoryItemsObject = GameObject.Find("SCRIPTS").GetComponent<CatalogActivationSystem>().categoryItemsObject;
		contentItemsObject = GameObject.Find("SCRIPTS").GetComponent<CatalogActivationSystem>().contentItemsObject;
		subCategoryItemsObject = GameObject.Find("SCRIPTS").GetComponent<CatalogActivationSystem>().subCategoryItemsObject;
		for(int i=0;i<contentItemsObject.Length;i++)
		{
			// The match is exact string equality with the label. Content items that don't match
			// are not deactivated here. When at least one item matches, the navigation text
			// becomes the label value; otherwise it is left unchanged.
			if(contentItemsObject[i].GetComponent<ObjectProperties>().enAltKategorisi == GetComponentInChildren<Text>().text)
			{
				contentItemsObject[i].SetActive(true);
				objectNavigationText.text = contentItemsObject[i].GetComponent<ObjectProperties>().enAltKategorisi;
			}
		}
		
		for(int i=0;i<categoryItemsObject.Length;i++)
		{
			categoryItemsObject[i].SetActive(false);
		}
		for(int i=0;i<subCategoryItemsObject.Length;i++)
		{
			subCategoryItemsObject[i].SetActive(false);
		}

		// The count is set to 0 before ResizeIt, as the back buttons in GUIScript do.
		transform.parent.GetComponent<ResizeScrollRectContent>().activeItemCountInContent = 0;
		transform.parent.GetComponent<ResizeScrollRectContent>().ResizeIt();
	}

	public void OpenSubCategories()
	{
		objectNavigationText = GameObject.Find("ObjectNavigationText").GetComponent<Text>();
		categoryItemsObject = GameObject.Find("SCRIPTS").GetComponent<CatalogActivationSystem>().categoryItemsObject;
		contentItemsObject = GameObject.Find("SCRIPTS").GetComponent<CatalogActivationSystem>().contentItemsObject;
		subCategoryItemsObject = GameObject.Find("SCRIPTS").GetComponent<CatalogActivationSystem>().subCategoryItemsObject;
		for(int i=0;i<subCategoryItemsObject.Length;i++)
		{
			// Same matching as OpenObjectItems, but against each subcategory's hangiKategoriyeAit
			// value.
			if(subCategoryItemsObject[i].GetComponent<SubCategoryProperties>().hangiKategoriyeAit == GetComponentInChildren<Text>().text)
			{
				subCategoryItemsObject[i].SetActive(true);
				objectNavigationText.text = subCategoryItemsObject[i].GetComponent<SubCategoryProperties>().hangiKategoriyeAit;
			}
		}
		
		for(int i=0;i<categoryItemsObject.Length;i++)
		{
			categoryItemsObject[i].SetActive(false);
		}
		for(int i=0;i<contentItemsObject.Length;i++)
		{
			contentItemsObject[i].SetActive(false);
		}

		transform.parent.GetComponent<ResizeScrollRectContent>().activeItemCountInContent = 0;
		transform.parent.GetComponent<ResizeScrollRectContent>().ResizeIt();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
