/*
 * Plain data holders: four corner points for rays, vertical and horizontal hit flags per corner,
 * optional numeric limits per side, and one serialized shake layer whose fields carry inspector
 * ranges.
 */
using System;
using UnityEngine;

namespace Com.LuisPedroFonseca.ProCamera2D
{
	public struct RaycastOrigins 
	{
		public Vector3 TopRight, TopLeft;
		public Vector3 BottomRight, BottomLeft;               
	}

	public struct CameraCollisionState
	{
		public bool VTopLeft, HTopLeft, VTopRight, HTopRight;
		public bool VBottomLeft, HBottomLeft, VBottomRight, HBottomRight;
	}

	public struct NumericBoundariesSettings
	{
		/// <summary>
		/// Each limit is paired with its own Use flag; the float is only one half of each pair.
		/// </summary>
		public bool UseNumericBoundaries;
		public bool UseTopBoundary;
		public float TopBoundary;
		public bool UseBottomBoundary;
		public float BottomBoundary;
		public bool UseLeftBoundary;
		public float LeftBoundary;
		public bool UseRightBoundary;
		public float RightBoundary;
	}

	[Serializable]
	public struct ConstantShakeLayer
	{
		/// <summary>
		/// Frequency holds a range in its x and y, bounded by the attribute to 0.001 through 10.
		/// </summary>
		[MinMaxSlider(.001f, 10)]
		public Vector2 Frequency;
		[Range(0, 100)]
		public float AmplitudeHorizontal;
		[Range(0, 100)]
		public float AmplitudeVertical;
		[Range(0, 100)]
		public float AmplitudeDepth;

	}
}
