/*
 * Whether to enable an object before playing, or leave it.
 */
namespace AnimationOrTween
{
	public enum EnableCondition : int
	{
		DoNothing = 0,
		EnableThenPlay = 1,
	}
}
