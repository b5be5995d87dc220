/*
 * Lists, for the object TouchControl has selected, each catalog fabric shown on it as one row of
 * the objects' fabrics panel. It reads the selection from the SceneObjects object, the fabric list
 * from CatalogActivationSystem and the panel from GUIScript, so both components must sit on this
 * object. A match means that a renderer's mainTexture is the very texture object stored in the
 * fabric's TextureProperties. The method never removes earlier rows, so calling it again before
 * CloseObjectsTexturesPanel clears them lists each fabric again.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Lists the catalog fabrics on the selected object as rows of the objects' fabrics panel. SendMail
/// reads the rows and CloseObjectsTexturesPanel removes them.
/// </summary>
public class TexturesOnMyObjectScript : MonoBehaviour {

    public List<GameObject> textureObjects = new List<GameObject>();
    public GameObject textureDetailItem;

    public void ListTexturesOnMyObject()
    {
        GameObject selectedObject = GameObject.Find("SceneObjects").GetComponent<TouchControl>().selectedObject;
        // With nothing selected it returns before touching the panel, so the content is not
        // resized either.
        if(selectedObject == null)
        {
            return;
        }
        // Relies on the nesting ScrollRect/SelectedObjectTexturesContent under the panel; if
        // either name changes, FindChild finds nothing and the next use throws.
        Transform content = GetComponent<GUIScript>().objectTexturesPanel.transform.FindChild("ScrollRect").transform.FindChild("SelectedObjectTexturesContent");
        GameObject[] contentItemsTexture = GetComponent<CatalogActivationSystem>().contentItemsTexture;
        // Includes the object's own renderer as well as those of its active children.
        Renderer[] renderers = selectedObject.GetComponentsInChildren<Renderer>();

        for(int i=0;i<contentItemsTexture.Length;i++)
        {
            TextureProperties textureProperties = contentItemsTexture[i].GetComponent<TextureProperties>();
            for(int j=0;j<renderers.Length;j++)
            {
                // One row a fabric, however many parts carry it.
                if(renderers[j].material.mainTexture == textureProperties.kumas)
                {
                    // The row starts at the origin and is then moved under the content; its image,
                    // name and URL come from the fabric's entry.
                    GameObject item = (GameObject)Instantiate(textureDetailItem, Vector3.zero, Quaternion.identity);
                    item.transform.SetParent(content);
                    item.GetComponentInChildren<RawImage>().texture = textureProperties.kumas;
                    item.GetComponentInChildren<Text>().text = textureProperties.dokuAdi;
                    item.GetComponentInChildren<TextureDetailItemURL>().TextureURL = textureProperties.urunSayfaURL;
                    textureObjects.Add(item);
                    break;
                }
            }
        }
        // Runs once, after all rows are added, even when no fabric matched.
        content.GetComponent<ResizeScrollRectContentDetail>().ResizeIt();
    }
}
