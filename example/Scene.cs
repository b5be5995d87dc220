// The example scene, built as Unity builds it when it loads the scene: the objects that the scripts
// look up by name or tag, and the fields that the scene's inspector sets. Art is blank placeholders.
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public static class Scene
{
    /// <summary>
    /// Shared by the sofa, the bed and the placeable models; gui.icerdekiLayerlar is 1 &lt;&lt; 8 =
    /// 256, a mask holding this layer alone.
    /// </summary>
    public const int FurnitureLayer = 8;

    /// <summary>
    /// Must run once, before the first Engine.RunFrame. Awake runs on that frame, and
    /// CatalogActivationSystem then gathers the list entries, so every entry has to exist by that
    /// point.
    /// </summary>
    public static void Build()
    {
        // Parent of every template: the placeable models, the room copies for the scenes list and
        // TextureDetailItem. Deactivating it hides them all from Find, FindWithTag, raycasts and
        // the frame loop, which all check activeInHierarchy; copies made by Instantiate drop this
        // parent and so start active.
        Transform prefabs = new GameObject("Prefabs").transform;
        prefabs.gameObject.SetActive(false);

        // These four scripts share one object because TexturesOnMyObjectScript reaches GUIScript
        // and CatalogActivationSystem with GetComponent on its own object.
        GameObject scripts = new GameObject("SCRIPTS");
        GUIScript gui = scripts.AddComponent<GUIScript>();
        scripts.AddComponent<CatalogActivationSystem>();
        scripts.AddComponent<ColorPaletteScript>();
        TexturesOnMyObjectScript texturesOnMyObject = scripts.AddComponent<TexturesOnMyObjectScript>();

        // TexturesOnMyObjectScript finds this object by the name SceneObjects to read
        // TouchControl.selectedObject, so the name must stay.
        GameObject sceneObjects = new GameObject("SceneObjects");
        gui.touchControlScript = sceneObjects.AddComponent<TouchControl>();
        // Program looks up the Koltuk in this start room; Find returns this one because the Koltuk
        // copy under Prefabs is inactive. With SceneObjects at the origin and unrotated, the sofa
        // sits at (7.2, -8.5, 10.1), and its 4 by 2 by 1 box spans x 5.2 to 9.2, y -9.5 to -7.5
        // and z 9.6 to 10.6.
        Transform room = Room("StartScene", "Koltuk", sceneObjects.transform);
        room.localPosition = new Vector3(7.2f, -8.5f, 8.1f);
        gui.icerdekiLayerlar = 1 << FurnitureLayer;

        // The MainCamera tag lets Camera.main find it; TouchControl casts its ray through
        // Camera.main.
        GameObject mainCamera = new GameObject("Main Camera") { tag = "MainCamera" };
        mainCamera.AddComponent<Camera>();
        gui.orbitScript = mainCamera.AddComponent<TBOrbit>();
        gui.orbitScript.target = room;

        // Root of the interface, made with no parent; every panel below is active only while this
        // root is.
        Transform canvas = UI("InGameGUI", null).transform;
        gui.InGameGUIGO = canvas.gameObject;
        UI("PleaseWait", canvas);
        gui.maskPanelGO = UI("MaskPanel", canvas);
        gui.zoomSlider = UI<Slider>("ZoomSlider", canvas);
        // These four panels start hidden, and Find cannot reach them until something activates
        // them.
        gui.areYouSurePanelGO = Hidden("AreYouSurePanel", canvas);
        gui.areYouSureToExitPanel = Hidden("AreYouSureToExitPanel", canvas);
        gui.howToUsePanel = Hidden("HowToUsePanel", canvas);
        gui.mailsendreportPanel = Hidden("MailSendReportPanel", canvas);
        gui.mailsendreportPanel.AddComponent<Text>();

        gui.rightPanelGO = Animated("RightPanel", canvas);
        Transform rightPanel = gui.rightPanelGO.transform;
        gui.colorPalettePanelGO = UI("ColorPalettePanel", rightPanel);
        gui.tilingSliderPanelGO = UI("TilingSliderPanel", rightPanel);
        Transform tiling = gui.tilingSliderPanelGO.transform;
        gui.tilingSlider = UI<Slider>("TilingSlider", tiling);
        gui.offsetXSlider = UI<Slider>("OffsetXSlider", tiling);
        gui.offsetYSlider = UI<Slider>("OffsetYSlider", tiling);
        gui.sliderValueText = UI<Text>("SliderValueText", tiling);
        gui.sliderXValueText = UI<Text>("SliderXValueText", tiling);
        gui.sliderYValueText = UI<Text>("SliderYValueText", tiling);

        gui.texturesPanelGO = UI("TexturesPanel", rightPanel);
        gui.texturesNavigationText = UI<Text>("TextureNavigationText", gui.texturesPanelGO.transform);
        // Starting title of the fabric list; Program's Show reads this Text by its name
        // TextureNavigationText.
        gui.texturesNavigationText.text = "Kumaş Kategorileri";
        Transform fabrics = List("TextureContentContainer", gui.texturesPanelGO.transform);
        // Döşemelik leads to subcategories and Perdelik does not, so Tül Beyaz below is filed
        // under the name Perdelik itself.
        Category<TextureCategoryScript>(fabrics, "Döşemelik", true);
        Category<TextureCategoryScript>(fabrics, "Perdelik", false);
        SubCategory<TextureSubCategoryScript>(fabrics, "Kadife", "Döşemelik");
        Fabric(fabrics, "Kadife Bej", "Kadife", 2000, 1000, 4, "https://furnitureapp.example/kumas/kadife-bej");
        Fabric(fabrics, "Kadife Gri", "Kadife", 1000, 2000, 0, "");
        Fabric(fabrics, "Tül Beyaz", "Perdelik", 1000, 1000, 50, "");

        gui.objectsPanelGO = UI("ObjectsPanel", rightPanel);
        UI<Text>("ObjectNavigationText", gui.objectsPanelGO.transform).text = "Obje Kategorileri";
        Transform objects = List("ObjectContentContainer", gui.objectsPanelGO.transform);
        Category<ObjectCategoryScript>(objects, "Mobilya", true);
        SubCategory<ObjectSubCategoryScript>(objects, "Sehpalar", "Mobilya");
        // Model is evaluated before Item creates the list entry and parents the model under
        // Prefabs, so it does not change the list's child count used for the codes.
        Item(objects, "Orta Sehpa", "Sehpalar", Model("Orta Sehpa", prefabs), "https://furnitureapp.example/obje/orta-sehpa");
        Item(objects, "Yan Sehpa", "Sehpalar", Model("Yan Sehpa", prefabs), "");

        gui.scenesPanelGO = UI("ScenesPanel", rightPanel);
        // Each scenes entry points to an inactive room copy under Prefabs. Salon's copy repeats
        // the names StartScene and Koltuk, which Find never returns while Prefabs stays inactive.
        RoomEntry(gui.scenesPanelGO.transform, "Salon", Room("StartScene", "Koltuk", prefabs));
        RoomEntry(gui.scenesPanelGO.transform, "Yatak Odası", Room("Bedroom", "Yatak", prefabs));

        GameObject textureDetail = Animated("TextureDetailPanel", canvas);
        UI<RawImage>("TextureImage", textureDetail.transform);
        foreach (string text in new[] { "SeriText", "DokuAdiText", "KoduText", "RengiText", "TuruText", "AciklamaText", "BrandNameText" })
            UI<Text>(text, textureDetail.transform);
        gui.useTilingToggle = UI<Toggle>("UseTilingToggle", textureDetail.transform);
        UI<Button>("LinkToURL", textureDetail.transform);

        GameObject objectDetail = Animated("ObjectsDetailPanel", canvas);
        UI<RawImage>("ObjectImageDetail", objectDetail.transform);
        foreach (string text in new[] { "BrandNameObjectText", "ModelObjectText", "DokuAdiObjectText", "KoduObjectText", "TuruObjectText", "AciklamaObjectText", "RengiObjectText" })
            UI<Text>(text, objectDetail.transform);
        UI<Button>("LinkToURLOBJECT", objectDetail.transform);

        gui.objectTexturesPanel = Animated("ObjectTexturesPanel", canvas);
        // TexturesOnMyObjectScript reaches the rows' container with FindChild by these two names
        // in this nesting, so both the names and the order matter.
        Transform scrollRect = UI("ScrollRect", gui.objectTexturesPanel.transform).transform;
        UI<ResizeScrollRectContentDetail>("SelectedObjectTexturesContent", scrollRect);
        gui.toMailInputField = UI<InputField>("MailInputField", gui.objectTexturesPanel.transform);
        // Row template for the fabrics-on-object list, kept inactive under Prefabs while its
        // clones lose that parent. Its RawImage, Text and TextureDetailItemURL sit on the template
        // itself, where GetComponentInChildren finds them first.
        texturesOnMyObject.textureDetailItem = UI("TextureDetailItem", prefabs);
        texturesOnMyObject.textureDetailItem.AddComponent<RawImage>();
        texturesOnMyObject.textureDetailItem.AddComponent<Text>();
        texturesOnMyObject.textureDetailItem.AddComponent<TextureDetailItemURL>();

        new GameObject("ScreenShots").AddComponent<HiResScreenShots>();
        new GameObject("NotSleep").AddComponent<NotSleep>();
        // The label floats 3.5 units above the start room's origin (y -5 against -8.5).
        new GameObject("RoomLabel").AddComponent<LookAtMe>().transform.position = new Vector3(7.2f, -5, 8.1f);
    }

    /// <summary>
    /// The GameObject constructor makes the RectTransform this object's transform; a null parent
    /// leaves it at the root.
    /// </summary>
    static GameObject UI(string name, Transform parent)
    {
        GameObject ui = new GameObject(name, typeof(RectTransform));
        ui.transform.SetParent(parent);
        return ui;
    }

    static T UI<T>(string name, Transform parent) where T : Component, new() => UI(name, parent).AddComponent<T>();

    static GameObject Hidden(string name, Transform parent)
    {
        GameObject ui = UI(name, parent);
        ui.SetActive(false);
        return ui;
    }

    // The panel's animator starts disabled; the first opening enables it.
    static GameObject Animated(string name, Transform parent)
    {
        GameObject panel = UI(name, parent);
        panel.AddComponent<Animator>().enabled = false;
        return panel;
    }

    /// <summary>
    /// Blank textures of the given size. The name is what Program prints as the sofa fabric, so
    /// each fabric's texture carries its fabric's name.
    /// </summary>
    static Texture2D Art(string name, int width, int height) => new Texture2D(width, height) { name = name };

    /// <summary>
    /// The container's name and its tag are the same string; CatalogActivationSystem.Awake finds
    /// both containers by tag, and only while they are active.
    /// </summary>
    static Transform List(string tag, Transform parent)
    {
        GameObject list = UI(tag, parent);
        list.tag = tag;
        list.AddComponent<ResizeScrollRectContent>();
        return list.transform;
    }

    // A list entry with its button, event trigger, image and label; hidden until a category shows it.
    // The scripts fill the image and label where they do; the rest is set here.
    static GameObject Entry(Transform list, string name)
    {
        GameObject entry = Hidden(name, list);
        entry.AddComponent<Button>();
        entry.AddComponent<EventTrigger>();
        entry.AddComponent<RawImage>();
        entry.AddComponent<Text>();
        return entry;
    }

    /// <summary>
    /// Categories are switched back on at once, so their buttons can be found and pressed from the
    /// first frame, while subcategories and items stay hidden.
    /// </summary>
    static void Category<T>(Transform list, string name, bool hasSubCategories) where T : Component, new()
    {
        GameObject category = Entry(list, name);
        category.SetActive(true);
        category.GetComponent<Text>().text = name;
        category.AddComponent<CategoryProperties>().altKategorisiVarMi = hasSubCategories;
        category.AddComponent<T>();
    }

    /// <summary>
    /// A subcategory is tied to its category only through the name string in hangiKategoriyeAit;
    /// its Text stays empty and its image is a blank 64 by 64 texture.
    /// </summary>
    static void SubCategory<T>(Transform list, string name, string category) where T : Component, new()
    {
        SubCategoryProperties subCategory = Entry(list, name).AddComponent<SubCategoryProperties>();
        subCategory.AltKategorininIsmi = name;
        subCategory.AltKategorininResmi = Art(name, 64, 64);
        subCategory.hangiKategoriyeAit = category;
        subCategory.gameObject.AddComponent<T>();
    }

    static void Fabric(Transform list, string name, string subCategory, int width, int height, float tiling, string url)
    {
        TextureProperties fabric = Entry(list, name).AddComponent<TextureProperties>();
        fabric.GetComponent<Text>().text = name;
        fabric.enAltKategorisi = subCategory;
        fabric.kumas = Art(name, width, height);
        fabric.dokuAdi = name;
        fabric.serisi = subCategory + " Serisi";
        fabric.markaAdi = "Örnek Tekstil";
        // The list's child count is read after this fabric's own entry is added. Döşemelik,
        // Perdelik and Kadife come first, so Kadife Bej gets K-4, Kadife Gri K-5 and Tül Beyaz
        // K-6.
        fabric.kodu = "K-" + list.childCount;
        // The colour is the name's second word: Kadife Bej gives Bej and Tül Beyaz gives Beyaz. A
        // one-word name throws IndexOutOfRangeException here.
        fabric.rengi = name.Split(' ')[1];
        fabric.turu = "Döşemelik";
        fabric.aciklamasi = name + " kumaş";
        fabric.urunSayfaURL = url;
        fabric.defaultTilingDegeri = tiling;
    }

    static void Item(Transform list, string name, string subCategory, GameObject model, string url)
    {
        ObjectProperties item = Entry(list, name).AddComponent<ObjectProperties>();
        item.enAltKategorisi = subCategory;
        item.onizlemesi = Art(name, 128, 128);
        item.objeninIsmi = name;
        item.objeninKendisi = model;
        item.markaAdi = "Örnek Mobilya";
        item.model = name + " 2015";
        // Counted like the fabric codes: Mobilya and Sehpalar come first, so Orta Sehpa is O-3 and
        // Yan Sehpa O-4.
        item.kodu = "O-" + list.childCount;
        item.rengi = "Ceviz";
        item.turu = "Sehpa";
        item.aciklamasi = name + " ahşap";
        item.urunSayfaURL = url;
    }

    // A placeable model: a solid piece on the furniture layer whose body stays put until deleted.
    static GameObject Model(string name, Transform prefabs)
    {
        // On the furniture layer, so placed copies fall inside the icerdekiLayerlar mask set in
        // Build.
        GameObject model = new GameObject(name) { layer = FurnitureLayer };
        model.transform.SetParent(prefabs);
        model.AddComponent<Renderer>();
        model.AddComponent<Collider>();
        Rigidbody body = model.AddComponent<Rigidbody>();
        body.constraints = RigidbodyConstraints.FreezeAll;
        body.isKinematic = true;
        return model;
    }

    // A room tagged Scene with one piece of furniture by its back wall.
    static Transform Room(string name, string furniture, Transform parent)
    {
        // All three rooms carry the Scene tag, but FindWithTag returns only the active start room,
        // because the other two sit under the inactive Prefabs.
        GameObject room = new GameObject(name) { tag = "Scene" };
        room.transform.SetParent(parent);
        GameObject piece = new GameObject(furniture) { layer = FurnitureLayer };
        piece.transform.SetParent(room.transform);
        piece.transform.localPosition = new Vector3(0, 0, 2);
        piece.AddComponent<Renderer>();
        // The box is centred on the piece, two units in front of the room's origin along z.
        piece.AddComponent<Collider>().size = new Vector3(4, 2, 1);
        return room.transform;
    }

    static void RoomEntry(Transform list, string name, Transform room)
    {
        SceneProperties entry = Entry(list, name).AddComponent<SceneProperties>();
        // Scene entries, unlike subcategories and items, are switched on at once.
        entry.gameObject.SetActive(true);
        entry.sahneninIsmi = name;
        entry.onizlemesi = Art(name, 256, 144);
        entry.sahneninKendisi = room.gameObject;
    }
}
