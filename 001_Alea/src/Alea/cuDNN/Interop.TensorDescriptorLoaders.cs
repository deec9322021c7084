/*
 * Binds native routines to typed .NET delegates, one small class per routine, each looked up
 * through InteropUtil.Instance.readCUDNNDllMethod. Every class is an F# function from Unit to a
 * System.Func. Its Invoke ignores the unit argument and passes three things to the lookup: a
 * routine name read from Licensing.StringPool by a fixed index, Status as the return type, and an
 * array of parameter types. That array repeats the Func's input types in the same order and count,
 * so the Func type argument and the Type array must always change together. Several classes share
 * one delegate shape and differ only in the name index, which alone picks the routine.
 */
using System;
using Alea.Interop;
namespace Alea.cuDNN
{
    public static partial class Interop
    {
        internal partial class SetStreamLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<nint, nint, Status>>
        {
            /// <summary>
            /// The Unit argument exists only to satisfy FSharpFunc and is never read. The result is
            /// a delegate taking two native-sized values and returning Status.
            /// </summary>
            public override global::System.Func<nint, nint, Status> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
            {
                // The Type array lists the Func's two nint inputs in order, and Status goes in
                // separately as the return type. The delegate is returned as the lookup gives it;
                // nothing here stores it, so each Invoke repeats the lookup.
                return InteropUtil.Instance.readCUDNNDllMethod<global::System.Func<nint, nint, Status>>(global::Licensing.StringPool.ReadString(27253), typeof(Status), new global::System.Type[] { typeof(nint), typeof(nint) });
            }
        }

        /// <summary>
        /// Marks instances of this function object as serializable. The class holds no fields, so
        /// there is no state to carry.
        /// </summary>
        [global::System.Serializable]
        internal class BinaryHandleStatusLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<nint, nint, Status>>
        {
            /// <summary>
            /// Only code inside this assembly can construct the loader. Because it has no state,
            /// any two instances behave identically.
            /// </summary>
            internal BinaryHandleStatusLoader() {}
            /// <summary>
            /// Returns a delegate of the same (nint, nint) → Status shape as SetStreamLoader.
            /// </summary>
            public override global::System.Func<nint, nint, Status> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
            {
                // Same signature as SetStreamLoader but a different pooled name, so the two
                // loaders bind different native routines despite matching types.
                return InteropUtil.Instance.readCUDNNDllMethod<global::System.Func<nint, nint, Status>>(global::Licensing.StringPool.ReadString(27282), typeof(Status), new global::System.Type[] { typeof(nint), typeof(nint) });
            }
        }

        /// <summary>
        /// Binds a routine shaped (nint) → Status. In this file, four other classes share that
        /// shape: DestroyTensorDescriptorLoader, CreateOpTensorDescriptorLoader,
        /// DestroyOpTensorDescriptorLoader and CreateFilterDescriptorLoader.
        /// </summary>
        [global::System.Serializable]
        internal class CreateTensorDescriptorLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<nint, Status>>
        {
            /// <summary>
            /// Stateless constructor, visible only inside the assembly.
            /// </summary>
            internal CreateTensorDescriptorLoader() {}
            public override global::System.Func<nint, Status> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
            {
                // A one-element Type array matches the single nint input of Func<nint, Status>.
                // The Status value the native routine yields is not checked here, so callers must
                // inspect it.
                return InteropUtil.Instance.readCUDNNDllMethod<global::System.Func<nint, Status>>(global::Licensing.StringPool.ReadString(27311), typeof(Status), new global::System.Type[] { typeof(nint) });
            }
        }

