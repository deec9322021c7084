using System;
using GpuKernels;
using Microsoft.FSharp.Core;

namespace Alea.LibParallel
{
    [Serializable]    
    [AbstractClassAttribute]
    [SealedAttribute]
    public static class Meta
    {
        [ReflectedDefinition]
		public static void Iterate(int iBegin, int iEnd, FSharpFunc<int, Unit> f)
		{
			// Covers iBegin up to iEnd - 1; nothing runs when iEnd <= iBegin.
			int num = iEnd - 1;
			int num2;
			for (num2 = iBegin; num2 <= num; num2++)
			{
				f.Invoke(num2);
			}
		}

		[ReflectedDefinition]
		public static void StridedIterate(int nt, int vt, FSharpFunc<int, FSharpFunc<int, Unit>> f, int tid)
		{
			int num = vt - 1;
			int num2;
			for (num2 = 0; num2 <= num; num2++)
			{
				// Passes slot i and strided index nt * i + tid, so for each slot the threads of a
				// block touch adjacent indices.
				FSharpFunc<int, int>.InvokeFast<Unit>(f, num2, nt * num2 + tid);
			}
		}

		[ReflectedDefinition]
		public static void StridedIterate(int nt, int vt, int vt0, FSharpFunc<int, FSharpFunc<int, Unit>> f, int tid, int count)
		{
			// Runs the first vt0 slots without bounds checks only when the whole tile, nt * vt0
			// items, is known to be present; otherwise a bounded loop is used.
			if (vt0 > 0 && count >= nt * vt0)
			{
				Meta.StridedIterate(nt, vt0, f, tid);
			}
			else
			{
				FSharpFunc<int, Unit> f2 = new ThreadLoops.BoundedStrideLoop1(nt, f, tid, count);
				Meta.Iterate(0, vt0, f2);
			}
			// Slots vt0 up to vt - 1 always use the bounded loop, since they can run past count.
			FSharpFunc<int, Unit> f3 = new ThreadLoops.BoundedStrideLoop2(nt, f, tid, count);
			Meta.Iterate(vt0, vt, f3);
		}

		/// <summary>
		/// All vt slots with bounds checks against count.
		/// </summary>
		[ReflectedDefinition]
		public static void StridedIterate(int nt, int vt, FSharpFunc<int, FSharpFunc<int, Unit>> f, int tid, int count)
		{
			Meta.StridedIterate(nt, vt, vt, f, tid, count);
		}

		/// <summary>
		/// Thread layout: slot i of thread tid is index vt * tid + i, so each thread covers vt
		/// consecutive indices.
		/// </summary>
		[ReflectedDefinition]
		public static void ThreadIterate(int vt, FSharpFunc<int, FSharpFunc<int, Unit>> f, int tid)
		{
			for (int i = 0; i < vt; i++)
			{
				FSharpFunc<int, int>.InvokeFast<Unit>(f, i, vt * tid + i);
			}
		}
    }
}

namespace Alea.LibParallel
{
    /// <summary>
    /// Warp shuffles combined with an operator, for scans and reductions within lanes of width
    /// threads (a power of two).
    /// </summary>
    public static class Intrinsics
    {
        /// <summary>
        /// Lane l takes op(value of lane l - offset, own value) when that lane exists.
        /// </summary>
        [ReflectedDefinition]
        public static T ShuffleUpOp<T>(T x, int offset, FSharpFunc<T, FSharpFunc<T, T>> op, int width)
        {
            T y = Intrinsic.__shfl_up<T>(x, offset, width);
            int lane = threadIdx.x & (width - 1);
            return lane >= offset ? FSharpFunc<T, T>.InvokeFast<T>(op, y, x) : x;
        }

        /// <summary>
        /// Lane l takes op(own value, value of lane l + offset) when that lane exists.
        /// </summary>
        [ReflectedDefinition]
        public static T ShuffleDownOp<T>(T x, int offset, FSharpFunc<T, FSharpFunc<T, T>> op, int width)
        {
            T y = Intrinsic.__shfl_down<T>(x, offset, width);
            int lane = threadIdx.x & (width - 1);
            return lane + offset < width ? FSharpFunc<T, T>.InvokeFast<T>(op, x, y) : x;
        }
    }
}

namespace GpuKernels
{
    /// <summary>
    /// Slot loops with a bounds check: slot i of thread tid is index nt * i + tid, and runs only
    /// when that index is below count.
    /// </summary>
    internal static class ThreadLoops
    {
        [Serializable]
        internal class BoundedStrideLoop1 : FSharpFunc<int, Unit>
        {
            public int nt;
            public FSharpFunc<int, FSharpFunc<int, Unit>> f;
            public int tid;
            public int count;

            internal BoundedStrideLoop1(int nt, FSharpFunc<int, FSharpFunc<int, Unit>> f, int tid, int count)
            {
                this.nt = nt;
                this.f = f;
                this.tid = tid;
                this.count = count;
            }

            public override Unit Invoke(int i)
            {
                int index = nt * i + tid;
                if (index < count) FSharpFunc<int, int>.InvokeFast<Unit>(f, i, index);
                return null;
            }
        }

        [Serializable]
        internal class BoundedStrideLoop2 : BoundedStrideLoop1
        {
            internal BoundedStrideLoop2(int nt, FSharpFunc<int, FSharpFunc<int, Unit>> f, int tid, int count) : base(nt, f, tid, count)
            {
            }
        }
    }
}
