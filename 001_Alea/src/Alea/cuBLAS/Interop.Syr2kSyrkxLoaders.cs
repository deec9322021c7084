/*
 * Builds F# function objects that each, when applied to unit, ask InteropUtil.Instance to bind one
 * native cuBLAS entry point and hand it back as a typed .NET delegate. Every loader here works the
 * same way. Invoke reads an entry name from StringPool at a fixed offset, passes Status as the
 * native return type along with thirteen parameter types, and returns whatever readCUBLASDllMethod
 * produces. The loaders declare no fields and share no state. Because they all share one delegate
 * signature, the pool offset is the only thing that tells one loader from another.
 */
using System;
using Licensing;
using Microsoft.FSharp.Core;

namespace Alea.cuBLAS
{
    public static partial class Interop
    {
        internal partial class Dsyr2kLoader : FSharpFunc<Unit, Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            /// <summary>
            /// The unit argument is never read. Binding happens when this function value is
            /// applied, not when the loader is constructed.
            /// </summary>
            public override Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit unit)
            {
                // The generic argument and the Type array describe the same signature twice. The
                // thirteen array entries match, in order, the thirteen input type arguments of the
                // Func, and typeof(Status) matches its last type argument. Reordering one without
                // the other would leave the requested delegate type and the described native
                // parameters out of step.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>(
                    StringPool.ReadString(39385),
                    typeof(Status),
                    new[] { typeof(IntPtr), typeof(FillMode), typeof(Operation), typeof(int), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int) });
            }
        }

        /// <summary>
        /// Serializable lets the function object take part in .NET serialization. The class
        /// declares no fields of its own, so no per-instance data has to be carried.
        /// </summary>
        [Serializable]
        internal class Csyr2kLoader : FSharpFunc<Unit, Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            /// <summary>
            /// The internal constructor keeps creation inside the assembly. With no state, any two
            /// instances behave identically.
            /// </summary>
            internal Csyr2kLoader()
            {
            }

            /// <summary>
            /// Invoke stores nothing, so each call repeats the lookup through InteropUtil.Instance.
            /// A caller that wants one binding has to keep the returned delegate.
            /// </summary>
            public override Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit unit)
            {
                // The signature is identical to Dsyr2kLoader's and only the pool offset differs. A
                // call site typed for one of these loaders can therefore take the other without
                // changing how the delegate is invoked.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>(
                    StringPool.ReadString(39416),
                    typeof(Status),
                    new[] { typeof(IntPtr), typeof(FillMode), typeof(Operation), typeof(int), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int) });
            }
        }

        [Serializable]
        internal class Zsyr2kLoader : FSharpFunc<Unit, Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            /// <summary>
            /// The constructor is empty, so the base FSharpFunc constructor is the only setup done.
            /// </summary>
            internal Zsyr2kLoader()
            {
            }

            /// <summary>
            /// Invoke neither inspects the returned delegate nor catches exceptions. Whatever
            /// readCUBLASDllMethod does for a name it cannot resolve reaches the caller unchanged.
            /// </summary>
            public override Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit unit)
            {
                // The string pool offsets climb by 31 between the earlier loaders and by 25 from
                // DsyrkxLoader onward, so an edit to the pool that shifts offsets must
                // be matched here.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>(
                    StringPool.ReadString(39447),
                    typeof(Status),
                    new[] { typeof(IntPtr), typeof(FillMode), typeof(Operation), typeof(int), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int) });
            }
        }

        [Serializable]
        internal class Cher2kLoader : FSharpFunc<Unit, Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            internal Cher2kLoader()
            {
            }

            /// <summary>
            /// This loader requests exactly the same thirteen-parameter delegate as the syr2k
            /// loaders above. The element type never appears in the signature because every
            /// pointer-like argument is an IntPtr, so the entry name alone selects the native
            /// routine.
            /// </summary>
            public override Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit unit)
            {
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>(
                    StringPool.ReadString(39478),
                    typeof(Status),
                    new[] { typeof(IntPtr), typeof(FillMode), typeof(Operation), typeof(int), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int) });
            }
        }

        [Serializable]
        internal class Zher2kLoader : FSharpFunc<Unit, Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            internal Zher2kLoader()
            {
            }

            public override Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit unit)
            {
                // Changing a delegate type argument here also means changing the matching typeof
                // in the array below, and changing the FSharpFunc base type on the class
                // declaration, since Invoke's return type must equal that base type's second type
                // argument.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>(
                    StringPool.ReadString(39509),
                    typeof(Status),
                    new[] { typeof(IntPtr), typeof(FillMode), typeof(Operation), typeof(int), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int) });
            }
        }

        [Serializable]
        internal class SsyrkxLoader : FSharpFunc<Unit, Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            internal SsyrkxLoader()
            {
            }

            /// <summary>
            /// As with the earlier loaders, the Invoke signature must stay an exact override of
            /// FSharpFunc&lt;Unit, TResult&gt;.Invoke, otherwise F# application of the value would
            /// not reach this code.
            /// </summary>
            public override Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit unit)
            {
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>(
                    StringPool.ReadString(39540),
                    typeof(Status),
                    new[] { typeof(IntPtr), typeof(FillMode), typeof(Operation), typeof(int), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int) });
            }
        }

        [Serializable]
        internal class DsyrkxLoader : FSharpFunc<Unit, Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            internal DsyrkxLoader()
            {
            }

            public override Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit unit)
            {
                // The requested native return type, Status, is the same for every loader, so any
                // call through the returned delegate yields a Status value for the caller to
                // examine.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>(
                    StringPool.ReadString(39565),
                    typeof(Status),
                    new[] { typeof(IntPtr), typeof(FillMode), typeof(Operation), typeof(int), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int) });
            }
        }

        [Serializable]
        internal class CsyrkxLoader : FSharpFunc<Unit, Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            internal CsyrkxLoader()
            {
            }

            public override Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit unit)
            {
                // Only the StringPool offset distinguishes this loader from CsyrkxLoader's
                // neighbours. Pointing two loaders at the same offset would make both bind the
                // same entry.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>(
                    StringPool.ReadString(39590),
                    typeof(Status),
                    new[] { typeof(IntPtr), typeof(FillMode), typeof(Operation), typeof(int), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int) });
            }
        }

        [Serializable]
        internal class ZsyrkxLoader : FSharpFunc<Unit, Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            internal ZsyrkxLoader()
            {
            }

            public override Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit unit)
            {
                // The parameter Type array is built anew on every call, so readCUBLASDllMethod
                // gets a fresh array each time rather than one shared across loaders.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>(
                    StringPool.ReadString(39615),
                    typeof(Status),
                    new[] { typeof(IntPtr), typeof(FillMode), typeof(Operation), typeof(int), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int) });
            }
        }

        [Serializable]
        internal class CherkxLoader : FSharpFunc<Unit, Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            internal CherkxLoader()
            {
            }

            /// <summary>
            /// Applying this loader from F# as loader () passes the unit value, which is null at
            /// runtime in .NET, and the method never reads it. The returned delegate is then called
            /// with thirteen arguments and yields a Status.
            /// </summary>
            public override Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit unit)
            {
                // The leading four parameter types, IntPtr, FillMode, Operation and int, match
                // those of every other loader here. A delegate from any of these loaders can
                // therefore be stored in one variable of this Func type.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>(
                    StringPool.ReadString(39640),
                    typeof(Status),
                    new[] { typeof(IntPtr), typeof(FillMode), typeof(Operation), typeof(int), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int) });
            }
        }

        [Serializable]
        internal partial class ZherkxLoader : FSharpFunc<Unit, Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status>>
        {
            /// <summary>
            /// This part of ZherkxLoader declares only the constructor; its Invoke override
            /// lives in another part of the partial class, which must supply the entry name and a
            /// delegate type matching the base FSharpFunc type argument.
            /// </summary>
            internal ZherkxLoader()
            {
            }
        }
    }
}
