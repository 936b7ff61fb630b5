// Stand-in for NGUI's BetterList and UIGeometry: the vertex lists a widget fills.
using System.Collections.Generic;
using UnityEngine;

public class BetterList<T>
{
    private List<T> m_items = new List<T>();

    public int size { get { return m_items.Count; } }
    /// <summary>
    /// The indexer here only reads, unlike NGUI's BetterList, which also sets.
    /// </summary>
    public T this[int i] { get { return m_items[i]; } }

    public void Add(T item)
    {
        m_items.Add(item);
    }

    public void Clear()
    {
        m_items.Clear();
    }
}

public class UIGeometry
{
    public BetterList<Vector3> verts = new BetterList<Vector3>();
    public BetterList<Vector2> uvs = new BetterList<Vector2>();
    public BetterList<Color32> cols = new BetterList<Color32>();

    public bool hasVertices { get { return verts.size > 0; } }

    public void Clear()
    {
        verts.Clear();
        uvs.Clear();
        cols.Clear();
    }
}
