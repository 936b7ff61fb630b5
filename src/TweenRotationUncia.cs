/*
 * Rotation tween that snaps progress down to twelfths; for example, factor 0.3 becomes 3/12, which
 * is 0.25.
 */
using UnityEngine;

/// <summary>
/// Tween the object's rotation.
/// </summary>

[AddComponentMenu("NGUI/Tween/Tween Rotation (Uncia)")]
public class TweenRotationUncia : TweenRotation
{
    protected override void OnUpdate(float factor, bool isFinished)
    {
        const float step = 1f / 12f;
        factor = (int)(factor / step) * step;

        value = Quaternion.Euler(Vector3.Lerp(from, to, factor));
    }
}
