/*
 * Checks the branches behind the user tasks: how a dropped fabric's tiling is chosen, drops that
 * miss, how lists order and place their rows, why a mail is refused and turning with nothing
 * selected. Each test starts from Play's rebuilt scene and uses its helpers for clicks, drops and
 * placement.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules and branches that the jobs rest on.</summary>
public class RuleTests : Play
{
    // The path clicks the categories before the fabric; the slider's tiling is 8. The wide fabric at its
    // stored tiling is the job's own test.
    [Theory]
    [InlineData("Döşemelik/Kadife/Kadife Gri", false, 1, 0.5f)]
    [InlineData("Perdelik/Tül Beyaz", false, 40, 40)]
    [InlineData("Döşemelik/Kadife/Kadife Bej", true, 4, 8)]
    public void DroppedFabricTilingFollowsItsShape(string path, bool useSlider, float x, float y)
    {
        string[] steps = path.Split('/');
        // Click presses every step, the fabric included, so the fabric is the shown one when the
        // tiling toggle is set.
        Click(steps);
        gui.useTilingToggle.isOn = useSlider;
        gui.SetUseTilingToggle();
        gui.tilingSlider.value = 8;
        Drop(steps.Last(), Centre);
        // The expected scales fit this rule: without the slider the fabric's stored tiling is
        // used, as for Kadife Gri and Tül Beyaz. With it, y takes the slider's 8 and x keeps the
        // stored ratio, so Kadife Bej's 2 by 4 becomes 8 × 2 / 4 = 4 by 8.
        Assert.Equal(new Vector2(x, y), Sofa.mainTextureScale);
    }

    [Fact]
    public void DropElsewhereOrReleaseAgainChangesNothing()
    {
        Click("Döşemelik", "Kadife");
        // With the sofa on layer 0, a drop at the centre is expected to change nothing. Once the
        // layer is restored, a drop at screen point (0, 0) is also expected to leave the sofa
        // untouched, and touch control still comes back on.
        Find<Renderer>("Koltuk").gameObject.layer = 0;
        Drop("Kadife Bej", Centre);
        Assert.Null(Sofa.mainTexture);
        Find<Renderer>("Koltuk").gameObject.layer = Scene.FurnitureLayer;
        Drop("Kadife Bej", Vector3.zero);
        Assert.Null(Sofa.mainTexture);
        Assert.True(gui.touchControlScript.enabled);

        // A second release with no new press must not reapply: the offset set in between is not
        // picked up, and the texture stays Kadife Gri.
        Drop("Kadife Gri", Centre);
        gui.offsetXSlider.value = 0.7f;
        Input.ReleaseMouseButton(0);
        Engine.RunFrame();
        Assert.Equal("Kadife Gri", Sofa.mainTexture.name);
        Assert.Equal(0, Sofa.mainTextureOffset.x);
    }

    [Fact]
    public void ListsPutShownRowsFirst()
    {
        Click("Döşemelik", "Kadife");
        Transform fabrics = Find<Transform>("TextureContentContainer");
        // Shown rows come first, in the order shown, and hidden ones follow. Every child, hidden
        // or not, gets a 40-unit slot at -(20 + 40 × index).
        Assert.Equal(new[] { "Kadife Bej", "Kadife Gri", "Kadife", "Döşemelik", "Perdelik", "Tül Beyaz" },
            Enumerable.Range(0, fabrics.childCount).Select(i => fabrics.GetChild(i).gameObject.name));
        Assert.Equal(new[] { -20f, -60, -100, -140, -180, -220 },
            Enumerable.Range(0, fabrics.childCount).Select(i => fabrics.GetChild(i).GetComponent<RectTransform>().anchoredPosition.y));

        gui.BackCategoryTexture();
        ListFabricsOnPlacedTable();
        gui.OpenObjectsTexturesPanel();
        GameObject[] rows = Find<TexturesOnMyObjectScript>("SCRIPTS").textureObjects.ToArray();
        // Hiding the first row and calling ResizeIt moves that row after the shown one. It is
        // still placed at -(74.5 + 149) = -223.5, yet the content height counts only the shown
        // row.
        rows[0].SetActive(false);
        Find<ResizeScrollRectContentDetail>("SelectedObjectTexturesContent").ResizeIt();
        Transform content = Find<Transform>("SelectedObjectTexturesContent");
        Assert.Equal(new[] { rows[1], rows[0] }, new[] { content.GetChild(0).gameObject, content.GetChild(1).gameObject });
        Assert.Equal(new[] { -74.5f, -223.5f }, new[] { rows[1], rows[0] }.Select(row => row.GetComponent<RectTransform>().anchoredPosition.y));
        Assert.Equal(149, content.GetComponent<RectTransform>().sizeDelta.y);
    }

    // A fabric list is there when a table wearing a catalog fabric is selected and its panel opened.
    [Theory]
    [InlineData("", true, "Lütfen Mail Adresini Kontrol Ediniz.")]
    [InlineData("kullanici.example.com", true, "Lütfen Mail Adresini Kontrol Ediniz.")]
    [InlineData("kullanici@example.com", false, "Listelenecek Kumaş Bulunamadı.")]
    [InlineData("kullanici@example.com", true, "Lütfen İnternet Bağlantınızı Kontrol Ediniz.")]
    public void MailIsRefused(string address, bool withFabrics, string message)
    {
        // The cases in order are an empty address, one without an at sign, a valid address with no
        // fabric listed, and a valid address with fabrics but without MailTheList's proxy
        // listener. Each gives its own red report and no sendMessage line.
        if (withFabrics)
            ListFabricsOnPlacedTable();
        gui.toMailInputField.text = address;
        gui.SendMail();
        Assert.Equal(message, TextOf("MailSendReportPanel"));
        Assert.Equal(Color.red, Find<Text>("MailSendReportPanel").color);
        Assert.DoesNotContain("sendMessage", log.ToString());
    }

    [Fact]
    public void TurningWithNothingSelectedDoesNothing()
    {
        GameObject table = Place("Orta Sehpa");
        // Place only clicks and presses no mouse button, so nothing is selected, and Rotate90 must
        // leave the table at the identity rotation.
        gui.Rotate90(0);
        Assert.Null(gui.touchControlScript.selectedObject);
        Assert.Equal(Quaternion.identity, table.transform.rotation);
    }
}
