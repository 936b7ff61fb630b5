/*
 * A scene component's transform, object, enabled flag, collider and named-component lookup.
 */
using UnityEngine;

public interface INguiObject
{
    Transform transform { get; }
    GameObject gameObject { get; }
    bool enabled { get; set; }
    Collider collider { get; }
    Component GetComponent(string type);
}
