using UnityEngine;

/// <summary>
/// State of the colour palette panel; GUIScript sets isPanelOpen when the right panel's tab changes.
/// </summary>
public class ColorPaletteScript : MonoBehaviour {
    public bool isPanelOpen;
}
