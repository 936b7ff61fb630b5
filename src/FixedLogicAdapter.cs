/*
 * Single adapter object that implements three interfaces by forwarding each member unchanged to
 * NGUI's Localization and UICamera and to iTween's static methods. All members are explicit
 * implementations, so they are reached only through interface references. Launcher hands Instance
 * to the client module's Initialize, which lets the separately loaded assembly drive these
 * libraries.
 */
using System.Collections;
using UnityEngine;

internal class FixedLogicAdapter : IFixedLogic, INguiModel, IiTween
{
    private static FixedLogicAdapter s_instance;

    void INguiModel.LoadLocalization(TextAsset asset)
    {
        Localization.Load(asset);
    }

    /// <summary>
    /// Read on each access, so callers see UICamera's latest raycast hit rather than a stored copy.
    /// </summary>
    RaycastHit INguiModel.LastHit { get { return UICamera.lastHit; } }

    void IiTween.MoveTo(GameObject target, Hashtable args)
    {
        iTween.MoveTo(target, args);
    }

    void IiTween.RotateTo(GameObject target, Hashtable args)
    {
        iTween.RotateTo(target, args);
    }

    void IiTween.ScaleTo(GameObject target, Hashtable args)
    {
        iTween.ScaleTo(target, args);
    }
    void IiTween.ValueTo(GameObject target, Hashtable args)
    {
        iTween.ValueTo(target, args);
    }

    void IiTween.MoveAdd(GameObject target, Hashtable args)
    {
        iTween.MoveAdd(target, args);
    }
    void IiTween.ShakePosition(GameObject target, Hashtable args)
    {
        iTween.ShakePosition(target, args);
    }
    void IiTween.FadeTo(GameObject target, Hashtable args)
    {
        iTween.FadeTo(target, args);
    }
    /// <summary>
    /// The params array is handed on as-is, so the alternating name/value order reaches iTween.Hash
    /// unchanged.
    /// </summary>
    Hashtable IiTween.Hash(params object[] args)
    {
        return iTween.Hash(args);
    }
    void IiTween.Stop()
    {
        iTween.Stop();
    }
    void IiTween.StopByName(string name)
    {
        iTween.StopByName(name);
    }
    void IiTween.Stop(GameObject target)
    {
        iTween.Stop(target);
    }
    void IiTween.StopByName(GameObject target, string name)
    {
        iTween.StopByName(target, name);
    }

    public static FixedLogicAdapter Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new FixedLogicAdapter();
            }

            return s_instance;
        }
    }
}
