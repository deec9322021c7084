using System;
using System.Runtime.CompilerServices;

namespace Alea.CUDA.Utilities
{
    [Microsoft.FSharp.Core.AutoOpen]
    public static class Common
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        // return log2 of int, if 0 throw exception
        public static Int32 log2(Int32 arg)
        {
            if (arg == 0) throw new Exception("arg == 0");

            int i = arg;
            int result = 0;
            // Floor of log2 by counting right shifts, e.g. 40 gives 5 (40,20,10,5,2,1). Negative
            // input skips the loop and returns 0.
            while (i > 1)
            {
                ++result;
                i >>= 1;
            }
            return result;
        }

        /// <summary>
        /// Return number of elements to pad to match a certain alignment requirement.
        /// 
        /// Padding = (size + alignent - 1) / alignment * alignment - size
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int padding(int alignment, int size)
        {
            // Zero alignment means no padding. Example: alignment 8, size 13 gives 16 - 13 = 3; an
            // exact multiple gives 0.
            return alignment == 0 ? 0 : ((size + alignment - 1) / alignment * alignment - size);
        }
    }
}
