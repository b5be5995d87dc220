/*
 * Splits the entries of the fabric and object lists by the marker component each one carries.
 * Awake finds each list's container by its tag and fills three arrays per list: categories,
 * subcategories and items. Both containers must be active when Awake runs, because FindWithTag
 * skips inactive objects and the .transform access would then throw. The arrays are filled once,
 * so entries added later are never listed.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Gathers the catalog buttons of the fabric and object lists once, hidden ones included, so the
/// category scripts can show and hide them.
/// </summary>
public class CatalogActivationSystem : MonoBehaviour {

    public GameObject[] categoryItemsTexture;
    public GameObject[] subCategoryItemsTexture;
    public GameObject[] contentItemsTexture;
    public GameObject[] categoryItemsObject;
    public GameObject[] subCategoryItemsObject;
    public GameObject[] contentItemsObject;

    void Awake () {
        Transform textureContent = GameObject.FindWithTag("TextureContentContainer").transform;
        categoryItemsTexture = ItemsWith<CategoryProperties>(textureContent);
        subCategoryItemsTexture = ItemsWith<SubCategoryProperties>(textureContent);
        contentItemsTexture = ItemsWith<TextureProperties>(textureContent);

        Transform objectContent = GameObject.FindWithTag("ObjectContentContainer").transform;
        categoryItemsObject = ItemsWith<CategoryProperties>(objectContent);
        subCategoryItemsObject = ItemsWith<SubCategoryProperties>(objectContent);
        contentItemsObject = ItemsWith<ObjectProperties>(objectContent);
    }

    /// <summary>
    /// Looks only at direct children and keeps their order. GetComponent ignores whether a child is
    /// active, so hidden entries are included, and an entry with two markers lands in both arrays.
    /// In the example scene the fabric list gives 2 categories (Döşemelik, Perdelik), 1 subcategory
    /// (Kadife) and 3 fabrics.
    /// </summary>
    GameObject[] ItemsWith<T>(Transform content) where T : Component
    {
        List<GameObject> items = new List<GameObject>();
        for (int i = 0; i < content.childCount; i++)
        {
            if (content.GetChild(i).GetComponent<T>() != null)
                items.Add(content.GetChild(i).gameObject);
        }
        return items.ToArray();
    }
}
