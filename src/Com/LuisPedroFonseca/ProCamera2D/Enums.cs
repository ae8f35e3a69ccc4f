/*
 * Enumerations for camera and effect options: auto-scale rounding, easing curves, movement planes,
 * follow axes, update timing, transition shader styles, sides and directions, rail trigger modes
 * and trigger shapes.
 */
using UnityEngine;

namespace Com.LuisPedroFonseca.ProCamera2D
{
	public enum AutoScaleMode
	{
		None,
		Floor,
		Ceil,
		Round
	}

	/// <summary>
	/// Explicit values fix each member's integer, so stored numbers keep their meaning if the
	/// members are reordered.
	/// </summary>
	public enum EaseType
	{
		EaseInOut = 0,
		EaseOut = 1,
		EaseIn = 2,
		Linear = 3
	}
	
	public enum MovementAxis
	{
		XY,
		XZ,
		YZ
	}
	
	public enum FollowMode
	{
		BothAxis,
		HorizontalAxis,
		VerticalAxis
	}

	public enum UpdateType
	{
		LateUpdate,
		FixedUpdate,
		ManualUpdate
	}

	public enum TransitionsFXShaders
	{
		Fade,
		Circle,
		Shutters,
		Wipe,
		Blinds,
		Texture
	}
	
	public enum TransitionFXSide
	{
		Left,
		Right,
		Up,
		Down
	}
	
	public enum TransitionFXDirection
	{
		Horizontal,
		Vertical
	}

	public enum TriggerRailsMode
	{
		Disable,
		Enable
	}

	public enum TriggerShape
	{
		CIRCLE,
		RECTANGLE
	}
}
