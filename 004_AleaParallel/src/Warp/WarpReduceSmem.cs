using System;
using Alea.CSharp;

namespace Alea.Parallel.Warp
{
	/// <summary>
	/// Shared memory warp reduction.
	/// </summary>
	/// <remarks>
	/// * Immutable: warp algorithm type and warp threads number.
	/// * Mutable: none.
	/// * CUDA Arch required: SM 1.3
	/// </remarks>
	public class WarpReduceSmem : WarpReduce
	{
		/// <summary>
		/// Create from constant values.
		/// </summary>
		/// <param name="warpThreads"> Warp threads</param>
		private WarpReduceSmem(Constant<int> warpThreads)
			: base(Gpu.Constant(WarpReduceAlgorithm.Smem), warpThreads)
		{ }

		/// <summary>
		/// Create from constant values.
		/// </summary>
		/// <param name="warpThreads">Warp threads</param>
		/// <returns></returns>
		public static Constant<WarpReduce> Create(int warpThreads)
		{
			return Gpu.Constant<WarpReduce>(new WarpReduceSmem(Gpu.Constant(warpThreads)));
		}

		/// <summary>
		/// Create from constant values.
		/// </summary>
		/// <param name="gpu">Use gpu to fill in warp threads</param>
		/// <returns></returns>
		public static Constant<WarpReduce> Create(Gpu gpu)
		{
			return Gpu.Constant<WarpReduce>(new WarpReduceSmem(Gpu.Constant(gpu.Device.Arch.WarpThreads)));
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
			// Volatile access makes each step read a peer's fresh store instead of a value cached
			// in a register.
			var smem = warpSharedMem.Reinterpret<T>().Volatile();
			var laneId = DeviceFunction.LaneId;

			var output = input;

			// After the final step lane 0 holds the combination of all lanes; other lanes hold
			// partial results.
			for (int i = 0; i < WarpSteps.Value; i++)
			{
				var offset = 1 << i;

				// share input thru shared memory
				smem[laneId] = output;

				// get peer value
				var peer = smem[laneId + offset];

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
			var smem = warpSharedMem.Reinterpret<T>().Volatile();
			var laneId = DeviceFunction.LaneId;

			var output = input;

			for (int i = 0; i < WarpSteps.Value; i++)
			{
				var offset = 1 << i;

				// share input thru shared memory
				smem[laneId] = output;

				// out of bound check
				if (laneId + offset < numItems)
				{
					// get peer value
					var peer = smem[laneId + offset];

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
			// Room for a full warp plus a half warp of T, which covers the largest peer index a
			// lane reads.
			return Gpu.Constant(Gpu.SizeOf<T>() * (WarpThreads.Value + HalfWarpThreads.Value));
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
