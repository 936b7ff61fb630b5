// Stand-in for the iTween plug-in: each call keeps the tween it requests on its target as an
// iTween component with the call's name and args. Nothing moves.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    /// <summary>
    /// The call that made this tween, such as "MoveBy".
    /// </summary>
    public string method;
    public Hashtable args;

    public static void MoveTo(GameObject target, Hashtable args) { Add(target, "MoveTo", args); }
    public static void MoveBy(GameObject target, Hashtable args) { Add(target, "MoveBy", args); }
    public static void MoveAdd(GameObject target, Hashtable args) { Add(target, "MoveAdd", args); }
    public static void RotateTo(GameObject target, Hashtable args) { Add(target, "RotateTo", args); }
    public static void RotateBy(GameObject target, Hashtable args) { Add(target, "RotateBy", args); }
    public static void ScaleTo(GameObject target, Hashtable args) { Add(target, "ScaleTo", args); }
    public static void ValueTo(GameObject target, Hashtable args) { Add(target, "ValueTo", args); }
    public static void ShakePosition(GameObject target, Hashtable args) { Add(target, "ShakePosition", args); }
    public static void FadeTo(GameObject target, Hashtable args) { Add(target, "FadeTo", args); }

    private static void Add(GameObject target, string method, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.method = method;
        tween.args = args;
    }

    /// <summary>
    /// Pairs each name with the value after it.
    /// </summary>
    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable(args.Length / 2);

        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            hash[args[i]] = args[i + 1];
        }

        return hash;
    }

    public static void Stop() { StopWhere(null, null); }
    public static void Stop(GameObject target) { StopWhere(target, null); }
    public static void StopByName(string name) { StopWhere(null, name); }
    public static void StopByName(GameObject target, string name) { StopWhere(target, name); }

    /// <summary>
    /// Destroys the tweens on target (any when null) whose "name" arg is name (any when null).
    /// </summary>
    private static void StopWhere(GameObject target, string name)
    {
        foreach (iTween tween in FindObjectsOfType<iTween>())
        {
            if ((target == null || tween.gameObject == target) && (name == null || Equals(tween.args["name"], name)))
            {
                DestroyImmediate(tween);
            }
        }
    }
}
