/*
 * Contracts for hooks into a camera step: callbacks before and after the move, and stages that
 * adjust or override position or size. Each also exposes a settable integer order property.
 */
using UnityEngine;

namespace Com.LuisPedroFonseca.ProCamera2D
{
	public interface IPreMover
	{
		void PreMove(float deltaTime);

		int PrMOrder { get; set; }
	}

	public interface IPositionDeltaChanger
	{
		/// <summary>
		/// Receives the delta computed so far and returns the one to use; returning originalDelta
		/// unchanged leaves the move as it was.
		/// </summary>
		Vector3 AdjustDelta(float deltaTime, Vector3 originalDelta);

		int PDCOrder { get; set; }
	}

	public interface IPositionOverrider
	{
		Vector3 OverridePosition(float deltaTime, Vector3 originalPosition);

		int POOrder { get; set; }
	}

	public interface ISizeOverrider
	{
		float OverrideSize(float deltaTime, float originalSize);

		int SOOrder { get; set; }
	}

	public interface ISizeDeltaChanger
	{
		float AdjustSize(float deltaTime, float originalDelta);

		int SDCOrder { get; set; }
	}

	public interface IPostMover
	{
		void PostMove(float deltaTime);

		int PMOrder { get; set; }
	}
}
