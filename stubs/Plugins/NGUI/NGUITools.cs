// Stand-in for NGUI's NGUITools, NGUIMath, UICamera and Localization: the members src/ calls.
using UnityEngine;

public static class NGUITools
{
    /// <summary>
    /// A new child GameObject of parent holding a T.
    /// </summary>
    public static T AddWidget<T>(GameObject parent) where T : UIWidget
    {
        var go = new GameObject("Widget");
        go.transform.parent = parent.transform;
        return go.AddComponent<T>();
    }
}

public static class NGUIMath
{
    /// <summary>
    /// Pixels to UVs; v is counted from the bottom of the texture.
    /// </summary>
    public static Rect ConvertToTexCoords(Rect rect, int width, int height)
    {
        return new Rect(rect.x / width, 1f - (rect.y + rect.height) / height, rect.width / width, rect.height / height);
    }
}

public class UICamera : MonoBehaviour
{
    /// <summary>
    /// The latest raycast hit.
    /// </summary>
    public static RaycastHit lastHit;
}

public static class Localization
{
    /// <summary>
    /// Tells every live GameObject that the language changed. Nothing here reads localized
    /// values, so the asset's entries are not kept.
    /// </summary>
    public static void Load(TextAsset asset)
    {
        foreach (GameObject go in Object.FindObjectsOfType<GameObject>())
        {
            go.SendMessage("OnLocalize");
        }
    }
}
