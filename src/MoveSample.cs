using UnityEngine;

/// <summary>
/// Attach to a scene object; with pingPong the tween keeps reversing and never ends.
/// </summary>
public class MoveSample : MonoBehaviour
{
	void Start ()
	{	
		//move by 2 on x over time at a delay of 0.1 seconds
		//enable looping with the "easeInOutExpo" easing method
		iTween.MoveBy(gameObject, iTween.Hash("x", 2, "easeType", "easeInOutExpo", "loopType", "pingPong", "delay", .1));
	}
}
