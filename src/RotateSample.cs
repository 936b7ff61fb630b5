using UnityEngine;

public class RotateSample : MonoBehaviour
{
	/// <summary>
	/// Attach to a scene object; the pingPong loop repeats until stopped.
	/// </summary>
	void Start ()
	{	
		//spin 90 degrees over time (.25) at a delay of (.4)
		//enable looping with the "easeInOutBack" easing method
		iTween.RotateBy(gameObject, iTween.Hash("x", .25, "easeType", "easeInOutBack", "loopType", "pingPong", "delay", .4));
	}
}
