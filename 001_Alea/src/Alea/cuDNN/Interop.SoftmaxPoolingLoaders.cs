/*
 * Defines function objects that each turn one native cuDNN entry point into a typed .NET delegate.
 * Every class derives from FSharpFunc<Unit, Func<...>>, so F# code can apply it to unit. Each
 * Invoke here ignores that argument and passes three things to
 * InteropUtil.Instance.readCUDNNDllMethod: an entry-point name read from StringPool by integer
 * key, typeof(Status) as the return type, and an array of parameter types. That array repeats the
 * Func's parameter types in order, so a change to either one must be mirrored in the other. The
 * classes hold no fields of their own.
 */
using System;
using Licensing;
using Microsoft.FSharp.Core;

namespace Alea.cuDNN
{
    /// <summary>
    /// Interop between managed and unmanaged code.
    /// </summary>
    public static partial class Interop
    {
        internal partial class ConvolutionBackwardDataLoader : FSharpFunc<Unit, Func<nint, nint, nint, nint, nint, nint, nint, ConvolutionBwdDataAlgo, nint, nint, nint, nint, nint, Status>>
        {
            /// <summary>
            /// Builds the thirteen-argument delegate: seven nint values, then a
            /// ConvolutionBwdDataAlgo, then five more nint values, returning Status.
            /// </summary>
            public override Func<nint, nint, nint, nint, nint, nint, nint, ConvolutionBwdDataAlgo, nint, nint, nint, nint, nint, Status> Invoke(Unit _arg1)
            {
                // The Type array mirrors the Func type arguments one for one, with
                // ConvolutionBwdDataAlgo in eighth place. Status is passed separately as the
                // return type rather than inside the array.
                return InteropUtil.Instance.readCUDNNDllMethod<Func<nint, nint, nint, nint, nint, nint, nint, ConvolutionBwdDataAlgo, nint, nint, nint, nint, nint, Status>>(StringPool.ReadString(30234), typeof(Status), new Type[] { typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(ConvolutionBwdDataAlgo), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint) });
            }
        }
        
        /// <summary>
        /// Marked Serializable so the function value can be serialized along with whatever holds
        /// it. There are no fields, so only the type identity is serialized.
        /// </summary>
        [Serializable]
        internal class SixHandleLoader : FSharpFunc<Unit, Func<nint, nint, nint, nint, nint, nint, Status>>
        {
            /// <summary>
            /// Internal, so only code in this assembly can create a loader.
            /// </summary>
            internal SixHandleLoader()
            {
            }

