/*
 * Signed playback direction, with Toggle as the zero midpoint.
 */
namespace AnimationOrTween
{
	public enum Direction : int
	{
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
