/*
 * Swaps itself for the component that m_componentName resolves to through ComponentDepot, and
 * returns the new component.
 */
using System;
using UnityEngine;

public class ComponentLoader : ComponentLoaderBase
{
    public override Component Load()
    {
        Type type = ComponentDepot.Instance[m_componentName];
        Component comp = gameObject.AddComponent(type);

        if (!comp)
        {
            throw new GodsException(string.Format("Add external component '{0}' failed", m_componentName), gameObject);
        }

        // Destroyed only after the add succeeds; on failure the exception carries this GameObject.
        DestroyImmediate(this);
        return comp;
    }
}
