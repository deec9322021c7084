/*
 * Runs a sort over vt register items, with closures built from vt, comp, flags and the arrays.
 * Meta.Iterate calls the closure for each iteration index up to vt. Both overloads return the key
 * pointer they were given, so any reordering is seen through that same pointer.
 */
using GpuKernels;
using Microsoft.FSharp.Core;

namespace Alea.LibParallel
{
    public static class SortNetwork
    {
        [ReflectedDefinition]
        public static deviceptr<T> OddEvenSort<T>(int vt, deviceptr<T> x, FSharpFunc<T, FSharpFunc<T, bool>> comp, int flags)
        {
            // Meta.Iterate invokes this step with each index in turn, and the step updates x in
            // place.
            FSharpFunc<int, Unit> step = new ClosureStubs.CompareStep<T>(vt, comp, flags, x);
            Meta.Iterate(IntConstants.ScanIntConstants(22914), vt, step);
            return x;
        }

        [ReflectedDefinition]
        public static deviceptr<T> OddEvenSort<T, U>(int vt, deviceptr<T> keys, deviceptr<U> values, FSharpFunc<T, FSharpFunc<T, bool>> comp, int flags)
        {
            // The pair step takes values together with keys, so the values pointer is updated in
            // the same steps.
            FSharpFunc<int, Unit> step = new ClosureStubs.CompareStepPair<T, U>(vt, comp, flags, keys, values);
            Meta.Iterate(IntConstants.ScanIntConstants(22922), vt, step);
            // Only keys is returned, so callers read values through the pointer they passed in.
            return keys;
        }
    }
}
