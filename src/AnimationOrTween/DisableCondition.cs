using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// What to do when the tween finishes, if it's not looping.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Do nothing.
		/// </summary>

		DoNotDisable = 0,

		/// <summary>
		/// After the animation plays forward, disable the object this script is on.
		/// </summary>

		DisableAfterForward = 1,

		/// <summary>
		/// After the animation reverses, disable the object this script is on.
		/// </summary>

		DisableAfterReverse = -1,
	}
}
