// The start: does the engine's part for the example scene. It loads the scene, runs its frames and
// passes on a short session as a user would make it, printing what the program shows after each step.
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

Scene.Build();
Engine.RunFrame();
Show("Started");

GameObject.Find("Döşemelik").GetComponent<Button>().onClick.Invoke();
Engine.RunFrame();
Show("Opened the fabric category Döşemelik");

GameObject.Find("Kadife").GetComponent<Button>().onClick.Invoke();
Engine.RunFrame();
Show("Opened the subcategory Kadife");

Input.mousePosition = new Vector3(Screen.width / 2, Screen.height / 2, 0);
GameObject.Find("Kadife Bej").GetComponent<EventTrigger>().OnPointerDown(null);
Engine.RunFrame();
Input.ReleaseMouseButton(0);
Engine.RunFrame();
Show("Pressed Kadife Bej and released it over the sofa");

static void Show(string step)
{
    Material sofa = GameObject.Find("Koltuk").GetComponent<Renderer>().material;
    System.Console.WriteLine($"{step}: title \"{GameObject.Find("TextureNavigationText").GetComponent<Text>().text}\", sofa fabric "
        + $"{(sofa.mainTexture == null ? "none" : sofa.mainTexture.name)}, tiling {sofa.mainTextureScale}, offset {sofa.mainTextureOffset}");
}
