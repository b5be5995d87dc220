/*
 * Handles the scene's UI buttons and a drag-and-drop texture flow. ClickTexture stores the picked
 * texture in tasiyici and freezes camera input, TexturePreview spawns a floating copy of the
 * thumbnail that Update moves toward the cursor, and on mouse release Update raycasts into the
 * scene and puts the texture, with a tiling and offset, on the hit renderer. The class also
 * switches the right panel between its tabs and walks the texture and object catalogs back to
 * category level using the CatalogActivationSystem arrays. It swaps the room prefab under
 * SceneObjects, rotates or deletes the object selected in TouchControl, and checks connectivity
 * before sending a mail. The zoom buttons only set state that Update applies every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class GUIScript : MonoBehaviour {

	public GameObject tilingSliderPanelGO;
	public GameObject InGameGUIGO;
	public GameObject rightPanelGO; 
	public GameObject objectsPanelGO;
	public GameObject texturesPanelGO;
	public GameObject scenesPanelGO;
	public GameObject maskPanelGO;
	public GameObject colorPalettePanelGO;
	public TouchControl touchControlScript;
	public TBOrbit orbitScript;
	/// <summary>
	/// Texture picked by ClickTexture; a non-null value means a drop is pending, and Update clears
	/// it on every left mouse release, hit or miss.
	/// </summary>
	Texture tasiyici;
	public LayerMask icerdekiLayerlar;
	public Slider tilingSlider;
	public Text sliderValueText;
	public Text sliderXValueText;
	public Text sliderYValueText;
	public Slider zoomSlider;
	public Slider offsetXSlider;
	public Slider offsetYSlider;
	public GameObject areYouSurePanelGO;
	public Text texturesNavigationText;
	Text objectNavigationText;
	GameObject[] subCategoryItemsTexture;
	GameObject[] categoryItemsTexture;
	GameObject[] contentItemsTexture;
	GameObject[] contentItemsObject;
	GameObject[] subCategoryItemsObject;
	GameObject[] categoryItemsObject;
	public GameObject objectTexturesPanel;
	GameObject InstantiatedPreviewImg;
	/// <summary>
	/// Previews created since the last mouse release; on release Update destroys all ten slots and
	/// sets index back to 0, so TexturePreview fills from slot 0 again.
	/// </summary>
	GameObject[] InstantiatedPreviewImgArray = new GameObject[10];
	public Toggle useTilingToggle;

	int index;
	/// <summary>
	/// Zoom state: zoomIn 0 means no zoom, 1 means zoom in and 2 means zoom out. The value stays
	/// set after a button press, so Update keeps zooming every frame until ZoomNotOK clears
	/// isZooming.
	/// </summary>
	bool isZooming = true;
	bool isFirstScene = true;
	public GameObject areYouSureToExitPanel;
	public GameObject openedInfoTextureGO;
	public GameObject howToUsePanel;
	int zoomIn;
	bool sceneChanged;
	GameObject sceneGO;
	public InputField toMailInputField;
	public GameObject mailsendreportPanel;
	/// <summary>
	/// Set by SendMailRoutine according to whether its request returned an error.
	/// </summary>
	bool internetVarMı;

	// Use this for initialization
	void Start () {
		// Removes the loading placeholder and stores the logged-in flag, which LogMeOut sets back
		// to 0.
		Destroy(GameObject.Find("PleaseWait"));
		PlayerPrefs.SetInt("girisYaptimMi",1);

	}

	public void YesToQuitApplication()
	{
		Application.Quit();
	}

	public void NoToQuitApplication()
	{
		areYouSureToExitPanel.SetActive(false);
	}

	public void CloseApplication()
	{
		areYouSureToExitPanel.SetActive(true);
	}

	public void SetUseTilingToggle()
	{
		// Update reads this flag from the dragged preview's own TextureProperties to choose
		// between its default tiling and the tiling slider.
		openedInfoTextureGO.GetComponent<TextureProperties>().useTilingToggle = useTilingToggle.isOn;
	}

	public void OpenHowToUsePanel()
	{
		howToUsePanel.SetActive(true);
	}

	public void CloseHowToUsePanel()
	{
		howToUsePanel.SetActive(false);
	}

	// Update is called once per frame
	void Update () {

		if(InstantiatedPreviewImg != null)
		{
			// A lerp factor of 0.5 moves the preview halfway to the cursor each frame, so it
			// trails the pointer slightly.
			InstantiatedPreviewImg.GetComponent<RectTransform>().position = Vector3.Lerp(InstantiatedPreviewImg.GetComponent<RectTransform>().position, Input.mousePosition,0.5f);
		}
		if(Input.GetMouseButtonUp(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			// Only colliders on the icerdekiLayerlar layers count; a miss also drops the pending
			// texture in the else branch.
			if(Physics.Raycast(ray, out hit, Mathf.Infinity, icerdekiLayerlar.value))
			{	
				if(tasiyici != null)
				{
					if(hit.collider.gameObject.GetComponent<Renderer>() != null)
					{
						// The two branches test the same bool, so exactly one runs. This one uses
						// the preview's stored default tiling.
						if(InstantiatedPreviewImg.GetComponent<TextureProperties>().useTilingToggle == false)
						{
							// Clamps the stored default tiling: a stored 0 becomes 1 and 55
							// becomes 40. The clamped value is written back to the preview's
							// TextureProperties.
							if(InstantiatedPreviewImg.GetComponent<TextureProperties>().defaultTilingDegeri == 0)
							{
								InstantiatedPreviewImg.GetComponent<TextureProperties>().defaultTilingDegeri = 1;
							}
							if(InstantiatedPreviewImg.GetComponent<TextureProperties>().defaultTilingDegeri > 40)
							{
								InstantiatedPreviewImg.GetComponent<TextureProperties>().defaultTilingDegeri = 40;
							}
							float defaultTilingDegeri = InstantiatedPreviewImg.GetComponent<TextureProperties>().defaultTilingDegeri;
							hit.collider.gameObject.GetComponent<Renderer>().material.mainTexture = tasiyici;
							// Sets a fixed grey tint together with the new texture.
							hit.collider.gameObject.GetComponent<Renderer>().material.color = new Color32(150,150,150,255);
							// Divides the tiling on the longer axis by the aspect ratio so the
							// tiles keep the picture's shape. For a 200x100 texture with tiling 4,
							// the ratio is 2 and the scale is (2,4); 100x200 gives (4,2); a square
							// gives (4,4).
							if(tasiyici.width > tasiyici.height)
							{
								hit.collider.gameObject.GetComponent<Renderer>().material.mainTextureScale = new Vector2(defaultTilingDegeri/((float)tasiyici.width/tasiyici.height),defaultTilingDegeri);
							}
							else if(tasiyici.width < tasiyici.height)
							{
								hit.collider.gameObject.GetComponent<Renderer>().material.mainTextureScale = new Vector2(defaultTilingDegeri,defaultTilingDegeri/((float)tasiyici.height/tasiyici.width));
							}
							else
							{
								hit.collider.gameObject.GetComponent<Renderer>().material.mainTextureScale = new Vector2(defaultTilingDegeri,defaultTilingDegeri);
							}
							// Offset comes from the two offset sliders in both branches.
							hit.collider.gameObject.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(offsetXSlider.value,offsetYSlider.value);
						}
						
						// Same aspect correction as above, but driven by tilingSlider.value, with
						// no clamping.
						if(InstantiatedPreviewImg.GetComponent<TextureProperties>().useTilingToggle == true)
						{
							hit.collider.gameObject.GetComponent<Renderer>().material.mainTexture = tasiyici;
							hit.collider.gameObject.GetComponent<Renderer>().material.color = new Color32(150,150,150,255);
							if(tasiyici.width > tasiyici.height)
							{
								hit.collider.gameObject.GetComponent<Renderer>().material.mainTextureScale = new Vector2(tilingSlider.value/((float)tasiyici.width/tasiyici.height), tilingSlider.value);
							}
							else if(tasiyici.width < tasiyici.height)
							{
								hit.collider.gameObject.GetComponent<Renderer>().material.mainTextureScale = new Vector2(tilingSlider.value, tilingSlider.value/((float)tasiyici.height/tasiyici.width));
							}
							else
							{
								hit.collider.gameObject.GetComponent<Renderer>().material.mainTextureScale = new Vector2(tilingSlider.value, tilingSlider.value);
							}
							hit.collider.gameObject.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(offsetXSlider.value,offsetYSlider.value);
						}
					}
				
					

				}
				// Clearing here means a later release without a new ClickTexture applies nothing.
				tasiyici = null;
			}
			else
			{
				tasiyici = null;
			}

			// Restores touch input that ClickTexture turned off.
			touchControlScript.enabled = true;
			for(int i=0;i<InstantiatedPreviewImgArray.Length;i++)
			{
				Destroy(InstantiatedPreviewImgArray[i]);
			}
			index = 0;
		}
		// Changes the orbit distance by 0.2 per frame, not scaled by Time.deltaTime, so the zoom
		// speed follows the frame rate.
		if(isZooming)
		{
			if(zoomIn == 1)
			{
				Camera.main.GetComponent<TBOrbit>().IdealDistance -= 0.2f;
			}
			if(zoomIn == 2)
			{
				Camera.main.GetComponent<TBOrbit>().IdealDistance += 0.2f;
			}
		}
	}

	public void BackCategoryTexture()
	{
		// Fetches the arrays again from CatalogActivationSystem on SCRIPTS each call. It hides
		// content and subcategory items, shows the top categories, then sets the container's item
		// count to 0 before ResizeIt, as ObjectCategoryScript does when drilling down.
		texturesNavigationText  = GameObject.Find("TextureNavigationText").GetComponent<Text>();
		categoryItemsTexture = GameObject.Find("SCRIPTS").GetComponent<CatalogActivationSystem>().categoryItemsTexture;
		contentItemsTexture = GameObject.Find("SCRIPTS").GetComponent<CatalogActivationSystem>().contentItemsTexture;
		subCategoryItemsTexture = GameObject.Find("SCRIPTS").GetComponent<CatalogActivationSystem>().subCategoryItemsTexture;

		for(int i=0;i<contentItemsTexture.Length;i++)
		{
			contentItemsTexture[i].SetActive(false);
		}
		for(int i=0;i<subCategoryItemsTexture.Length;i++)
		{
			subCategoryItemsTexture[i].SetActive(false);
		}
		for(int i=0;i<categoryItemsTexture.Length;i++)
		{
			categoryItemsTexture[i].SetActive(true);
		}
		GameObject.FindWithTag("TextureContentContainer").GetComponent<ResizeScrollRectContent>().activeItemCountInContent = 0;
		GameObject.FindWithTag("TextureContentContainer").GetComponent<ResizeScrollRectContent>().ResizeIt();

		texturesNavigationText.text = "Kumaş Kategorileri";
	}

	public void BackCategoryObject()
	{
		// Object-catalog counterpart of BackCategoryTexture, using the object arrays and the
		// ObjectContentContainer tag.
		objectNavigationText  = GameObject.Find("ObjectNavigationText").GetComponent<Text>();
		categoryItemsObject = GameObject.Find("SCRIPTS").GetComponent<CatalogActivationSystem>().categoryItemsObject;
		contentItemsObject = GameObject.Find("SCRIPTS").GetComponent<CatalogActivationSystem>().contentItemsObject;
		subCategoryItemsObject = GameObject.Find("SCRIPTS").GetComponent<CatalogActivationSystem>().subCategoryItemsObject;

		for(int i=0;i<contentItemsObject.Length;i++)
		{
			contentItemsObject[i].SetActive(false);
		}
		for(int i=0;i<subCategoryItemsObject.Length;i++)
		{
			subCategoryItemsObject[i].SetActive(false);
		}
		for(int i=0;i<categoryItemsObject.Length;i++)
		{
			categoryItemsObject[i].SetActive(true);
		}

		GameObject.FindWithTag("ObjectContentContainer").GetComponent<ResizeScrollRectContent>().activeItemCountInContent = 0;
		GameObject.FindWithTag("ObjectContentContainer").GetComponent<ResizeScrollRectContent>().ResizeIt();

		objectNavigationText.text = "Obje Kategorileri";
	}

	public void ZoomIn()
	{
		zoomIn = 1;
	}

	public void ZoomOut()
	{
		zoomIn = 2;
	}

	public void ZoomOK()
	{
		isZooming = true;
	}

	public void ZoomNotOK()
	{
		isZooming = false;
	}

	public void SetSliderValueText()
	{
		// The "0.0" format shows one decimal, for example 2.37 as "2.4".
		sliderValueText.text = tilingSlider.value.ToString("0.0");
	}

	public void SetSliderXValueText()
	{
		sliderXValueText.text = offsetXSlider.value.ToString("0.0");
	}

	public void SetSliderYValueText()
	{
		sliderYValueText.text = offsetYSlider.value.ToString("0.0");
	}

	public void ClickTexture(Texture texture)
	{
		// Freezes touch and orbit input while a texture is being dragged; Update re-enables
		// touchControlScript on mouse release.
		touchControlScript.enabled = false;
		orbitScript.yawSensitivity = 0;
		orbitScript.pitchSensitivity = 0;
		orbitScript.allowPinchZoom = false;
		orbitScript.allowPanning = false;

		tasiyici = texture;
	}

	public void TexturePreview(GameObject image)
	{
		// Clones the thumbnail, puts it under the InGameGUIGO canvas at half scale and records it
		// so Update can destroy it on release.
		InstantiatedPreviewImg = (GameObject)Instantiate(image, image.transform.position, image.transform.rotation);
		InstantiatedPreviewImg.GetComponent<RectTransform>().parent = InGameGUIGO.GetComponent<RectTransform>();
		InstantiatedPreviewImg.GetComponent<RectTransform>().localScale = new Vector3(0.5f,0.5f,0.5f);
		InstantiatedPreviewImgArray[index] = InstantiatedPreviewImg;
		index++;
	}

	public void OpenRightPanel()
	{
		maskPanelGO.SetActive(false);
		// The first call only enables the Animator; later calls set Open to true if it is false.
		// OpenObjectsTexturesPanel opens its panel the same way.
		if(rightPanelGO.GetComponent<Animator>().enabled == false)
		{
			rightPanelGO.GetComponent<Animator>().enabled = true;
		}
		else if(rightPanelGO.GetComponent<Animator>().GetBool("Open") == false)
		{
			rightPanelGO.GetComponent<Animator>().SetBool("Open", true);
		}
		
	}

	public void CloseRightPanel()
	{
		// Also clears the palette flag and reactivates the mask and the three tab panels that the
		// SetRightPanelTo methods hide.
		GetComponent<ColorPaletteScript>().isPanelOpen = false;
		rightPanelGO.GetComponent<Animator>().SetBool("Open", false);
		maskPanelGO.SetActive(true);
		objectsPanelGO.SetActive(true);
		texturesPanelGO.SetActive(true);
		scenesPanelGO.SetActive(true);
	}

	public void OpenObjectsTexturesPanel()
	{
		// Closes the right panel first, then opens this panel and has TexturesOnMyObjectScript
		// fill its list.
		CloseRightPanel();

		if(objectTexturesPanel.GetComponent<Animator>().enabled == false)
		{
			objectTexturesPanel.GetComponent<Animator>().enabled = true;
		}
		else if(objectTexturesPanel.GetComponent<Animator>().GetBool("Open") == false)
		{
			objectTexturesPanel.GetComponent<Animator>().SetBool("Open", true);
		}

		GameObject.Find("SCRIPTS").GetComponent<TexturesOnMyObjectScript>().ListTexturesOnMyObject();
	}

	public void CloseObjectsTexturesPanel()
	{
		objectTexturesPanel.GetComponent<Animator>().SetBool("Open",false);
		
		// Destroy is deferred until the end of the frame, so childCount stays constant during this
		// loop and each child is reached by its index.
		for(int i=0;i<objectTexturesPanel.transform.FindChild("ScrollRect").transform.FindChild("SelectedObjectTexturesContent").transform.childCount;i++)
		{
			Destroy(objectTexturesPanel.transform.FindChild("ScrollRect").transform.FindChild("SelectedObjectTexturesContent").transform.GetChild(i).gameObject);
		}

		// Emptying the list makes SendMail report that there is nothing to list until the panel is
		// opened again.
		GameObject.Find("SCRIPTS").GetComponent<TexturesOnMyObjectScript>().textureObjects.Clear();
	}

	public void SetRightPanelToTextures()
	{
		// Each tab method leaves exactly one of the four tab panels active. The tiling slider
		// panel is shown only with textures, and isPanelOpen is true only for the palette.
		GetComponent<ColorPaletteScript>().isPanelOpen = false;

		tilingSliderPanelGO.SetActive(true);
		objectsPanelGO.SetActive(false);
		texturesPanelGO.SetActive(true);
		scenesPanelGO.SetActive(false);
		colorPalettePanelGO.SetActive(false);
	}
	
	public void SetRightPanelToObjects()
	{
		GetComponent<ColorPaletteScript>().isPanelOpen = false;

		tilingSliderPanelGO.SetActive(false);
		objectsPanelGO.SetActive(true);
		texturesPanelGO.SetActive(false);
		scenesPanelGO.SetActive(false);
		colorPalettePanelGO.SetActive(false);
	}
	
	public void SetRightPanelToScenes()
	{
		GetComponent<ColorPaletteScript>().isPanelOpen = false;

		tilingSliderPanelGO.SetActive(false);
		objectsPanelGO.SetActive(false);
		texturesPanelGO.SetActive(false);
		scenesPanelGO.SetActive(true);
		colorPalettePanelGO.SetActive(false);
	}
	
	public void SetRightPanelToColorPalette()
	{
		GetComponent<ColorPaletteScript>().isPanelOpen = true;

		tilingSliderPanelGO.SetActive(false);
		objectsPanelGO.SetActive(false);
		texturesPanelGO.SetActive(false);
		scenesPanelGO.SetActive(false);
		colorPalettePanelGO.SetActive(true);
	}

	public void OpenAreYouSurePanel(GameObject sceneToChangeGO)
	{
		// Stores the chosen scene prefab; ChangeScene uses it after the user confirms.
		sceneGO = sceneToChangeGO;
		areYouSurePanelGO.SetActive(true);
	}

	public void CloseAreYouSurePanel()
	{
		areYouSurePanelGO.SetActive(false);
	}

	public void ChangeScene()
	{
		CloseRightPanel();
		sceneChanged = true;
		// A prefab named "StartScene" gets its own placement vector; any other name gets the
		// second one.
		if(sceneGO.name == "StartScene")
		{
			isFirstScene = true;
		}
		else
		{
			isFirstScene = false;
		}
		// Removes the current room, found by its "Scene" tag.
		Destroy(GameObject.FindWithTag("Scene"));
		GameObject sceneToCreate;
		if(isFirstScene == false)
		{	
			sceneToCreate = (GameObject)Instantiate(sceneGO, new Vector3(17.5f,-12,15.6f), Quaternion.identity);
		}
		else
		{
			sceneToCreate = (GameObject)Instantiate(sceneGO, new Vector3(7.2f,-8.5f,8.1f), Quaternion.identity);
		}
		
		// After parenting, localPosition is set to the same vector used for Instantiate, so the
		// final position is relative to SceneObjects, not to the world.
		sceneToCreate.transform.parent = GameObject.Find("SceneObjects").transform;
		if(isFirstScene == true)
		{
			sceneToCreate.transform.localPosition = new Vector3(7.2f,-8.5f,8.1f);
		}
		else
		{
			sceneToCreate.transform.localPosition = new Vector3(17.5f,-12f,15.6f);
		}
		// Points the orbit camera at the new room.
		Camera.main.GetComponent<TBOrbit>().target = sceneToCreate.transform;
		CloseAreYouSurePanel();
	}
	
	public void LogMeOut()
	{
		PlayerPrefs.SetInt("girisYaptimMi",0);
		// Clears the login flag before loading scene index 0.
		Application.LoadLevel(0);
	}

	public void Rotate90(int direction)
	{
		// Does nothing when no object is selected; direction 0 yaws +90 degrees and any other
		// value yaws -90.
		if(GameObject.Find("SceneObjects").GetComponent<TouchControl>().selectedObject == null)
		{
			return;
		}

		if(direction == 0)
		{
			GameObject.Find("SceneObjects").GetComponent<TouchControl>().selectedObject.transform.Rotate(new Vector3(0,90,0));
		}
		else
		{
			GameObject.Find("SceneObjects").GetComponent<TouchControl>().selectedObject.transform.Rotate(new Vector3(0,-90,0));
		}
	}

	public void DeleteObject()
	{
		// Disables the collider and releases the rigidbody, spins it with a torque of 7000 and
		// lifts it with a force of 1000, then destroys the object two seconds later.
		touchControlScript.selectedObject.GetComponent<Collider>().enabled = false;
		touchControlScript.selectedObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		touchControlScript.selectedObject.GetComponent<Rigidbody>().isKinematic = false;
		touchControlScript.selectedObject.GetComponent<Rigidbody>().AddTorque(Vector3.up*7000);
		touchControlScript.selectedObject.GetComponent<Rigidbody>().AddForce(Vector3.up*1000);
		Destroy(touchControlScript.selectedObject,2);
	}

	public void InstantiateObject(GameObject toInstantiate)
	{
		// Places the spawn under the current "Scene"-tagged room at its local origin, keeping the
		// prefab's rotation.
		GameObject instantiatedGO = (GameObject)Instantiate(toInstantiate, Vector3.zero, toInstantiate.transform.rotation);
		instantiatedGO.transform.parent = GameObject.FindWithTag("Scene").transform;
		instantiatedGO.transform.localPosition = Vector3.zero;
	}

	public void Zoom()
	{
		// The slider value is used directly as the field of view in degrees.
		Camera.main.fieldOfView = zoomSlider.value;
	}

	public void CloseDetailPanel()
	{
		GameObject.Find("TextureDetailPanel").GetComponent<Animator>().SetBool("Open",false);
	}

	public void CloseObjectDetailPanel()
	{
		GameObject.Find("ObjectsDetailPanel").GetComponent<Animator>().SetBool("Open",false);
	}

	public void SendMail()
	{
		// An empty address or one without "@" shows a red message and stops; an empty texture list
		// also stops.
		if(toMailInputField.text == string.Empty || !toMailInputField.text.Contains("@"))
		{
			mailsendreportPanel.SetActive(true);
			mailsendreportPanel.GetComponentInChildren<Text>().color = Color.red;
			mailsendreportPanel.GetComponentInChildren<Text>().text = "Lütfen Mail Adresini Kontrol Ediniz.";
			return;
		}
		
		if(GameObject.Find("SCRIPTS").GetComponent<TexturesOnMyObjectScript>().textureObjects.Count <= 0)
		{
			mailsendreportPanel.SetActive(true);
			mailsendreportPanel.GetComponentInChildren<Text>().color = Color.red;
			mailsendreportPanel.GetComponentInChildren<Text>().text = "Listelenecek Kumaş Bulunamadı.";
			return;
		}
		else
		{
			// The success text appears before the coroutine runs; SendMailRoutine replaces it with
			// a red error if its request fails.
			mailsendreportPanel.SetActive(true);
			mailsendreportPanel.GetComponentInChildren<Text>().color = Color.white;
			mailsendreportPanel.GetComponentInChildren<Text>().text = "Mail Başarıyla Gönderildi.";
			StartCoroutine(SendMailRoutine());
		}
	}

	public void CloseMailSendReportPanel()
	{
		mailsendreportPanel.SetActive(false);
	}

	IEnumerator SendMailRoutine()
	{
		using (WWW www = new WWW("http://furnitureapp.example/furnitureapp/standartpaketler/standart.txt")) {
			yield return www;
			if(www.error != null)
			{
				internetVarMı = false;
				mailsendreportPanel.SetActive(true);
				mailsendreportPanel.GetComponentInChildren<Text>().color = Color.red;
				mailsendreportPanel.GetComponentInChildren<Text>().text = "Lütfen İnternet Bağlantınızı Kontrol Ediniz.";
				yield break;
			}
			else
			{
				internetVarMı = true;
			}

			// Reached only after the request succeeded.
			AdvancedMailExtension.sendMessage("LANRIDORSmtpConf", "LANRIDORMailTemp", true);
			yield return null;
		}
	}
	
}
