/*
 * Two F# function objects each resolve a cuDNN activation-backward export by name and return it as
 * a typed delegate returning Status. Invoking either with unit calls
 * InteropUtil.Instance.readCUDNNDllMethod with the export name, the Status return type and twelve
 * parameter types. That lookup runs on every Invoke call, since neither class keeps state.
 */
namespace Alea.cuDNN
{
    using System;
    using Microsoft.FSharp.Core;

    public static partial class Interop
    {
        internal partial class ActivationFunctionLoader : FSharpFunc<Unit, Func<IntPtr, ActivationMode, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>
        {
            /// <summary>
            /// The delegate's twelve type arguments and the Type array passed below describe the
            /// same native signature, so both must list the same types in the same order. Here the
            /// second slot is ActivationMode.
            /// </summary>
            public override Func<IntPtr, ActivationMode, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status> Invoke(Unit _arg1)
            {
                return InteropUtil.Instance.readCUDNNDllMethod<Func<IntPtr, ActivationMode, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>("cudnnActivationBackward_v3", typeof(Status), new Type[] { typeof(IntPtr), typeof(ActivationMode), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr) });
            }
        }

        [Serializable]
        internal class PointerFunctionLoader : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>
        {
            internal PointerFunctionLoader()
            {
            }

            /// <summary>
            /// This signature differs from the v3 loader only in the second slot, which is IntPtr
            /// here rather than ActivationMode, so all twelve arguments are pointers.
            /// </summary>
            public override Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status> Invoke(Unit _arg1)
            {
                return InteropUtil.Instance.readCUDNNDllMethod<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>("cudnnActivationBackward_v4", typeof(Status), new Type[] { typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr) });
            }
        }
    }
}
