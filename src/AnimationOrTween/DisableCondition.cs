/*
 * When to disable; the signs match Direction's Reverse and Forward.
 */
namespace AnimationOrTween
{
	public enum DisableCondition : int
	{
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
