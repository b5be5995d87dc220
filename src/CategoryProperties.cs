using UnityEngine;

/// <summary>
/// Data for a top-level category button; altKategorisiVarMi decides whether it opens subcategories
/// or items.
/// </summary>
public class CategoryProperties : MonoBehaviour {
    public bool altKategorisiVarMi;
}
