/*
 * Four screen directions: left, right, up and down.
 */
using UnityEngine;

namespace Com.LuisPedroFonseca.ProCamera2D.TopDownShooter
{
	public enum DoorDirection
	{
		Left,
		Right,
		Up,
		Down
	}
}
