using UnityEngine;

/// <summary>
/// A scene component that swaps itself for the logic component named in the inspector.
/// </summary>
public abstract class ComponentLoaderBase : MonoBehaviour
{
    public string m_componentName;

    public abstract Component Load();
}
