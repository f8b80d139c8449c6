using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// What to do if the target is disabled when the tween starts playing
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// Do nothing.
		/// </summary>

		DoNothing,

		/// <summary>
		/// Enable the game objects then play the tween
		/// </summary>

		EnableThenPlay,
	}
}
