/*
 * Gives the logic iTween's tweens on a target GameObject, each set up by a Hashtable of named
 * arguments built with Hash, and stopping them: all of them, by name, by target, or by both.
 */
using System.Collections;
using UnityEngine;

public interface IiTween
{
    void MoveTo(GameObject target, Hashtable args);
    void RotateTo(GameObject target, Hashtable args);
    void ScaleTo(GameObject target, Hashtable args);
    void ValueTo(GameObject target, Hashtable args);
    void MoveAdd(GameObject target, Hashtable args);
    void ShakePosition(GameObject target, Hashtable args);
    void FadeTo(GameObject target, Hashtable args);
    Hashtable Hash(params object[] args);
    void Stop();
    void StopByName(string name);
    void Stop(GameObject target);
    void StopByName(GameObject target, string name);
}
