using System;
using Alea.CSharp;
using Alea.Parallel.Device;

namespace Alea.Parallel.Warp
{
	/// <summary>
	/// Warp Reduction
	/// </summary>
	/// <remarks>
	/// * Immutable: warp algorithm type and warp threads number.
	/// * Mutable: none.
	/// </remarks>
	public abstract class WarpReduce
	{
		#region Constructive

		/// <summary>
		/// Create from constant values.
		/// </summary>
		/// <param name="algorithm">Algorithm</param>
		/// <param name="warpThreads">Warp threads</param>
		[HostOnly]
		protected WarpReduce(Constant<WarpReduceAlgorithm> algorithm, Constant<int> warpThreads)
		{
			Algorithm = algorithm;
			WarpThreads = warpThreads;
		}

		/// <summary>
		/// Algorithm
		/// </summary>
		public Constant<WarpReduceAlgorithm> Algorithm { get; private set; }

		/// <summary>
		/// Warp threads
		/// </summary>
		public Constant<int> WarpThreads { get; private set; }

		/// <summary>
		/// Half warp threads
		/// </summary>
		public Constant<int> HalfWarpThreads
		{
			// This is integer division; with 32 threads it gives 16.
			get { return Gpu.Constant(WarpThreads.Value / 2); }
		}

		/// <summary>
		/// Warp steps
		/// </summary>
		public Constant<int> WarpSteps
		{
			// Log2 of WarpThreads, with offsets 1, 2, 4, ... up to half the warp; for 32 lanes
			// this is 5 steps, matching 2^5 = 32.
			get { return Gpu.Constant(LibDeviceEx.findLog2(WarpThreads.Value, true)); }
		}

		/// <summary>
		/// Check for equal.
		/// </summary>
		/// <param name="obj">Object</param>
		/// <returns>Check result</returns>
		public override bool Equals(object obj)
		{
			var warp = obj as WarpReduce;
			return warp != null && Algorithm.Equals(warp.Algorithm) && WarpThreads.Equals(warp.WarpThreads);
		}

		/// <summary>
		/// Get hash code.
		/// </summary>
		/// <returns>Hash code</returns>
		public override int GetHashCode()
		{
			// OR-combining is coarse, but it is consistent with Equals, because equal instances
			// give equal hashes.
			return Algorithm.GetHashCode() | WarpThreads.GetHashCode();
		}

		#endregion

		#region Delegate

		/// <summary>
		/// Process input data in warp and return the result.
		/// </summary>
		/// <typeparam name="T">Data type</typeparam>
		/// <param name="warpSharedMem">Warp shared memory</param>
		/// <param name="input">Input data</param>
		/// <param name="reductionOp">Reduction Operation</param>
		/// <returns>Result</returns>
		public abstract T Reduce<T>(deviceptr<byte> warpSharedMem, T input, Func<T, T, T> reductionOp);

		/// <summary>
		/// Process input data in warp and return the result.
		/// </summary>
		/// <typeparam name="T">Data type</typeparam>
		/// <param name="warpSharedMem">Warp shared memory</param>
		/// <param name="input">Input data</param>
		/// <param name="reductionOp">Reduction operation</param>
		/// <param name="numItems">Number of items</param>
		/// <returns>Result</returns>
		public abstract T Reduce<T>(deviceptr<byte> warpSharedMem, T input, Func<T, T, T> reductionOp, int numItems);

		/// <summary>
		/// Get size of warp shared memory.
		/// </summary>
		/// <typeparam name="T">Data type</typeparam>
		/// <returns>Size in bytes</returns>
		public abstract Constant<int> SizeOfWarpSharedMem<T>();

		/// <summary>
		/// Get align of warp shared memory.
		/// </summary>
		/// <typeparam name="T">Data type</typeparam>
		/// <returns>Align in bytes</returns>
		public abstract Constant<int> AlignOfWarpSharedMem<T>();

		#endregion

		#region Helper methods

		/// <summary>
		/// Define shared memory region which is default enough for arch sm_30.
		/// </summary>
		/// <typeparam name="T">ReductionOp type</typeparam>
		/// <param name="warps">Warp per block</param>
		/// <returns>Shared memory</returns>
		public deviceptr<byte> DefineSharedMem<T>(Constant<int> warps)
		{
			// Each warp gets SizeOfWarpSharedMem bytes in one block-wide shared array; for
			// example, 4 warps of double with smem take 4*8*48 = 1536 bytes.
			return DeviceFunction.AddressOfArray(__shared__.Array<byte>(warps.Value * SizeOfWarpSharedMem<T>().Value, AlignOfWarpSharedMem<T>().Value));
		}

		/// <summary>
		/// Offset on shared memory region
		/// </summary>
		/// <typeparam name="T">ReductionOp type</typeparam>
		/// <param name="sharedMem">Shared memory</param>
		/// <param name="warpId">Warp id</param>
		/// <returns>Pointer</returns>
		public deviceptr<byte> GetWarpSharedMem<T>(deviceptr<byte> sharedMem, int warpId)
		{
			// The slice for warp w starts w times the per-warp size in; it is zero for shuffle, so
			// all warps point at the same base.
			return sharedMem + warpId * SizeOfWarpSharedMem<T>().Value;
		}

		#endregion
	}
}
