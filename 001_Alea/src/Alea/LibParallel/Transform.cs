/*
 * Grid-stride loops for kernels: IterateCta passes f the thread index together with each tile
 * number its block owns, and Iterate visits every index below count exactly once across the whole
 * grid.
 */
using System;
using Microsoft.FSharp.Core;

namespace Alea.LibParallel
{
    [Serializable]    
    [AbstractClassAttribute]
    [SealedAttribute]
    public static class Transform
    {
        [ReflectedDefinition]
		public static void IterateCta(FSharpFunc<int, FSharpFunc<int, Unit>> f, int numCtas)
		{
			int threadIdx_x = threadIdx.x;
			int blockIdx_x = blockIdx.x;
			int gridDim_x = gridDim.x;
			// Blocks step by the grid size, so a grid with fewer blocks than tiles still covers
			// every tile.
			for (int i = blockIdx_x; i < numCtas; i += gridDim_x)
			{
				FSharpFunc<int, int>.InvokeFast<Unit>(f, threadIdx_x, i);
			}
		}

		/// <summary>
		/// One CTA per tile of nt * vt items; the last tile may be partial.
		/// </summary>
		[ReflectedDefinition]
		public static void IterateCta(int nt, int vt, FSharpFunc<int, FSharpFunc<int, Unit>> f, int count)
		{
			int nv = nt * vt;
			// Ceiling division: count=1000, nt=128, vt=4 gives nv=512 and 2 tiles.
			Transform.IterateCta(f, (count + nv - 1) / nv);
		}

		[ReflectedDefinition]
		public static void Iterate(FSharpFunc<int, Unit> f, int count)
		{
			int num = blockIdx.x * blockDim.x + threadIdx.x;
			int num2 = gridDim.x * blockDim.x;
			int num3;
			for (num3 = num; num3 < count; num3 += num2)
			{
				f.Invoke(num3);
			}
		}
    }
}
