/*
 * NGUI widget that draws its rectangle as one flat-colored, untextured quad. Its material is
 * created once from the Unlit/PureColor shader, and mainTexture is null. OnFill emits four corners
 * with zero UVs, each taking the widget color with finalAlpha replacing its alpha.
 */
using UnityEngine;

public class UIColoredWidget : UIWidget
{
    private Material m_material;
    private Shader m_shader;

    public override Material material
    {
        get
        {
            if (m_material == null)
            {
                m_material = new Material(shader);
            }

            return m_material;
        }
    }

    public override Texture mainTexture
    {
        get
        {
            return null;
        }
    }

    public override Shader shader
    {
        get
        {
            if (m_shader == null)
            {
                // Shader.Find returns null when the shader is absent, so the lookup repeats on
                // later accesses.
                m_shader = Shader.Find("Unlit/PureColor");
            }

            return m_shader;
        }
    }

    public override void OnFill(BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols)
    {
        Color c = color;
        c.a = finalAlpha;

        Vector4 v = drawingDimensions;

        // Corners run bottom-left, top-left, top-right, bottom-right, using drawingDimensions as
        // minimum x and y in x,y and maximum in z,w.
        verts.Add(new Vector3(v.x, v.y));
        verts.Add(new Vector3(v.x, v.w));
        verts.Add(new Vector3(v.z, v.w));
        verts.Add(new Vector3(v.z, v.y));

        uvs.Add(new Vector2(0f, 0f));
        uvs.Add(new Vector2(0f, 0f));
        uvs.Add(new Vector2(0f, 0f));
        uvs.Add(new Vector2(0f, 0f));

        cols.Add(c);
        cols.Add(c);
        cols.Add(c);
        cols.Add(c);
    }
}
