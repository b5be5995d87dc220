/*
 * Exercises the program one user task at a time. Each test inherits Play, whose constructor gives
 * it a freshly built scene with one frame run and the GUIScript found on SCRIPTS. Tests act as a
 * user would, by invoking buttons, EventTrigger entries and GUIScript methods, setting Input and
 * running frames. They then check scene objects found by name, component fields and the console
 * output captured in log. Within a test the order of steps matters, because clicks and frames
 * decide which rows exist and which are shown.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Xunit;

/// <summary>One short test for each job of the program, in the order of the jobs' list.</summary>
public class JobTests : Play
{
    [Fact]
    public void StartUp()
    {
        // Right after the first frame the waiting panel is expected gone, the girisYaptimMi
        // preference set to 1 and the screen kept from sleeping.
        Assert.False(Shown("PleaseWait"));
        Assert.Equal(1, PlayerPrefs.GetInt("girisYaptimMi"));
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        CatalogActivationSystem catalog = Find<CatalogActivationSystem>("SCRIPTS");
        // The six item lists are joined in this order: fabric category, sub-category and content,
        // then object category, sub-category and content. The ten names therefore fix the order of
        // all items, though not where one list ends and the next begins.
        Assert.Equal(new[] { "Döşemelik", "Perdelik", "Kadife", "Kadife Bej", "Kadife Gri", "Tül Beyaz", "Mobilya", "Sehpalar", "Orta Sehpa", "Yan Sehpa" },
            new[] { catalog.categoryItemsTexture, catalog.subCategoryItemsTexture, catalog.contentItemsTexture,
                catalog.categoryItemsObject, catalog.subCategoryItemsObject, catalog.contentItemsObject }.SelectMany(items => items).Select(item => item.name));
        // With only the two fabric categories shown, the expected height of 80 and Perdelik's y of
        // -60 fit rows 40 high centred at -(20 + 40 × index): Döşemelik at -20, Perdelik at -60.
        Assert.Equal(80, Find<RectTransform>("TextureContentContainer").sizeDelta.y);
        Assert.Equal(-60, Find<RectTransform>("Perdelik").anchoredPosition.y);
        // A row's label and image are expected to come from its item's name, first for the room
        // entries and, once Döşemelik is opened, for Kadife as well.
        Assert.Equal("Yatak Odası", TextOf("Yatak Odası"));
        Assert.Equal("Yatak Odası", Find<RawImage>("Yatak Odası").texture.name);
        Assert.Single(Find<EventTrigger>("Salon").delegates);
        Click("Döşemelik");
        Assert.Equal("Kadife", TextOf("Kadife"));
        Assert.Equal("Kadife", Find<RawImage>("Kadife").texture.name);
    }

    [Fact]
    public void FabricCatalog()
    {
        // The navigation text names the open level, and only that level's rows are shown, so
        // opening Döşemelik hides its sibling Perdelik.
        Click("Döşemelik");
        Assert.Equal("Döşemelik", TextOf("TextureNavigationText"));
        Assert.True(Shown("Kadife"));
        Assert.False(Shown("Perdelik"));
        Click("Kadife");
        Assert.Equal("Kadife", TextOf("TextureNavigationText"));
        Assert.True(Shown("Kadife Bej") && Shown("Kadife Gri"));
        Assert.False(Shown("Kadife") || Shown("Tül Beyaz"));
        // Kadife's two fabrics give the same 80-unit height as two category rows.
        Assert.Equal(80, Find<RectTransform>("TextureContentContainer").sizeDelta.y);
        // Going back from the Kadife level is expected to land on the top categories, titled Kumaş
        // Kategorileri, not on Döşemelik's list, and to hide Kadife's fabrics.
        gui.BackCategoryTexture();
        Assert.Equal("Kumaş Kategorileri", TextOf("TextureNavigationText"));
        Assert.True(Shown("Döşemelik") && Shown("Perdelik"));
        Assert.False(Shown("Kadife Bej"));
        // Perdelik shows its fabric Tül Beyaz at once, with no sub-category level between them,
        // and nothing from the Döşemelik branch stays visible.
        Click("Perdelik");
        Assert.Equal("Perdelik", TextOf("TextureNavigationText"));
        Assert.True(Shown("Tül Beyaz"));
        Assert.False(Shown("Kadife Bej") || Shown("Kadife"));
    }

    [Fact]
    public void ObjectCatalog()
    {
        Click("Mobilya");
        Assert.Equal("Mobilya", TextOf("ObjectNavigationText"));
        Assert.True(Shown("Sehpalar"));
        // Opening a sub-category hides the category rows above it, Mobilya and Sehpalar, leaving
        // only the two tables.
        Click("Sehpalar");
        Assert.Equal("Sehpalar", TextOf("ObjectNavigationText"));
        Assert.True(Shown("Orta Sehpa") && Shown("Yan Sehpa"));
        Assert.False(Shown("Sehpalar") || Shown("Mobilya"));
        Assert.Equal(80, Find<RectTransform>("ObjectContentContainer").sizeDelta.y);
        // Back from Sehpalar returns to the object root, titled Obje Kategorileri, rather than to
        // Mobilya's list.
        gui.BackCategoryObject();
        Assert.Equal("Obje Kategorileri", TextOf("ObjectNavigationText"));
        Assert.True(Shown("Mobilya"));
        Assert.False(Shown("Orta Sehpa"));
    }

    [Fact]
    public void FabricDetails()
    {
        // Click runs a frame after each name, so each level's rows exist before the next one is
        // pressed.
        Click("Döşemelik", "Kadife", "Kadife Bej");
        Assert.True(Find<Animator>("TextureDetailPanel").enabled);
        Assert.Equal("Kadife Bej", Find<RawImage>("TextureImage").texture.name);
        // The seven detail texts are read in this fixed order and compared with Kadife Bej's
        // catalog values.
        Assert.Equal(new[] { "Kadife Serisi", "Kadife Bej", "K-4", "Bej", "Döşemelik", "Kadife Bej kumaş", "Örnek Tekstil" },
            new[] { "SeriText", "DokuAdiText", "KoduText", "RengiText", "TuruText", "AciklamaText", "BrandNameText" }.Select(TextOf));
        // The link button's listener is expected to write an OpenURL line with the fabric's link
        // to the captured console.
        Find<Button>("LinkToURL").onClick.Invoke();
        Assert.Contains("OpenURL https://furnitureapp.example/kumas/kadife-bej", log.ToString());
        // After the toggle is set and SetUseTilingToggle is called, the shown fabric's own
        // TextureProperties is expected to hold true.
        gui.useTilingToggle.isOn = true;
        gui.SetUseTilingToggle();
        Assert.True(Find<TextureProperties>("Kadife Bej").useTilingToggle);
        gui.CloseDetailPanel();
        Assert.False(Find<Animator>("TextureDetailPanel").GetBool("Open"));

        // Pressing another fabric reopens the closed panel. The toggle is expected to show Kadife
        // Gri's own off state, not the true just stored for Kadife Bej.
        Click("Kadife Gri");
        Assert.True(Find<Animator>("TextureDetailPanel").GetBool("Open"));
        Assert.False(gui.useTilingToggle.isOn);
        // This second press of the link must add no OpenURL line: the log is expected to hold only
        // the one written for Kadife Bej.
        Find<Button>("LinkToURL").onClick.Invoke();
        Assert.Single(log.ToString().Split('\n'), line => line.StartsWith("OpenURL"));
    }

    [Fact]
    public void ObjectDetails()
    {
        Click("Mobilya", "Sehpalar", "Orta Sehpa");
        Assert.True(Find<Animator>("ObjectsDetailPanel").enabled);
        Assert.Equal("Orta Sehpa", Find<RawImage>("ObjectImageDetail").texture.name);
        // Object details use their own text objects in their own order, with the brand first and
        // the colour last.
        Assert.Equal(new[] { "Örnek Mobilya", "Orta Sehpa 2015", "Orta Sehpa", "O-3", "Sehpa", "Orta Sehpa ahşap", "Ceviz" },
            new[] { "BrandNameObjectText", "ModelObjectText", "DokuAdiObjectText", "KoduObjectText", "TuruObjectText", "AciklamaObjectText", "RengiObjectText" }.Select(TextOf));
        Find<Button>("LinkToURLOBJECT").onClick.Invoke();
        Assert.Contains("OpenURL https://furnitureapp.example/obje/orta-sehpa", log.ToString());
        gui.CloseObjectDetailPanel();
        Assert.False(Find<Animator>("ObjectsDetailPanel").GetBool("Open"));

        // As with fabrics, reopening for Yan Sehpa and pressing the link is expected to leave only
        // the one OpenURL line from Orta Sehpa.
        Click("Yan Sehpa");
        Assert.True(Find<Animator>("ObjectsDetailPanel").GetBool("Open"));
        Find<Button>("LinkToURLOBJECT").onClick.Invoke();
        Assert.Single(log.ToString().Split('\n'), line => line.StartsWith("OpenURL"));
    }

    [Fact]
    public void FabricOntoFurniture()
    {
        Click("Döşemelik", "Kadife");
        // The horizontal offset is set before the drag starts, and it is expected back as the
        // sofa's texture offset once the fabric lands.
        gui.offsetXSlider.value = 0.3f;
        Input.mousePosition = Centre;
        // Pressing a fabric with the pointer at the screen centre starts a drag. Touch control is
        // switched off, and the orbit camera's turning, pinch zoom and panning are locked while
        // the fabric is dragged.
        Find<EventTrigger>("Kadife Bej").OnPointerDown(null);
        Assert.False(gui.touchControlScript.enabled);
        Assert.True(gui.orbitScript.yawSensitivity == 0 && gui.orbitScript.pitchSensitivity == 0);
        Assert.False(gui.orbitScript.allowPinchZoom || gui.orbitScript.allowPanning);
        // The drag shows a clone of the Kadife Bej object, with Unity's (Clone) suffix, at half
        // scale.
        Transform preview = GameObject.Find("Kadife Bej(Clone)").transform;
        Assert.Equal(new Vector3(0.5f, 0.5f, 0.5f), preview.localScale);
        Vector3 pressedAt = preview.position;
        // One frame moves the preview halfway from where it appeared toward the mouse position:
        // from p it goes to p + (Centre − p) × 0.5.
        Engine.RunFrame();
        Assert.Equal(Vector3.Lerp(pressedAt, Centre, 0.5f), preview.position);

        // Releasing over the sofa at the centre applies the fabric: its kumas texture, a grey of
        // 150 in each colour channel, its stored tiling of 2 by 4 and an x offset of 0.3. The
        // preview is then gone and touch control is on again.
        Input.ReleaseMouseButton(0);
        Engine.RunFrame();
        Assert.Same(Find<TextureProperties>("Kadife Bej").kumas, Sofa.mainTexture);
        Assert.Equal(new Color32(150, 150, 150, 255), Sofa.color);
        Assert.Equal(new Vector2(2, 4), Sofa.mainTextureScale);
        Assert.Equal(new Vector2(0.3f, 0), Sofa.mainTextureOffset);
        Assert.False(Shown("Kadife Bej(Clone)"));
        Assert.True(gui.touchControlScript.enabled);
    }

    [Fact]
    public void SliderReadOuts()
    {
        gui.tilingSlider.value = 7;
        gui.offsetXSlider.value = 0.5f;
        gui.offsetYSlider.value = -1.5f;
        // Each read-out is refreshed by its own setter call and shows its slider's value with one
        // decimal: 7 gives 7.0, and -1.5 stays -1.5.
        gui.SetSliderValueText();
        gui.SetSliderXValueText();
        gui.SetSliderYValueText();
        Assert.Equal(new[] { "7.0", "0.5", "-1.5" }, new[] { "SliderValueText", "SliderXValueText", "SliderYValueText" }.Select(TextOf));
    }

    [Fact]
    public void PlaceAnObject()
    {
        // Place opens Mobilya and Sehpalar and clicks the item, which is expected to put a clone
        // of it into the room.
        GameObject table = Place("Orta Sehpa");
        Transform room = GameObject.FindWithTag("Scene").transform;
        // The table is parented to the room tagged Scene and stands at the room's own position.
        Assert.Same(room, table.transform.parent);
        Assert.Equal(room.position, table.transform.position);
        ObjectProperties carried = table.GetComponent<ObjectProperties>();
        // The placed copy's ObjectProperties carries the same catalog values the detail panel
        // shows for Orta Sehpa, listed here in the component's field order.
        Assert.Equal(new[] { "Örnek Mobilya", "Orta Sehpa 2015", "O-3", "Ceviz", "Sehpa", "Orta Sehpa ahşap" },
            new[] { carried.markaAdi, carried.model, carried.kodu, carried.rengi, carried.turu, carried.aciklamasi });
    }

    [Fact]
    public void SelectTurnDelete()
    {
        GameObject table = Place("Orta Sehpa");
        Input.mousePosition = Centre;
        // A press at the centre, where the new table stands, followed by a frame is expected to
        // select it.
        Input.PressMouseButton(0);
        Engine.RunFrame();
        Assert.Same(table, gui.touchControlScript.selectedObject);
        // Rotate90 turns the selection a quarter turn about the vertical axis. Direction 0 takes
        // forward from +z to +x, and two turns with direction 1 take it from +x through +z to −x.
        // Comparing to four decimals absorbs the float error of the trigonometry.
        gui.Rotate90(0);
        Assert.Equal(1, table.transform.forward.x, 4);
        gui.Rotate90(1);
        gui.Rotate90(1);
        Assert.Equal(-1, table.transform.forward.x, 4);

        // Deleting is expected to switch the collider off, drop all constraints and kinematics,
        // and push the table up with a force of 1000 and spin it about the vertical axis with a
        // torque of 7000.
        gui.DeleteObject();
        Rigidbody body = table.GetComponent<Rigidbody>();
        Assert.False(table.GetComponent<Collider>().enabled);
        Assert.Equal(RigidbodyConstraints.None, body.constraints);
        Assert.False(body.isKinematic);
        Assert.Equal(Vector3.up * 1000, body.force);
        Assert.Equal(Vector3.up * 7000, body.torque);
        // The table is expected to survive about one second of frames and to be destroyed after
        // about 1.1 seconds more; both frame counts are truncated to whole frames.
        Frames((int)(1 / Engine.FrameTime));
        Assert.True(table != null);
        Frames((int)(1.1f / Engine.FrameTime));
        Assert.True(table == null);
    }

    [Theory]
    [InlineData("Yatak Odası", "Bedroom(Clone)", 17.5f, -12f, 15.6f, "Yatak")]
    [InlineData("Salon", "StartScene(Clone)", 7.2f, -8.5f, 8.1f, "Koltuk")]
    public void ChangeRoom(string entry, string room, float x, float y, float z, string furniture)
    {
        // The first click on a room entry only asks for confirmation, and closing the question
        // just hides the panel. Only the second click, followed by ChangeScene and a frame, swaps
        // the room.
        gui.OpenRightPanel();
        Find<EventTrigger>(entry).OnPointerClick(null);
        Assert.True(Shown("AreYouSurePanel"));
        gui.CloseAreYouSurePanel();
        Assert.False(Shown("AreYouSurePanel"));
        Find<EventTrigger>(entry).OnPointerClick(null);
        gui.ChangeScene();
        Engine.RunFrame();
        // The new room is the object tagged Scene: a clone named after the room, under
        // SceneObjects at its fixed local position, used as the orbit target and as the parent of
        // its furniture.
        GameObject changed = GameObject.FindWithTag("Scene");
        Assert.Equal(room, changed.name);
        Assert.Same(GameObject.Find("SceneObjects").transform, changed.transform.parent);
        Assert.Equal(new Vector3(x, y, z), changed.transform.localPosition);
        Assert.Same(changed.transform, gui.orbitScript.target);
        Assert.Same(changed.transform, GameObject.Find(furniture).transform.parent);
        // Exactly one collider is expected under SceneObjects after the swap, and the confirmation
        // panel is expected to be closed.
        Assert.Single(GameObject.Find("SceneObjects").GetComponentsInChildren<Collider>());
        Assert.False(Shown("AreYouSurePanel"));
    }

    [Fact]
    public void Camera()
    {
        float distance = gui.orbitScript.IdealDistance;
        // While zooming in is allowed, each frame is expected to take 0.2 off IdealDistance. Three
        // frames give 0.6, and the two frames after ZoomNotOK add nothing.
        gui.ZoomIn();
        gui.ZoomOK();
        Frames(3);
        gui.ZoomNotOK();
        Frames(2);
        Assert.Equal(distance - 0.6f, gui.orbitScript.IdealDistance, 4);
        // Zooming out adds 0.2 in its one frame, which leaves the distance 0.4 below where it
        // started.
        gui.ZoomOut();
        gui.ZoomOK();
        Frames(1);
        Assert.Equal(distance - 0.4f, gui.orbitScript.IdealDistance, 4);
        // Zoom is expected to copy the slider's value to the main camera's field of view.
        gui.zoomSlider.value = 40;
        gui.Zoom();
        Assert.Equal(40, UnityEngine.Camera.main.fieldOfView);
    }

    [Fact]
    public void RightPanel()
    {
        Animator panel = Find<Animator>("RightPanel");
        // Opening the right panel enables its Animator and hides MaskPanel. Panels() then shows
        // which content panels each SetRightPanelTo call leaves visible.
        gui.OpenRightPanel();
        Assert.True(panel.enabled);
        Assert.False(Shown("MaskPanel"));
        // Choosing the colour palette sets isPanelOpen on ColorPaletteScript, and switching to
        // objects clears it again.
        gui.SetRightPanelToColorPalette();
        Assert.True(Find<ColorPaletteScript>("SCRIPTS").isPanelOpen);
        Assert.Equal(new[] { "ColorPalettePanel" }, Panels());
        gui.SetRightPanelToObjects();
        Assert.False(Find<ColorPaletteScript>("SCRIPTS").isPanelOpen);
        Assert.Equal(new[] { "ObjectsPanel" }, Panels());
        gui.SetRightPanelToScenes();
        Assert.Equal(new[] { "ScenesPanel" }, Panels());
        // The textures choice shows the tiling slider together with the texture list.
        gui.SetRightPanelToTextures();
        Assert.Equal(new[] { "TilingSliderPanel", "TexturesPanel" }, Panels());
        gui.OpenRightPanel();
        Assert.True(panel.GetBool("Open"));
        // Closing sets Open to false, brings MaskPanel back and shows every content panel except
        // the colour palette.
        gui.CloseRightPanel();
        Assert.False(panel.GetBool("Open"));
        Assert.True(Shown("MaskPanel"));
        Assert.Equal(new[] { "TilingSliderPanel", "TexturesPanel", "ObjectsPanel", "ScenesPanel" }, Panels());

        Animator fabricsPanel = Find<Animator>("ObjectTexturesPanel");
        // The panel of fabrics on the object follows the same pattern: its Animator is enabled on
        // opening, and its Open flag goes false on closing.
        gui.OpenObjectsTexturesPanel();
        Assert.True(fabricsPanel.enabled);
        gui.OpenObjectsTexturesPanel();
        Assert.True(fabricsPanel.GetBool("Open"));
        gui.CloseObjectsTexturesPanel();
        Assert.False(fabricsPanel.GetBool("Open"));
    }

    /// <summary>
    /// Keeps the shown panels in this fixed order, so whole arrays can be compared.
    /// </summary>
    static string[] Panels() => new[] { "ColorPalettePanel", "TilingSliderPanel", "TexturesPanel", "ObjectsPanel", "ScenesPanel" }.Where(Shown).ToArray();

    [Fact]
    public void FabricsOnTheSelectedObject()
    {
        ListFabricsOnPlacedTable();
        TexturesOnMyObjectScript listed = Find<TexturesOnMyObjectScript>("SCRIPTS");
        // One catalog fabric is on the selected table, so the list holds a single row built from
        // that fabric's name, texture and link.
        GameObject row = Assert.Single(listed.textureObjects);
        Assert.Equal("Kadife Bej", row.GetComponent<Text>().text);
        Assert.Same(Find<TextureProperties>("Kadife Bej").kumas, row.GetComponent<RawImage>().texture);
        Assert.Equal("https://furnitureapp.example/kumas/kadife-bej", row.GetComponent<TextureDetailItemURL>().TextureURL);
        // Rows here are 149 high with centres at -(74.5 + 149 × index), so a single row sits at
        // -74.5 and the content is 149 tall.
        Assert.Equal(-74.5f, row.GetComponent<RectTransform>().anchoredPosition.y);
        Assert.Equal(149, Find<RectTransform>("SelectedObjectTexturesContent").sizeDelta.y);

        // Closing the panel and running a frame is expected to clear both the script's list and
        // the content's children.
        gui.CloseObjectsTexturesPanel();
        Engine.RunFrame();
        Assert.Empty(listed.textureObjects);
        Assert.Equal(0, Find<Transform>("SelectedObjectTexturesContent").childCount);
    }

    [Fact]
    public async Task MailTheList()
    {
        ListFabricsOnPlacedTable();
        gui.toMailInputField.text = "kullanici@example.com";
        using TcpListener server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        Task serve = Task.Run(() =>
        {
            using TcpClient client = server.AcceptTcpClient();
            using StreamReader request = new StreamReader(client.GetStream());
            // Header lines are read until the blank line that ends them, or until the stream ends;
            // any body is left unread.
            while (request.ReadLine() is { Length: > 0 }) { }
            // The reply has no body and asks to close, so the client needs nothing more from this
            // connection.
            client.GetStream().Write("HTTP/1.1 200 OK\r\nContent-Length: 0\r\nConnection: close\r\n\r\n"u8);
        });
        // HttpClient.DefaultProxy is process-wide: HttpClient instances that use the default proxy
        // send their requests to the listener, and the finally block puts the old proxy back so
        // later tests are not redirected.
        IWebProxy proxy = HttpClient.DefaultProxy;
        HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port);
        try
        {
            gui.SendMail();
        }
        finally
        {
            HttpClient.DefaultProxy = proxy;
        }
        // Throws a timeout if no request reaches the listener within five seconds.
        await serve.WaitAsync(TimeSpan.FromSeconds(5));
        // A success report in white is expected, along with the logged message line checked below.
        Assert.Equal("Mail Başarıyla Gönderildi.", TextOf("MailSendReportPanel"));
        Assert.Equal(Color.white, Find<Text>("MailSendReportPanel").color);
        Assert.Contains("sendMessage LANRIDORSmtpConf LANRIDORMailTemp True", log.ToString());
        gui.CloseMailSendReportPanel();
        Assert.False(Shown("MailSendReportPanel"));
    }

    [Fact]
    public void QuitAndHelp()
    {
        gui.CloseApplication();
        Assert.True(Shown("AreYouSureToExitPanel"));
        // Declining hides the question and must not log Quit; accepting after asking again does
        // log it.
        gui.NoToQuitApplication();
        Assert.False(Shown("AreYouSureToExitPanel"));
        Assert.DoesNotContain("Quit", log.ToString());
        gui.CloseApplication();
        gui.YesToQuitApplication();
        Assert.Contains("Quit", log.ToString());
        gui.OpenHowToUsePanel();
        Assert.True(Shown("HowToUsePanel"));
        gui.CloseHowToUsePanel();
        Assert.False(Shown("HowToUsePanel"));
    }

    [Fact]
    public void LogOut()
    {
        // Logging out is expected to reset the girisYaptimMi preference to 0 and log a load of
        // level 0. After a frame, the SCRIPTS object is expected to be gone.
        gui.LogMeOut();
        Engine.RunFrame();
        Assert.Equal(0, PlayerPrefs.GetInt("girisYaptimMi"));
        Assert.Contains("LoadLevel 0", log.ToString());
        Assert.False(Shown("SCRIPTS"));
    }

    [Fact]
    public void Screenshots()
    {
        // The start time is set one second back, so files written in the same second still pass
        // the time filter even if the file system stores coarser times.
        DateTime started = DateTime.UtcNow.AddSeconds(-1);
        // Two shots are taken: one by pressing k and running a frame, one by calling TakeHiResShot
        // directly.
        Input.PressKey("k");
        Engine.RunFrame();
        Find<HiResScreenShots>("ScreenShots").TakeHiResShot();
        string[] made = Directory.GetFiles(Application.persistentDataPath, "*.png").Where(file => File.GetLastWriteTimeUtc(file) >= started).ToArray();
        try
        {
            // Under the PNG standard, bytes 16 to 19 hold the big-endian image width from the IHDR
            // chunk. Sorted by path length, the shorter, date-only name is expected 1280 wide and
            // the longer one 1920.
            Assert.Equal(new[] { 1280, 1920 }, made.OrderBy(file => file.Length).Select(file => (int)System.Buffers.Binary.BinaryPrimitives.ReadUInt32BigEndian(File.ReadAllBytes(file).AsSpan(16))));
            Assert.Matches(@"/\d{4}-\d\d-\d\d_\d\d-\d\d-\d\d\.png$", made.OrderBy(file => file.Length).First());
            Assert.Matches(@"/screen_1920x1080_\d{4}-\d\d-\d\d_\d\d-\d\d-\d\d\.png$", made.OrderBy(file => file.Length).Last());
        }
        finally
        {
            // The shots found are deleted even when an assertion fails.
            Array.ForEach(made, File.Delete);
        }
    }

    [Fact]
    public void LookAtMe()
    {
        Engine.RunFrame();
        // After a frame the label is expected to face along the direction to the main camera; only
        // the y and z parts are compared.
        Transform label = GameObject.Find("RoomLabel").transform;
        Vector3 toCamera = (UnityEngine.Camera.main.transform.position - label.position).normalized;
        Assert.Equal(toCamera.y, label.forward.y, 4);
        Assert.Equal(toCamera.z, label.forward.z, 4);
    }
}
