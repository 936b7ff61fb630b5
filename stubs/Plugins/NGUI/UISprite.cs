// Stand-in for NGUI's UISprite, UIAtlas and UISpriteData: an atlas is a material and a list of
// named pixel rectangles in its texture.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UISprite : UIWidget
{
    public UIAtlas atlas;
    public string spriteName;
}

public class UIAtlas : MonoBehaviour
{
    public List<UISpriteData> spriteList = new List<UISpriteData>();
    public Material spriteMaterial;

    /// <summary>
    /// Null when the atlas has no sprite of that name.
    /// </summary>
    public UISpriteData GetSprite(string name)
    {
        return spriteList.FirstOrDefault(s => s.name == name);
    }
}

public class UISpriteData
{
    public string name;
    public int x;
    public int y;
    public int width;
    public int height;
}
