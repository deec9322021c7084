/*
 * Provides a shared, lazily built delegate that calls a native minimize routine, which is looked
 * up by name in a native library. The property returns the single Lazy instance held by
 * InteropHolder. On first access of its Value, the factory below builds the signature (a Status
 * return and six arguments) and asks InteropUtil.Instance to bind the method.
 */
using System;
using System.Collections.Concurrent;
using Microsoft.FSharp.Core;
using Alea.CSharp;
using Licensing;

namespace Alea.LBFGS
{
    public static class Interop
    {
        public static Lazy<Func<IntPtr, RawCostFunction, IntPtr, IntPtr, IntPtr, float, Status>> MinimizeDelegate
        {
            get
            {
                return InteropHolder.MinimizeBinding;
            }
        }

        [Serializable]
        internal class MinimizeBindingFactory : FSharpFunc<Unit, Func<IntPtr, RawCostFunction, IntPtr, IntPtr, IntPtr, float, Status>>
        {
            internal MinimizeBindingFactory()
            {
            }

            public override Func<IntPtr, RawCostFunction, IntPtr, IntPtr, IntPtr, float, Status> Invoke(Unit _arg1)
            {
                var interop = InteropUtil.Instance;
                var name = StringPool.ReadString(27022);
                var returnType = typeof(Status);
                var argTypes = new[]
                {
                    typeof(IntPtr),
                    typeof(RawCostFunction),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(float)
                };
                // The generic arguments and argTypes list the same six parameter types in the same
                // order, and Status is both the last generic argument and returnType.
                return interop.readLibLBFGSDllMethod<Func<IntPtr, RawCostFunction, IntPtr, IntPtr, IntPtr, float, Status>>
                         (name, returnType, argTypes);
            }
        }
    }
}
