/*
 * Binds native cuDNN entry points for activation, local response normalization, divisive
 * normalization and batch normalization as typed .NET delegates. Each nested class is an F#
 * function from unit to one delegate. Its Invoke passes InteropUtil.Instance.readCUDNNDllMethod
 * the export name, Status as the return type, and a Type array that repeats the delegate's
 * parameter types in the same order. No class holds state, and every Invoke call asks
 * readCUDNNDllMethod for the delegate again.
 */
using System;
using System.Security;
using Alea;
using Microsoft.FSharp.Core;
namespace Alea.cuDNN
{
    public static partial class Interop
    {
        internal partial class FourHandleLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<nint, nint, nint, nint, Alea.cuDNN.Status>>
        {
            /// <summary>
            /// Binds cudnnGetActivationDescriptor as four nint arguments returning Status. The
            /// class name describes the argument shape, not the export. The Type array must list
            /// the same four types, in the same order, as the delegate's type arguments.
            /// </summary>
            public override System.Func<nint, nint, nint, nint, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                return InteropUtil.Instance.readCUDNNDllMethod<System.Func<nint, nint, nint, nint, Alea.cuDNN.Status>>("cudnnGetActivationDescriptor", typeof(Alea.cuDNN.Status), new [] {typeof(nint), typeof(nint), typeof(nint), typeof(nint)});
            }
        }

        /// <summary>
        /// Loader for cudnnDestroyActivationDescriptor, which takes a single nint argument. It is
        /// marked Serializable like the other loaders below, but it has no fields, so instances
        /// carry nothing beyond their type.
        /// </summary>
        [System.Serializable]
        internal class DestroyActivationDescriptorLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<nint, Alea.cuDNN.Status>>
        {
            internal DestroyActivationDescriptorLoader()
            {
            }

