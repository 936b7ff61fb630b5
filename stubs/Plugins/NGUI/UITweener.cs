// Stand-in for NGUI's UITweener and TweenRotation: the host samples a tween, which sets its value.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public void Sample(float factor, bool isFinished)
    {
        OnUpdate(factor, isFinished);
    }

    protected abstract void OnUpdate(float factor, bool isFinished);
}

/// <summary>
/// The subclasses say how the rotation goes from one set of Euler angles to the other.
/// </summary>
public abstract class TweenRotation : UITweener
{
    public Vector3 from;
    public Vector3 to;

    public Quaternion value { get { return transform.localRotation; } set { transform.localRotation = value; } }
}