        /// <summary>
        /// Binds a routine taking one native-sized value, a TensorFormat, a DataType and four ints.
        /// When the delegate is marshalled, each enum travels as its underlying integral type.
        /// </summary>
        [global::System.Serializable]
        internal class SetTensor4dDescriptorLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<nint, TensorFormat, DataType, int, int, int, int, Status>>
        {
            /// <summary>
            /// Stateless constructor, visible only inside the assembly.
            /// </summary>
            internal SetTensor4dDescriptorLoader() {}
            /// <summary>
            /// After the two enums come four int parameters, and the Type array lists typeof(int)
            /// four times to match.
            /// </summary>
            public override global::System.Func<nint, TensorFormat, DataType, int, int, int, int, Status> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
            {
                // TensorFormat comes before DataType here, while SetFilter4dDescriptorLoader
                // takes DataType first; the two loaders bind different native names, so swapping
                // either order breaks the call it binds to.
                return InteropUtil.Instance.readCUDNNDllMethod<global::System.Func<nint, TensorFormat, DataType, int, int, int, int, Status>>(global::Licensing.StringPool.ReadString(27366), typeof(Status), new global::System.Type[] { typeof(nint), typeof(TensorFormat), typeof(DataType), typeof(int), typeof(int), typeof(int), typeof(int) });
            }
        }

        /// <summary>
        /// Binds a routine taking one native-sized value, a DataType and eight ints. It has no
        /// TensorFormat and twice the int count of SetTensor4dDescriptorLoader, so the two cannot
        /// share a delegate type.
        /// </summary>
        [global::System.Serializable]
        internal class SetTensor4dDescriptorExLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<nint, DataType, int, int, int, int, int, int, int, int, Status>>
        {
            /// <summary>
            /// Stateless constructor, visible only inside the assembly.
            /// </summary>
            internal SetTensor4dDescriptorExLoader() {}
            /// <summary>
            /// The delegate has ten inputs: nint, DataType, then eight ints, in that order.
            /// </summary>
            public override global::System.Func<nint, DataType, int, int, int, int, int, int, int, int, Status> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
            {
                // Ten inputs plus a result stays within the sixteen-input limit of System.Func, so
                // no custom delegate type is needed. The Type array must keep the DataType in
                // second place, ahead of the eight ints.
                return InteropUtil.Instance.readCUDNNDllMethod<global::System.Func<nint, DataType, int, int, int, int, int, int, int, int, Status>>(global::Licensing.StringPool.ReadString(27419), typeof(Status), new global::System.Type[] { typeof(nint), typeof(DataType), typeof(int), typeof(int), typeof(int), typeof(int), typeof(int), typeof(int), typeof(int), typeof(int) });
            }
        }

        /// <summary>
        /// Binds a routine that takes ten native-sized values and returns Status.
        /// </summary>
        [global::System.Serializable]
        internal class TenHandleStatusBinder : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Status>>
        {
            /// <summary>
            /// Stateless constructor, visible only inside the assembly.
            /// </summary>
            internal TenHandleStatusBinder() {}
            public override global::System.Func<nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Status> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
            {
                // Every input is nint, so the delegate type cannot catch a swapped argument.
                // Callers must keep the exact order the native routine expects.
                return InteropUtil.Instance.readCUDNNDllMethod<global::System.Func<nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Status>>(global::Licensing.StringPool.ReadString(27476), typeof(Status), new global::System.Type[] { typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint) });
            }
        }
        /// <summary>
        /// Binds a routine taking a native-sized value, a DataType, an int, and then two more
        /// native-sized values.
        /// </summary>
        [global::System.Serializable]
        internal class SetTensorNdDescriptorLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<nint, DataType, int, nint, nint, Status>>
        {
            /// <summary>
            /// Stateless constructor, visible only inside the assembly.
            /// </summary>
            internal SetTensorNdDescriptorLoader() {}
            public override global::System.Func<nint, DataType, int, nint, nint, Status> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
            {
                // The Type array order is nint, DataType, int, nint, nint, mirroring the Func
                // arguments one for one.
                return InteropUtil.Instance.readCUDNNDllMethod<global::System.Func<nint, DataType, int, nint, nint, Status>>(global::Licensing.StringPool.ReadString(27529), typeof(Status), new global::System.Type[] { typeof(nint), typeof(DataType), typeof(int), typeof(nint), typeof(nint) });
            }
        }

