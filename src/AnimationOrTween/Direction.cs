using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// The direction that the tween needs to play
	/// </summary>
	public enum Direction
	{
		/// <summary>
		/// Reverse and Forward are -1 and 1, so a direction can serve as a sign multiplier; Toggle
		/// is zero.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
