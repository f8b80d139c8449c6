using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// Types of events that can trigger a tween
	/// </summary>

	public enum Trigger
	{
		/// <summary>
		/// The paired and True/False triggers fire on both edges or on one edge only, so choose the
		/// variant matching the event wanted.
		/// </summary>
		OnClick,				// On mouse up
		OnHover,				// On mouse hover enter / exit
		OnPress,				// On mouse down / up
		OnHoverTrue,			// On mouse hover enter
		OnHoverFalse,			// On mouse hover exit
		OnPressTrue,			// On mouse down
		OnPressFalse,			// On mouse up
		OnActivate,				// On checkbox state change
		OnActivateTrue,			// On checkbox become checked state
		OnActivateFalse,		// On checkbox become none checked state
		OnDoubleClick,			// On double click
		OnSelect,				// On selection change
		OnSelectTrue,			// On becoming selected
		OnSelectFalse,			// On becoming none selected
	}
}
