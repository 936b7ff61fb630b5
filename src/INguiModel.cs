/*
 * Gives the logic NGUI localization loading and the latest raycast hit.
 */
using UnityEngine;

public interface INguiModel
{
    void LoadLocalization(TextAsset asset);
    RaycastHit LastHit { get; }
}