            /// <summary>
            /// Nothing in this class caches the delegate, so each Invoke repeats the lookup and
            /// allocates a new Type array. Callers that need the delegate often must keep it
            /// themselves.
            /// </summary>
            public override Func<nint, nint, nint, nint, nint, nint, Status> Invoke(Unit _arg1)
            {
                // Has the same delegate shape as SixHandleTransformLoader but reads a different
                // StringPool key, so the two bind different native functions. The key, not the
                // type, picks the entry point.
                return InteropUtil.Instance.readCUDNNDllMethod<Func<nint, nint, nint, nint, nint, nint, Status>>(StringPool.ReadString(30291), typeof(Status), new Type[] { typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint) });
            }
        }
        
        /// <summary>
        /// Loader whose delegate takes a handle, a SoftmaxAlgorithm and a SoftmaxMode, then six
        /// nint values.
        /// </summary>
        [Serializable]
        internal class SoftmaxForwardLoader : FSharpFunc<Unit, Func<nint, SoftmaxAlgorithm, SoftmaxMode, nint, nint, nint, nint, nint, nint, Status>>
        {
            internal SoftmaxForwardLoader()
            {
            }

            public override Func<nint, SoftmaxAlgorithm, SoftmaxMode, nint, nint, nint, nint, nint, nint, Status> Invoke(Unit _arg1)
            {
                // The two enum types appear in the array at the same positions as in the Func.
                // This lets the native signature be described with those enum types rather than
                // plain integers.
                return InteropUtil.Instance.readCUDNNDllMethod<Func<nint, SoftmaxAlgorithm, SoftmaxMode, nint, nint, nint, nint, nint, nint, Status>>(StringPool.ReadString(30314), typeof(Status), new Type[] { typeof(nint), typeof(SoftmaxAlgorithm), typeof(SoftmaxMode), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint) });
            }
        }
        
        /// <summary>
        /// Same leading handle and two enums as SoftmaxForwardLoader, but followed by eight nint
        /// values instead of six.
        /// </summary>
        [Serializable]
        internal class SoftmaxBackwardLoader : FSharpFunc<Unit, Func<nint, SoftmaxAlgorithm, SoftmaxMode, nint, nint, nint, nint, nint, nint, nint, nint, Status>>
        {
            internal SoftmaxBackwardLoader()
            {
            }

            public override Func<nint, SoftmaxAlgorithm, SoftmaxMode, nint, nint, nint, nint, nint, nint, nint, nint, Status> Invoke(Unit _arg1)
            {
                // Eleven parameter types are listed here, matching the eleven Func arguments
                // before Status.
                return InteropUtil.Instance.readCUDNNDllMethod<Func<nint, SoftmaxAlgorithm, SoftmaxMode, nint, nint, nint, nint, nint, nint, nint, nint, Status>>(StringPool.ReadString(30353), typeof(Status), new Type[] { typeof(nint), typeof(SoftmaxAlgorithm), typeof(SoftmaxMode), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint) });
            }
        }
        
        /// <summary>
        /// Resolves a function of a single nint returning Status.
        /// </summary>
        [Serializable]
        internal class CreatePoolingDescriptorLoader : FSharpFunc<Unit, Func<nint, Status>>
        {
            internal CreatePoolingDescriptorLoader()
            {
            }

            public override Func<nint, Status> Invoke(Unit _arg1)
            {
                // Shares its delegate type with DestroyPoolingDescriptorLoader and
                // CreateActivationDescriptorLoader. Only the StringPool key differs among the
                // three.
                return InteropUtil.Instance.readCUDNNDllMethod<Func<nint, Status>>(StringPool.ReadString(30394), typeof(Status), new Type[] { typeof(nint) });
            }
        }
        
        /// <summary>
        /// Loader whose delegate takes a handle and two enums, followed by six int values.
        /// </summary>
        [Serializable]
        internal class SetPooling2dDescriptorLoader : FSharpFunc<Unit, Func<nint, PoolingMode, NanPropagation, int, int, int, int, int, int, Status>>
        {
            internal SetPooling2dDescriptorLoader()
            {
            }

            public override Func<nint, PoolingMode, NanPropagation, int, int, int, int, int, int, Status> Invoke(Unit _arg1)
            {
                // The six trailing parameters are int, passed by value, unlike the nint values
                // used elsewhere. The array lists typeof(int) to match, and giving nint here would
                // describe a different native signature.
                return InteropUtil.Instance.readCUDNNDllMethod<Func<nint, PoolingMode, NanPropagation, int, int, int, int, int, int, Status>>(StringPool.ReadString(30451), typeof(Status), new Type[] { typeof(nint), typeof(PoolingMode), typeof(NanPropagation), typeof(int), typeof(int), typeof(int), typeof(int), typeof(int), typeof(int) });
            }
        }
        
        /// <summary>
        /// Resolves a function of nine nint values returning Status.
        /// </summary>
        [Serializable]
        internal class NineHandleLoader2 : FSharpFunc<Unit, Func<nint, nint, nint, nint, nint, nint, nint, nint, nint, Status>>
        {
            internal NineHandleLoader2()
            {
            }

            public override Func<nint, nint, nint, nint, nint, nint, nint, nint, nint, Status> Invoke(Unit _arg1)
            {
                // Nine typeof(nint) entries, one for each Func argument before Status.
                return InteropUtil.Instance.readCUDNNDllMethod<Func<nint, nint, nint, nint, nint, nint, nint, nint, nint, Status>>(StringPool.ReadString(30506), typeof(Status), new Type[] { typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint) });
            }
        }
        
        /// <summary>
        /// Loader whose delegate takes a handle and two enums, then one int followed by three nint
        /// values.
        /// </summary>
        [Serializable]
        internal class SetPoolingNdDescriptorLoader : FSharpFunc<Unit, Func<nint, PoolingMode, NanPropagation, int, nint, nint, nint, Status>>
        {
            internal SetPoolingNdDescriptorLoader()
            {
            }

            public override Func<nint, PoolingMode, NanPropagation, int, nint, nint, nint, Status> Invoke(Unit _arg1)
            {
                // The order of the array matters: the int comes fourth, between the NanPropagation
                // and the three trailing nint entries, exactly as in the Func.
                return InteropUtil.Instance.readCUDNNDllMethod<Func<nint, PoolingMode, NanPropagation, int, nint, nint, nint, Status>>(StringPool.ReadString(30561), typeof(Status), new Type[] { typeof(nint), typeof(PoolingMode), typeof(NanPropagation), typeof(int), typeof(nint), typeof(nint), typeof(nint) });
            }
        }
        
        /// <summary>
        /// Loader whose delegate mixes types: an nint, an int, then six nint values.
        /// </summary>
        [Serializable]
        internal class MixedIntHandleLoader : FSharpFunc<Unit, Func<nint, int, nint, nint, nint, nint, nint, nint, Status>>
        {
            internal MixedIntHandleLoader()
            {
            }

            public override Func<nint, int, nint, nint, nint, nint, nint, nint, Status> Invoke(Unit _arg1)
            {
                // The int sits second in both the Func and the array, and every other position is
                // nint.
                return InteropUtil.Instance.readCUDNNDllMethod<Func<nint, int, nint, nint, nint, nint, nint, nint, Status>>(StringPool.ReadString(30616), typeof(Status), new Type[] { typeof(nint), typeof(int), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint) });
            }
        }
        
        /// <summary>
        /// Loader whose delegate takes two nint values, then an int, then an nint.
        /// </summary>
        [Serializable]
        internal class HandleIntHandleLoader2 : FSharpFunc<Unit, Func<nint, nint, int, nint, Status>>
        {
            internal HandleIntHandleLoader2()
            {
            }

            public override Func<nint, nint, int, nint, Status> Invoke(Unit _arg1)
            {
                // Four parameter types, with typeof(int) in third place to match the Func.
                return InteropUtil.Instance.readCUDNNDllMethod<Func<nint, nint, int, nint, Status>>(StringPool.ReadString(30671), typeof(Status), new Type[] { typeof(nint), typeof(nint), typeof(int), typeof(nint) });
            }
        }
        
        /// <summary>
        /// Has the same delegate shape as SixHandleLoader, but is bound through a different
        /// StringPool key.
        /// </summary>
        [Serializable]
        internal class SixHandleTransformLoader : FSharpFunc<Unit, Func<nint, nint, nint, nint, nint, nint, Status>>
        {
            internal SixHandleTransformLoader()
            {
            }

            public override Func<nint, nint, nint, nint, nint, nint, Status> Invoke(Unit _arg1)
            {
                // Six nint parameter types, returning Status.
                return InteropUtil.Instance.readCUDNNDllMethod<Func<nint, nint, nint, nint, nint, nint, Status>>(StringPool.ReadString(30738), typeof(Status), new Type[] { typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint) });
            }
        }
        
        /// <summary>
        /// Resolves a second single-nint function returning Status, distinct from the one in
        /// CreatePoolingDescriptorLoader only by its StringPool key.
        /// </summary>
        [Serializable]
        internal class DestroyPoolingDescriptorLoader : FSharpFunc<Unit, Func<nint, Status>>
        {
            internal DestroyPoolingDescriptorLoader()
            {
            }

            public override Func<nint, Status> Invoke(Unit _arg1)
            {
                // One typeof(nint) entry, matching the Func's single argument.
                return InteropUtil.Instance.readCUDNNDllMethod<Func<nint, Status>>(StringPool.ReadString(30805), typeof(Status), new Type[] { typeof(nint) });
            }
        }
        
        /// <summary>
        /// Resolves a function of eight nint values returning Status.
        /// </summary>
        [Serializable]
        internal class PoolingForwardLoader : FSharpFunc<Unit, Func<nint, nint, nint, nint, nint, nint, nint, nint, Status>>
        {
            internal PoolingForwardLoader()
            {
            }

            public override Func<nint, nint, nint, nint, nint, nint, nint, nint, Status> Invoke(Unit _arg1)
            {
                // Eight typeof(nint) entries, in the same order as the Func arguments.
                return InteropUtil.Instance.readCUDNNDllMethod<Func<nint, nint, nint, nint, nint, nint, nint, nint, Status>>(StringPool.ReadString(30864), typeof(Status), new Type[] { typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint) });
            }
        }
        
        /// <summary>
        /// Resolves the longest all-nint signature in this group: twelve nint values returning
        /// Status.
        /// </summary>
        [Serializable]
        internal class PoolingBackwardLoader : FSharpFunc<Unit, Func<nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Status>>
        {
            internal PoolingBackwardLoader()
            {
            }

            public override Func<nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Status> Invoke(Unit _arg1)
            {
                // Twelve typeof(nint) entries. Dropping or adding one would make the array
                // disagree with the Func's twelve arguments.
                return InteropUtil.Instance.readCUDNNDllMethod<Func<nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Status>>(StringPool.ReadString(30903), typeof(Status), new Type[] { typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint) });
            }
        }
        
        /// <summary>
        /// A third single-nint loader, separated from the other two by its StringPool key.
        /// </summary>
        [Serializable]
        internal class CreateActivationDescriptorLoader : FSharpFunc<Unit, Func<nint, Status>>
        {
            internal CreateActivationDescriptorLoader()
            {
            }

            public override Func<nint, Status> Invoke(Unit _arg1)
            {
                // Builds the same Func<nint, Status> shape with the parameter list given as one
                // typeof(nint).
                return InteropUtil.Instance.readCUDNNDllMethod<Func<nint, Status>>(StringPool.ReadString(30944), typeof(Status), new Type[] { typeof(nint) });
            }
        }
        
        /// <summary>
        /// Loader whose delegate takes a handle, an ActivationMode, a NanPropagation and a double.
        /// </summary>
        [Serializable]
        internal class SetActivationDescriptorLoader : FSharpFunc<Unit, Func<nint, ActivationMode, NanPropagation, double, Status>>
        {
            internal SetActivationDescriptorLoader()
            {
            }

            public override Func<nint, ActivationMode, NanPropagation, double, Status> Invoke(Unit _arg1)
            {
                // The last parameter is typeof(double), passed by value, so the array describes a
                // floating-point argument in fourth place.
                return InteropUtil.Instance.readCUDNNDllMethod<Func<nint, ActivationMode, NanPropagation, double, Status>>(StringPool.ReadString(31007), typeof(Status), new Type[] { typeof(nint), typeof(ActivationMode), typeof(NanPropagation), typeof(double) });
            }
        }
        
        [Serializable]
        internal partial class FourHandleLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<nint, nint, nint, nint, Alea.cuDNN.Status>>
        {
            /// <summary>
            /// Internal parameterless constructor. Instances carry no data, so any two behave the
            /// same.
            /// </summary>
            internal FourHandleLoader()
            {
            }
        }
    }
}
