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
				Meta.Iterate(0, count, f2);
			}
			// Slots vt0 up to vt - 1 always use the bounded loop, since they can run past count.
			FSharpFunc<int, Unit> f3 = new ThreadLoops.BoundedStrideLoop2(nt, f, tid, count);
			Meta.Iterate(vt0, vt, f3);
		}
    }
}