        /// <summary>
        /// Binds a routine whose second argument is an int, with one native-sized value before it
        /// and four after it.
        /// </summary>
        [global::System.Serializable]
        internal class HandleIntPairBinder : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<nint, int, nint, nint, nint, nint, Status>>
        {
            /// <summary>
            /// Stateless constructor, visible only inside the assembly.
            /// </summary>
            internal HandleIntPairBinder() {}
            public override global::System.Func<nint, int, nint, nint, nint, nint, Status> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
            {
                // The lone typeof(int) must stay second in the Type array. Moving it would bind a
                // delegate whose layout no longer matches the Func type requested.
                return InteropUtil.Instance.readCUDNNDllMethod<global::System.Func<nint, int, nint, nint, nint, nint, Status>>(global::Licensing.StringPool.ReadString(27582), typeof(Status), new global::System.Type[] { typeof(nint), typeof(int), typeof(nint), typeof(nint), typeof(nint), typeof(nint) });
            }
        }
        /// <summary>
        /// Binds another (nint) → Status routine, selected only by its own name index.
        /// </summary>
        [global::System.Serializable]
        internal class DestroyTensorDescriptorLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<nint, Status>>
        {
            /// <summary>
            /// Stateless constructor, visible only inside the assembly.
            /// </summary>
            internal DestroyTensorDescriptorLoader() {}
            public override global::System.Func<nint, Status> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
            {
                // Same call shape as CreateTensorDescriptorLoader; only the StringPool index
                // differs between the two.
                return InteropUtil.Instance.readCUDNNDllMethod<global::System.Func<nint, Status>>(global::Licensing.StringPool.ReadString(27635), typeof(Status), new global::System.Type[] { typeof(nint) });
            }
        }

