// Stand-in for NGUI's UIWidget: size, pivot and the geometry that OnFill writes. Nothing draws it.
using System;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public enum Pivot
    {
        TopLeft,
        Top,
        TopRight,
        Left,
        Center,
        Right,
        BottomLeft,
        Bottom,
        BottomRight,
    }

    public Color color = Color.white;
    public Pivot pivot = Pivot.Center;
    public UIGeometry geometry = new UIGeometry();
    /// <summary>
    /// When false, MarkAsChanged leaves the vertices that were copied into geometry.
    /// </summary>
    public bool fillGeometry = true;
    /// <summary>
    /// Raised when width or height changes.
    /// </summary>
    public Action onChange;

    private int m_width = 100;
    private int m_height = 100;

    public int width { get { return m_width; } set { Resize(value, m_height); } }
    public int height { get { return m_height; } set { Resize(m_width, value); } }
    public float finalAlpha { get { return color.a; } }
    public GameObject cachedGameObject { get { return gameObject; } }

    public virtual Material material { get { return null; } }
    public virtual Texture mainTexture { get { return null; } }
    public virtual Shader shader { get { return null; } }

    /// <summary>
    /// Left, bottom, right, top in the widget's space, placed by the pivot.
    /// </summary>
    public Vector4 drawingDimensions
    {
        get
        {
            int p = (int)pivot;
            float left = -(p % 3) * 0.5f * m_width;
            float bottom = -(2 - p / 3) * 0.5f * m_height;
            return new Vector4(left, bottom, left + m_width, bottom + m_height);
        }
    }

    private void Resize(int width, int height)
    {
        if (width != m_width || height != m_height)
        {
            m_width = width;
            m_height = height;

            if (onChange != null)
            {
                onChange();
            }
        }
    }

    public virtual void OnFill(BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols)
    {
    }

    public void MarkAsChanged()
    {
        if (fillGeometry)
        {
            geometry.Clear();
            OnFill(geometry.verts, geometry.uvs, geometry.cols);
        }
    }

    /// <summary>
    /// Nothing is laid out here, so an anchor moves nothing.
    /// </summary>
    public void SetAnchor(Transform target)
    {
    }
}
