using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Xunit;

// The stand-in's scene is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test from an empty scene with the example's scene loaded and its first frame run,
/// and drives the program as its user does.
/// </summary>
public abstract class Play
{
    protected static readonly Vector3 Centre = new Vector3(Screen.width / 2, Screen.height / 2, 0);
    protected readonly StringWriter log = new StringWriter();
    protected readonly GUIScript gui;

    protected Play()
    {
        Console.SetOut(log);
        Engine.NewScene();
        Scene.Build();
        Engine.RunFrame();
        gui = Find<GUIScript>("SCRIPTS");
    }

    protected static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();
    protected static bool Shown(string name) => GameObject.Find(name) != null;
    protected static string TextOf(string name) => Find<Text>(name).text;
    protected static Material Sofa => Find<Renderer>("Koltuk").material;

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
            Engine.RunFrame();
    }

    protected static void Click(params string[] buttons)
    {
        foreach (string button in buttons)
        {
            Find<Button>(button).onClick.Invoke();
            Engine.RunFrame();
        }
    }

    // Presses a shown fabric and releases the mouse button at the point.
    protected static void Drop(string fabric, Vector3 at)
    {
        Input.mousePosition = at;
        Find<EventTrigger>(fabric).OnPointerDown(null);
        Engine.RunFrame();
        Input.ReleaseMouseButton(0);
        Engine.RunFrame();
    }

    protected static GameObject Place(string item)
    {
        Click("Mobilya", "Sehpalar");
        Find<EventTrigger>(item).OnPointerClick(null);
        Engine.RunFrame();
        return GameObject.Find(item + "(Clone)");
    }

    // Places a table, drops Kadife Bej on it, selects it and opens the objects' fabrics panel.
    protected GameObject ListFabricsOnPlacedTable()
    {
        GameObject table = Place("Orta Sehpa");
        Click("Döşemelik", "Kadife");
        Drop("Kadife Bej", Centre);
        Input.PressMouseButton(0);
        Engine.RunFrame();
        gui.OpenObjectsTexturesPanel();
        return table;
    }
}
