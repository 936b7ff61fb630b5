using UnityEngine;

/// <summary>
/// Tween the object's rotation.
/// </summary>

[AddComponentMenu("NGUI/Tween/Tween Rotation (360)")]
public class TweenRotation360 : TweenRotation
{
	protected override void OnUpdate (float factor, bool isFinished)
	{
		// Lerps Euler angles rather than quaternions, so 0 to 360 makes a full turn.
		value = Quaternion.Euler(Vector3.Lerp(from, to, factor));
	}
}