        /// <summary>
        /// Binds a routine that takes seven native-sized values and returns Status.
        /// </summary>
        [global::System.Serializable]
        internal class TransformTensorLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<nint, nint, nint, nint, nint, nint, nint, Status>>
        {
            /// <summary>
            /// Stateless constructor, visible only inside the assembly.
            /// </summary>
            internal TransformTensorLoader() {}
            /// <summary>
            /// The returned delegate has seven nint inputs, and the Type array below lists
            /// typeof(nint) seven times to match.
            /// </summary>
            public override global::System.Func<nint, nint, nint, nint, nint, nint, nint, Status> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
            {
                // Shares its signature with AddTensorLoader and SevenHandleLoaderFirst;
                // only the pooled name tells them apart, so check the name index when copying one
                // loader into another.
                return InteropUtil.Instance.readCUDNNDllMethod<global::System.Func<nint, nint, nint, nint, nint, nint, nint, Status>>(global::Licensing.StringPool.ReadString(27692), typeof(Status), new global::System.Type[] { typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint) });
            }
        }

        /// <summary>
        /// Binds a second seven-nint routine, distinct from TransformTensorLoader only through the
        /// name index.
        /// </summary>
        [global::System.Serializable]
        internal class AddTensorLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<nint, nint, nint, nint, nint, nint, nint, Status>>
        {
            /// <summary>
            /// Stateless constructor, visible only inside the assembly.
            /// </summary>
            internal AddTensorLoader() {}
            public override global::System.Func<nint, nint, nint, nint, nint, nint, nint, Status> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
            {
                // Same seven-handle shape as TransformTensorLoader, bound under a different
                // pooled name.
                return InteropUtil.Instance.readCUDNNDllMethod<global::System.Func<nint, nint, nint, nint, nint, nint, nint, Status>>(global::Licensing.StringPool.ReadString(27733), typeof(Status), new global::System.Type[] { typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint) });
            }
        }
        /// <summary>
        /// Binds another routine of the single-nint shape, under its own name index.
        /// </summary>
        [global::System.Serializable]
        internal class CreateOpTensorDescriptorLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<nint, Status>>
        {
            /// <summary>
            /// Stateless constructor, visible only inside the assembly.
            /// </summary>
            internal CreateOpTensorDescriptorLoader() {}
            public override global::System.Func<nint, Status> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
            {
                // Apart from the StringPool index, the call is the same as in the other
                // single-nint loaders.
                return InteropUtil.Instance.readCUDNNDllMethod<global::System.Func<nint, Status>>(global::Licensing.StringPool.ReadString(27762), typeof(Status), new global::System.Type[] { typeof(nint) });
            }
        }
        /// <summary>
        /// Binds a routine taking a native-sized value followed by three enums: OpTensorOp,
        /// DataType and NanPropagation.
        /// </summary>
        [global::System.Serializable]
        internal class SetOpTensorDescriptorLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<nint, OpTensorOp, DataType, NanPropagation, Status>>
        {
            /// <summary>
            /// Stateless constructor, visible only inside the assembly.
            /// </summary>
            internal SetOpTensorDescriptorLoader() {}
            public override global::System.Func<nint, OpTensorOp, DataType, NanPropagation, Status> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
            {
                // The three enum types in the Type array must follow the Func order exactly:
                // OpTensorOp, then DataType, then NanPropagation.
                return InteropUtil.Instance.readCUDNNDllMethod<global::System.Func<nint, OpTensorOp, DataType, NanPropagation, Status>>(global::Licensing.StringPool.ReadString(27821), typeof(Status), new global::System.Type[] { typeof(nint), typeof(OpTensorOp), typeof(DataType), typeof(NanPropagation) });
            }
        }
        /// <summary>
        /// Binds a routine that takes four native-sized values and returns Status.
        /// </summary>
        [global::System.Serializable]
        internal class QuadHandleStatusBinder : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<nint, nint, nint, nint, Status>>
        {
            /// <summary>
            /// Stateless constructor, visible only inside the assembly.
            /// </summary>
            internal QuadHandleStatusBinder() {}
            public override global::System.Func<nint, nint, nint, nint, Status> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
            {
                // The Type array has four typeof(nint) entries, one for each Func input.
                return InteropUtil.Instance.readCUDNNDllMethod<global::System.Func<nint, nint, nint, nint, Status>>(global::Licensing.StringPool.ReadString(27874), typeof(Status), new global::System.Type[] { typeof(nint), typeof(nint), typeof(nint), typeof(nint) });
            }
        }
        /// <summary>
        /// Binds the last of the single-nint routines before the filter loader, under its own name
        /// index.
        /// </summary>
        [global::System.Serializable]
        internal class DestroyOpTensorDescriptorLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<nint, Status>>
        {
            /// <summary>
            /// Stateless constructor, visible only inside the assembly.
            /// </summary>
            internal DestroyOpTensorDescriptorLoader() {}
            public override global::System.Func<nint, Status> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
            {
                return InteropUtil.Instance.readCUDNNDllMethod<global::System.Func<nint, Status>>(global::Licensing.StringPool.ReadString(27927), typeof(Status), new global::System.Type[] { typeof(nint) });
            }
        }

        /// <summary>
        /// Binds a routine with eleven native-sized inputs, the widest delegate in this file.
        /// </summary>
        [global::System.Serializable]
        internal class OpTensorLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Status>>
        {
            /// <summary>
            /// Stateless constructor, visible only inside the assembly.
            /// </summary>
            internal OpTensorLoader() {}
            public override global::System.Func<nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Status> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
            {
                // The Type array has eleven typeof(nint) entries. Adding or dropping one without
                // changing the Func type would request a delegate whose parameters don't match.
                return InteropUtil.Instance.readCUDNNDllMethod<global::System.Func<nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Status>>(global::Licensing.StringPool.ReadString(27988), typeof(Status), new global::System.Type[] { typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint) });
            }
        }
        /// <summary>
        /// Binds a four-nint routine under its own name index.
        /// </summary>
        [global::System.Serializable]
        internal class SetTensorLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<nint, nint, nint, nint, Status>>
        {
            /// <summary>
            /// Stateless constructor, visible only inside the assembly.
            /// </summary>
            internal SetTensorLoader() {}
            public override global::System.Func<nint, nint, nint, nint, Status> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
            {
                // Same four-handle shape as QuadHandleStatusBinder and ScaleTensorLoader; the
                // pooled name alone selects the routine.
                return InteropUtil.Instance.readCUDNNDllMethod<global::System.Func<nint, nint, nint, nint, Status>>(global::Licensing.StringPool.ReadString(28015), typeof(Status), new global::System.Type[] { typeof(nint), typeof(nint), typeof(nint), typeof(nint) });
            }
        }
        /// <summary>
        /// Binds one more four-nint routine, told apart from SetTensorLoader and
        /// QuadHandleStatusBinder only by its name index.
        /// </summary>
        [global::System.Serializable]
        internal class ScaleTensorLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<nint, nint, nint, nint, Status>>
        {
            /// <summary>
            /// Stateless constructor, visible only inside the assembly.
            /// </summary>
            internal ScaleTensorLoader() {}
            public override global::System.Func<nint, nint, nint, nint, Status> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
            {
                // Apart from the StringPool index, the call is the same as SetTensorLoader's.
                return InteropUtil.Instance.readCUDNNDllMethod<global::System.Func<nint, nint, nint, nint, Status>>(global::Licensing.StringPool.ReadString(28044), typeof(Status), new global::System.Type[] { typeof(nint), typeof(nint), typeof(nint), typeof(nint) });
            }
        }
        /// <summary>
        /// Binds a single-nint routine under its own name index.
        /// </summary>
        [global::System.Serializable]
        internal class CreateFilterDescriptorLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<nint, Status>>
        {
            /// <summary>
            /// Stateless constructor, visible only inside the assembly.
            /// </summary>
            internal CreateFilterDescriptorLoader() {}
            public override global::System.Func<nint, Status> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
            {
                return InteropUtil.Instance.readCUDNNDllMethod<global::System.Func<nint, Status>>(global::Licensing.StringPool.ReadString(28077), typeof(Status), new global::System.Type[] { typeof(nint) });
            }
        }
        /// <summary>
        /// Binds a routine taking a native-sized value, a DataType, a TensorFormat and four ints.
        /// </summary>
        [global::System.Serializable]
        internal class SetFilter4dDescriptorLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<nint, DataType, TensorFormat, int, int, int, int, Status>>
        {
            /// <summary>
            /// Stateless constructor, visible only inside the assembly.
            /// </summary>
            internal SetFilter4dDescriptorLoader() {}
            public override global::System.Func<nint, DataType, TensorFormat, int, int, int, int, Status> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
            {
                // DataType comes before TensorFormat here, the reverse of
                // SetTensor4dDescriptorLoader; keep each order matched to its own native name, not
                // to the other loader.
                return InteropUtil.Instance.readCUDNNDllMethod<global::System.Func<nint, DataType, TensorFormat, int, int, int, int, Status>>(global::Licensing.StringPool.ReadString(28132), typeof(Status), new global::System.Type[] { typeof(nint), typeof(DataType), typeof(TensorFormat), typeof(int), typeof(int), typeof(int), typeof(int) });
            }
        }
        [global::System.Serializable]
        internal partial class SevenHandleLoaderFirst : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>
        {
            /// <summary>
            /// Its delegate type is written with IntPtr, which is the same runtime type as nint.
            /// That makes its shape identical to TransformTensorLoader's and AddTensorLoader's
            /// seven-handle Func.
            /// </summary>
            internal SevenHandleLoaderFirst() {}
        }
    }
}
