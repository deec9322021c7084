using System;
using Alea.CSharp;
using Alea.Parallel.Device;

namespace Alea.Parallel.Warp
{
	/// <summary>
	/// Shuffle warp reduction.
	/// </summary>
	/// <remarks>
	/// * Immutable: warp algorithm type and warp threads number.
	/// * Mutable: none.
	/// * CUDA Arch required: SM 3.0
	/// </remarks>
	public class WarpReduceShfl : WarpReduce
	{
		/// <summary>
		/// Create from constant values.
		/// </summary>
		/// <param name="warpThreads">Warp threads</param>
		private WarpReduceShfl(Constant<int> warpThreads)
			: base(Gpu.Constant(WarpReduceAlgorithm.Shfl), warpThreads)
		{ }

		/// <summary>
		/// Create from constant values.
		/// </summary>
		/// <param name="warpThreads">Warp threads</param>
		/// <returns></returns>
		public static Constant<WarpReduce> Create(int warpThreads)
		{
			return Gpu.Constant<WarpReduce>(new WarpReduceShfl(Gpu.Constant(warpThreads)));
		}

		/// <summary>
		/// Create from constant values.
		/// </summary>
		/// <param name="gpu">Use gpu to fill in warp threads</param>
		/// <returns></returns>
		public static Constant<WarpReduce> Create(Gpu gpu)
		{
			return Gpu.Constant<WarpReduce>(new WarpReduceShfl(Gpu.Constant(gpu.Device.Arch.WarpThreads)));
		}

		/// <summary>
		/// Process input data in warp and return the result.
		/// </summary>
		/// <typeparam name="T">Data type</typeparam>
		/// <param name="warpSharedMem">Warp shared memory</param>
		/// <param name="input">Input data</param>
		/// <param name="reductionOp">Reduction Operation</param>
		/// <returns>Result</returns>
		public override T Reduce<T>(deviceptr<byte> warpSharedMem, T input, Func<T, T, T> reductionOp)
		{
			var output = input;

			for (int i = 0; i < WarpSteps.Value; i++)
			{
				var offset = 1 << i;

				// get peer value
				var peer = DeviceFunction.ShuffleDown(output, offset, WarpThreads.Value);

				output = reductionOp(output, peer);
			}

			return output;
		}

		/// <summary>
		/// Process input data in warp and return the result.
		/// </summary>
		/// <typeparam name="T">Data type</typeparam>
		/// <param name="warpSharedMem">Warp shared memory</param>
		/// <param name="input">Input data</param>
		/// <param name="reductionOp">Reduction operation</param>
		/// <param name="numItems">Number of items</param>
		/// <returns>Result</returns>
		public override T Reduce<T>(deviceptr<byte> warpSharedMem, T input, Func<T, T, T> reductionOp, int numItems)
		{
			var laneId = DeviceFunction.LaneId;

			var output = input;

			for (int i = 0; i < WarpSteps.Value; i++)
			{
				var offset = 1 << i;

				// get peer value
				var peer = DeviceFunction.ShuffleDown(output, offset, WarpThreads.Value);

				// out of bound check
				if (laneId + offset < numItems)
				{
					output = reductionOp(output, peer);
				}
			}

			return output;
		}

		/// <summary>
		/// Get size of warp shared memory.
		/// </summary>
		/// <typeparam name="T">Data type</typeparam>
		/// <returns>Size in bytes</returns>
		public override Constant<int> SizeOfWarpSharedMem<T>()
		{
			// Shuffle exchanges values through registers, so no shared memory is needed.
			return Gpu.Constant(0);
		}

		/// <summary>
		/// Get align of warp shared memory.
		/// </summary>
		/// <typeparam name="T">Data type</typeparam>
		/// <returns>Align in bytes</returns>
		public override Constant<int> AlignOfWarpSharedMem<T>()
		{
			return Gpu.Constant(Gpu.AlignOf<T>());
		}
	}
}