            /// <summary>
            /// The one-element Type array matches the single nint parameter of Func&lt;nint,
            /// Status&gt;.
            /// </summary>
            public override System.Func<nint, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                return InteropUtil.Instance.readCUDNNDllMethod<System.Func<nint, Alea.cuDNN.Status>>("cudnnDestroyActivationDescriptor", typeof(Alea.cuDNN.Status), new [] {typeof(nint)});
            }
        }

        /// <summary>
        /// Loader for cudnnActivationForward, an eight-argument export in which every argument is
        /// pointer-sized.
        /// </summary>
        [System.Serializable]
        internal class ActivationForwardLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<nint, nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>>
        {
            internal ActivationForwardLoader()
            {
            }

            /// <summary>
            /// The eight typeof(nint) entries correspond one-to-one with the eight nint type
            /// arguments of the delegate. Adding or dropping a parameter means editing both lists
            /// together.
            /// </summary>
            public override System.Func<nint, nint, nint, nint, nint, nint, nint, nint, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                return InteropUtil.Instance.readCUDNNDllMethod<System.Func<nint, nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>>("cudnnActivationForward", typeof(Alea.cuDNN.Status), new [] {typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint)});
            }
        }

        /// <summary>
        /// Loader for cudnnActivationBackward, which widens the forward shape to twelve nint
        /// arguments.
        /// </summary>
        [System.Serializable]
        internal class ActivationBackwardLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>>
        {
            internal ActivationBackwardLoader()
            {
            }

            /// <summary>
            /// The twelve-entry Type array mirrors the twelve nint type arguments. Count both lists
            /// when editing, because nothing here checks that they agree.
            /// </summary>
            public override System.Func<nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                return InteropUtil.Instance.readCUDNNDllMethod<System.Func<nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>>("cudnnActivationBackward", typeof(Alea.cuDNN.Status), new [] {typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint)});
            }
        }

        /// <summary>
        /// Loader for cudnnCreateLRNDescriptor, whose one nint argument has the same delegate type
        /// as the destroy loaders.
        /// </summary>
        [System.Serializable]
        internal class CreateLRNDescriptorLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<nint, Alea.cuDNN.Status>>
        {
            internal CreateLRNDescriptorLoader()
            {
            }

            public override System.Func<nint, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                // Same single-nint shape as DestroyActivationDescriptorLoader, bound to a different export.
                return InteropUtil.Instance.readCUDNNDllMethod<System.Func<nint, Alea.cuDNN.Status>>("cudnnCreateLRNDescriptor", typeof(Alea.cuDNN.Status), new [] {typeof(nint)});
            }
        }

        /// <summary>
        /// Loader for cudnnSetLRNDescriptor. This is the only loader in the file that mixes an
        /// unsigned integer and doubles after the leading handle.
        /// </summary>
        [System.Serializable]
        internal class SetLRNDescriptorLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<nint, uint, double, double, double, Alea.cuDNN.Status>>
        {
            internal SetLRNDescriptorLoader()
            {
            }

            /// <summary>
            /// The parameter order is nint, uint, double, double, double, in both the Func type
            /// arguments and the Type array. Swapping the uint with a double in only one of the two
            /// lists would make them describe different signatures.
            /// </summary>
            public override System.Func<nint, uint, double, double, double, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                return InteropUtil.Instance.readCUDNNDllMethod<System.Func<nint, uint, double, double, double, Alea.cuDNN.Status>>("cudnnSetLRNDescriptor", typeof(Alea.cuDNN.Status), new [] {typeof(nint), typeof(uint), typeof(double), typeof(double), typeof(double)});
            }
        }

        /// <summary>
        /// Despite its name, this class binds cudnnGetLRNDescriptor, with five nint arguments.
        /// </summary>
        [System.Serializable]
        internal class QuintPointerStatusFunc : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<nint, nint, nint, nint, nint, Alea.cuDNN.Status>>
        {
            internal QuintPointerStatusFunc()
            {
            }

            /// <summary>
            /// The delegate takes five nint values, listed as five typeof(nint) entries in the same
            /// order.
            /// </summary>
            public override System.Func<nint, nint, nint, nint, nint, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                return InteropUtil.Instance.readCUDNNDllMethod<System.Func<nint, nint, nint, nint, nint, Alea.cuDNN.Status>>("cudnnGetLRNDescriptor", typeof(Alea.cuDNN.Status), new [] {typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint)});
            }
        }

        /// <summary>
        /// Loader for cudnnDestroyLRNDescriptor, with the same single-nint shape as
        /// CreateLRNDescriptorLoader.
        /// </summary>
        [System.Serializable]
        internal class DestroyLRNDescriptorLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<nint, Alea.cuDNN.Status>>
        {
            internal DestroyLRNDescriptorLoader()
            {
            }

            public override System.Func<nint, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                return InteropUtil.Instance.readCUDNNDllMethod<System.Func<nint, Alea.cuDNN.Status>>("cudnnDestroyLRNDescriptor", typeof(Alea.cuDNN.Status), new [] {typeof(nint)});
            }
        }

        /// <summary>
        /// Loader for cudnnLRNCrossChannelForward. Here an LRNMode enum sits in the third position,
        /// between two leading nint values and six trailing ones.
        /// </summary>
        [System.Serializable]
        internal class LRNCrossChannelForwardLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<nint, nint, Alea.cuDNN.LRNMode, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>>
        {
            internal LRNCrossChannelForwardLoader()
            {
            }

            /// <summary>
            /// LRNMode appears as the third type argument and as typeof(Alea.cuDNN.LRNMode) at
            /// index 2 of the array. Both positions must move together if the signature changes.
            /// </summary>
            public override System.Func<nint, nint, LRNMode, nint, nint, nint, nint, nint, nint, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                return InteropUtil.Instance.readCUDNNDllMethod<System.Func<nint, nint, Alea.cuDNN.LRNMode, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>>("cudnnLRNCrossChannelForward", typeof(Alea.cuDNN.Status), new [] {typeof(nint), typeof(nint), typeof(Alea.cuDNN.LRNMode), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint)});
            }
        }

        /// <summary>
        /// Loader for cudnnLRNCrossChannelBackward, with thirteen parameters. It keeps the forward
        /// layout of nint, nint, LRNMode and then extends it to ten trailing nint values.
        /// </summary>
        [System.Serializable]
        internal class LRNCrossChannelBackwardLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<nint, nint, Alea.cuDNN.LRNMode, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>>
        {
            internal LRNCrossChannelBackwardLoader()
            {
            }

            /// <summary>
            /// Thirteen parameters in total. The enum stays at index 2, and the remaining twelve
            /// entries are nint.
            /// </summary>
            public override System.Func<nint, nint, LRNMode, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                return InteropUtil.Instance.readCUDNNDllMethod<System.Func<nint, nint, Alea.cuDNN.LRNMode, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>>("cudnnLRNCrossChannelBackward", typeof(Alea.cuDNN.Status), new [] {typeof(nint), typeof(nint), typeof(Alea.cuDNN.LRNMode), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint)});
            }
        }

        /// <summary>
        /// Loader for cudnnDivisiveNormalizationForward. It has twelve parameters, with a
        /// DivNormMode enum in the third slot.
        /// </summary>
        [System.Serializable]
        internal class DivisiveNormalizationForwardLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<nint, nint, Alea.cuDNN.DivNormMode, nint, nint, nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>>
        {
            internal DivisiveNormalizationForwardLoader()
            {
            }

            /// <summary>
            /// The Type array has twelve entries, and typeof(Alea.cuDNN.DivNormMode) sits at index
            /// 2 to match the delegate's third type argument.
            /// </summary>
            public override System.Func<nint, nint, DivNormMode, nint, nint, nint, nint, nint, nint, nint, nint, nint, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                return InteropUtil.Instance.readCUDNNDllMethod<System.Func<nint, nint, Alea.cuDNN.DivNormMode, nint, nint, nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>>("cudnnDivisiveNormalizationForward", typeof(Alea.cuDNN.Status), new [] {typeof(nint), typeof(nint), typeof(Alea.cuDNN.DivNormMode), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint)});
            }
        }

        /// <summary>
        /// Loader for cudnnDivisiveNormalizationBackward, with fourteen parameters. It follows the
        /// same layout as the forward loader: the mode enum third, then nint values.
        /// </summary>
        [System.Serializable]
        internal class DivisiveNormalizationBackwardLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<nint, nint, Alea.cuDNN.DivNormMode, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>>
        {
            internal DivisiveNormalizationBackwardLoader()
            {
            }

            /// <summary>
            /// Fourteen types: nint, nint, DivNormMode and eleven nint values. This delegate has
            /// the largest argument count built on System.Func in this file.
            /// </summary>
            public override System.Func<nint, nint, DivNormMode, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                return InteropUtil.Instance.readCUDNNDllMethod<System.Func<nint, nint, Alea.cuDNN.DivNormMode, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>>("cudnnDivisiveNormalizationBackward", typeof(Alea.cuDNN.Status), new [] {typeof(nint), typeof(nint), typeof(Alea.cuDNN.DivNormMode), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint)});
            }
        }

        /// <summary>
        /// Loader for cudnnDeriveBNTensorDescriptor, which takes two nint values followed by a
        /// BatchNormMode.
        /// </summary>
        [System.Serializable]
        internal class DeriveBNTensorDescriptorLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<nint, nint, Alea.cuDNN.BatchNormMode, Alea.cuDNN.Status>>
        {
            internal DeriveBNTensorDescriptorLoader()
            {
            }

            public override System.Func<nint, nint, BatchNormMode, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                // The three-entry Type array ends with the BatchNormMode type, matching the
                // delegate's last parameter.
                return InteropUtil.Instance.readCUDNNDllMethod<System.Func<nint, nint, Alea.cuDNN.BatchNormMode, Alea.cuDNN.Status>>("cudnnDeriveBNTensorDescriptor", typeof(Alea.cuDNN.Status), new [] {typeof(nint), typeof(nint), typeof(Alea.cuDNN.BatchNormMode)});
            }
        }

        /// <summary>
        /// Loader for cudnnBatchNormalizationForwardTraining, with seventeen parameters.
        /// System.Func has no overload with that many, so the delegate type here is FuncEx.
        /// </summary>
        [System.Serializable]
        internal class BatchNormalizationForwardTrainingLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, FuncEx<nint, Alea.cuDNN.BatchNormMode, nint, nint, nint, nint, nint, nint, nint, nint, nint, double, nint, nint, double, nint, nint, Alea.cuDNN.Status>>
        {
            internal BatchNormalizationForwardTrainingLoader()
            {
            }

            public override FuncEx<nint, BatchNormMode, nint, nint, nint, nint, nint, nint, nint, nint, nint, double, nint, nint, double, nint, nint, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                // Parameter order is nint, BatchNormMode, nine nint values, double, two nint
                // values, double, two nint values. That puts the doubles at indices 11 and 14 of
                // the Type array. Both doubles must stay at those indices in the FuncEx type
                // arguments as well.
                return InteropUtil.Instance.readCUDNNDllMethod<FuncEx<nint, Alea.cuDNN.BatchNormMode, nint, nint, nint, nint, nint, nint, nint, nint, nint, double, nint, nint, double, nint, nint, Alea.cuDNN.Status>>("cudnnBatchNormalizationForwardTraining", typeof(Alea.cuDNN.Status), new [] {typeof(nint), typeof(Alea.cuDNN.BatchNormMode), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(double), typeof(nint), typeof(nint), typeof(double), typeof(nint), typeof(nint)});
            }
        }

        /// <summary>
        /// Loader for cudnnBatchNormalizationForwardInference, with fourteen parameters. These fit
        /// in System.Func, unlike the training variant.
        /// </summary>
        [System.Serializable]
        internal class BatchNormalizationForwardInferenceLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<nint, Alea.cuDNN.BatchNormMode, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, double, Alea.cuDNN.Status>>
        {
            internal BatchNormalizationForwardInferenceLoader()
            {
            }

            /// <summary>
            /// The only double is the last parameter, after nint, BatchNormMode and eleven nint
            /// values. It appears at index 13 of the Type array.
            /// </summary>
            public override System.Func<nint, BatchNormMode, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, double, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                return InteropUtil.Instance.readCUDNNDllMethod<System.Func<nint, Alea.cuDNN.BatchNormMode, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, double, Alea.cuDNN.Status>>("cudnnBatchNormalizationForwardInference", typeof(Alea.cuDNN.Status), new [] {typeof(nint), typeof(Alea.cuDNN.BatchNormMode), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(double)});
            }
        }
    }
}
