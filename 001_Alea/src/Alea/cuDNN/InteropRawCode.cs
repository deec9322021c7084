/*
 * Exposes native cuDNN entry points as internal static properties that each return the Lazy
 * delegate held under the same name by DnnClosures, and defines small F# function objects used
 * around that binding. Callers read a property, take its Value, then invoke the delegate; the
 * delegate's type parameters fix the argument order and types, and Status is the result type for
 * every property here. FuncEx appears where a signature needs more than the 16 parameters
 * System.Func allows. The loader classes are F# functions from unit to a delegate. Those with an
 * Invoke shown ask InteropUtil.Instance.readCUDNNDllMethod to bind an entry point by name, passing
 * a return type and an argument-type array that describe the same signature as the requested
 * delegate type.
 */
namespace Alea.cuDNN
{
    using System;
    using System.Runtime.CompilerServices;
    using Microsoft.FSharp.Core;
    using Licensing;

    public static partial class Interop
    {
        /// <summary>
        /// The getter hands back the Lazy object itself, not the delegate, so reading the property
        /// does not bind anything native; the first read of Value builds the delegate and Lazy
        /// caches it for later reads. The FSharp.Core attribute marks the property as an F# module
        /// value. This signature takes four pointer-sized arguments.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, nint, nint, nint, Status>> QuadHandleStatusFunction
        {
            get
            {
                return DnnClosures.QuadHandleStatusFunction;
            }
        }

        /// <summary>
        /// One nint in, Status out: the same delegate type as CreateLRNDescriptor, the other
        /// single-argument Create and Destroy properties, and the result of CreateHandleLoader, so
        /// the compiler cannot tell these apart if the wrong property is read.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, Status>> DestroyActivationDescriptor
        {
            get
            {
                return DnnClosures.DestroyActivationDescriptor;
            }
        }

        /// <summary>
        /// Every argument is nint, so swapping two of them still compiles; the order passed must
        /// match the order the bound native function expects.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, nint, nint, nint, nint, nint, nint, nint, Status>> ActivationForward
        {
            get
            {
                return DnnClosures.ActivationForward;
            }
        }

        /// <summary>
        /// Twelve nint arguments and nothing typed among them, so argument order is the caller's
        /// responsibility, as with the forward variant above.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Status>> ActivationBackward
        {
            get
            {
                return DnnClosures.ActivationBackward;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, Status>> CreateLRNDescriptor
        {
            get
            {
                return DnnClosures.CreateLRNDescriptor;
            }
        }

        /// <summary>
        /// Unlike the pointer-sized arguments elsewhere, the uint and the three doubles are passed
        /// by value, so callers supply the numbers directly rather than through a pointer.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, uint, double, double, double, Status>> SetLRNDescriptor
        {
            get
            {
                return DnnClosures.SetLRNDescriptor;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, nint, nint, nint, nint, Status>> FivePointerFunction
        {
            get
            {
                return DnnClosures.FivePointerFunction;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, Status>> DestroyLRNDescriptor
        {
            get
            {
                return DnnClosures.DestroyLRNDescriptor;
            }
        }

        /// <summary>
        /// LRNMode sits in the third position, between two nint arguments and six more, so it is
        /// the only argument here that is type-checked against the mode enumeration.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, nint, LRNMode, nint, nint, nint, nint, nint, nint, Status>> LRNCrossChannelForward
        {
            get
            {
                return DnnClosures.LRNCrossChannelForward;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, nint, LRNMode, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Status>> LRNCrossChannelBackward
        {
            get
            {
                return DnnClosures.LRNCrossChannelBackward;
            }
        }

        /// <summary>
        /// DivNormMode takes the third slot, as LRNMode does in the LRN functions; every other
        /// argument is nint.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, nint, DivNormMode, nint, nint, nint, nint, nint, nint, nint, nint, nint, Status>> DivisiveNormalizationForward
        {
            get
            {
                return DnnClosures.DivisiveNormalizationForward;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, nint, DivNormMode, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Status>> DivisiveNormalizationBackward
        {
            get
            {
                return DnnClosures.DivisiveNormalizationBackward;
            }
        }

        /// <summary>
        /// Two nint arguments followed by a BatchNormMode value; it fits plain Func because it is
        /// short.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, nint, BatchNormMode, Status>> DeriveBNTensorDescriptor
        {
            get
            {
                return DnnClosures.DeriveBNTensorDescriptor;
            }
        }

        /// <summary>
        /// FuncEx is needed because this signature has more than 16 parameters. Two doubles sit
        /// among the nint arguments, so their positions must be kept exactly when the call is
        /// assembled.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<FuncEx<nint, BatchNormMode, nint, nint, nint, nint, nint, nint, nint, nint, nint, double, nint, nint, double, nint, nint, Status>> BatchNormalizationForwardTraining
        {
            get
            {
                return DnnClosures.BatchNormalizationForwardTraining;
            }
        }

        /// <summary>
        /// This signature stays within the 16-parameter limit, so plain Func suffices; its one
        /// double is the last argument.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, BatchNormMode, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, double, Status>> BatchNormalizationForwardInference
        {
            get
            {
                return DnnClosures.BatchNormalizationForwardInference;
            }
        }

        /// <summary>
        /// FuncEx again, because the parameter count passes 16; its single double comes after the
        /// long run of nint arguments and before the final two.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<FuncEx<nint, BatchNormMode, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, double, nint, nint, Status>> BatchNormalizationBackward
        {
            get
            {
                return DnnClosures.BatchNormalizationBackward;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, Status>> CreateSpatialTransformerDescriptor
        {
            get
            {
                return DnnClosures.CreateSpatialTransformerDescriptor;
            }
        }

        /// <summary>
        /// A SamplerType and a DataType are followed by an int and one nint, so the first three
        /// arguments after the descriptor are passed by value.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, SamplerType, DataType, int, nint, Status>> SetSpatialTransformerNdDescriptor
        {
            get
            {
                return DnnClosures.SetSpatialTransformerNdDescriptor;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, Status>> DestroySpatialTransformerDescriptor
        {
            get
            {
                return DnnClosures.DestroySpatialTransformerDescriptor;
            }
        }

        /// <summary>
        /// Same four-nint shape as QuadHandleStatusFunction and the backward grid generator below;
        /// only the property read tells them apart.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, nint, nint, nint, Status>> SpatialTfGridGeneratorForward
        {
            get
            {
                return DnnClosures.SpatialTfGridGeneratorForward;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, nint, nint, nint, Status>> SpatialTfGridGeneratorBackward
        {
            get
            {
                return DnnClosures.SpatialTfGridGeneratorBackward;
            }
        }

        /// <summary>
        /// Nine nint arguments; the backward sampler below takes fourteen, so the two delegate
        /// types cannot be confused at compile time.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, nint, nint, nint, nint, nint, nint, nint, nint, Status>> SpatialTfSamplerForward
        {
            get
            {
                return DnnClosures.SpatialTfSamplerForward;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Status>> SpatialTfSamplerBackward
        {
            get
            {
                return DnnClosures.SpatialTfSamplerBackward;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, Status>> CreateDropoutDescriptor
        {
            get
            {
                return DnnClosures.CreateDropoutDescriptor;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, Status>> DestroyDropoutDescriptor
        {
            get
            {
                return DnnClosures.DestroyDropoutDescriptor;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, nint, Status>> DropoutGetStatesSize
        {
            get
            {
                return DnnClosures.DropoutGetStatesSize;
            }
        }

        /// <summary>
        /// Two nint arguments; the same delegate type as DropoutGetStatesSize just above.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, nint, Status>> HandlePairSyncFunction
        {
            get
            {
                return DnnClosures.HandlePairSyncFunction;
            }
        }

        /// <summary>
        /// The float and the ulong are passed by value between nint arguments; all other positions
        /// are pointer-sized.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, nint, float, nint, nint, ulong, Status>> SetDropoutDescriptor
        {
            get
            {
                return DnnClosures.SetDropoutDescriptor;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, nint, nint, nint, nint, nint, nint, nint, Status>> DropoutForward
        {
            get
            {
                return DnnClosures.DropoutForward;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, nint, nint, nint, nint, nint, nint, nint, Status>> DropoutBackward
        {
            get
            {
                return DnnClosures.DropoutBackward;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, Status>> CreateRNNDescriptor
        {
            get
            {
                return DnnClosures.CreateRNNDescriptor;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, Status>> DestroyRNNDescriptor
        {
            get
            {
                return DnnClosures.DestroyRNNDescriptor;
            }
        }

        /// <summary>
        /// Two ints come after the descriptor and before an nint, then four typed values close the
        /// list: RNNInputMode, DirectionMode, RNNMode and DataType, in that order.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, int, int, nint, RNNInputMode, DirectionMode, RNNMode, DataType, Status>> SetRNNDescriptor
        {
            get
            {
                return DnnClosures.SetRNNDescriptor;
            }
        }

        /// <summary>
        /// This property shares its delegate type with GetRNNTrainingReserveSize below, so choosing
        /// the right property is the only thing that selects the right entry point.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, nint, int, nint, nint, Status>> GetRNNWorkspaceSize
        {
            get
            {
                return DnnClosures.GetRNNWorkspaceSize;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, nint, int, nint, nint, Status>> GetRNNTrainingReserveSize
        {
            get
            {
                return DnnClosures.GetRNNTrainingReserveSize;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, nint, nint, nint, DataType, Status>> GetRNNParamsSize
        {
            get
            {
                return DnnClosures.GetRNNParamsSize;
            }
        }

        /// <summary>
        /// This property has the same delegate type as GetRNNLinLayerBiasParams below; it has two
        /// int arguments, in the third and seventh positions.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, nint, int, nint, nint, nint, int, nint, nint, Status>> GetRNNLinLayerMatrixParams
        {
            get
            {
                return DnnClosures.GetRNNLinLayerMatrixParams;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, nint, int, nint, nint, nint, int, nint, nint, Status>> GetRNNLinLayerBiasParams
        {
            get
            {
                return DnnClosures.GetRNNLinLayerBiasParams;
            }
        }

        /// <summary>
        /// FuncEx carries this long signature: an int in the third slot, then only nint arguments.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<FuncEx<nint, nint, int, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Status>> RNNForwardInference
        {
            get
            {
                return DnnClosures.RNNForwardInference;
            }
        }

        /// <summary>
        /// FuncEx again, with the same leading pattern of two nint and an int as the inference
        /// variant but a longer tail of nint arguments.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<FuncEx<nint, nint, int, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Status>> RNNForwardTraining
        {
            get
            {
                return DnnClosures.RNNForwardTraining;
            }
        }

        /// <summary>
        /// This is the longest signature here, again through FuncEx: it starts with nint, nint, int
        /// and continues with nint arguments only.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<FuncEx<nint, nint, int, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Status>> RNNBackwardData
        {
            get
            {
                return DnnClosures.RNNBackwardData;
            }
        }

        /// <summary>
        /// This signature stays under 16 parameters, so plain Func is enough even though it follows
        /// the same nint, nint, int opening as the other RNN calls.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, nint, int, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Status>> RNNBackwardWeights
        {
            get
            {
                return DnnClosures.RNNBackwardWeights;
            }
        }

        /// <summary>
        /// A DataType followed by four ints, all by value. FilterFormatFunction below inserts a
        /// TensorFormat between the DataType and the ints.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, DataType, int, int, int, int, Status>> FilterDescriptorFunction
        {
            get
            {
                return DnnClosures.FilterDescriptorFunction;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, DataType, TensorFormat, int, int, int, int, Status>> FilterFormatFunction
        {
            get
            {
                return DnnClosures.FilterFormatFunction;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, nint, nint, nint, nint, nint, Status>> TransformFunction
        {
            get
            {
                return DnnClosures.TransformFunction;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, nint, nint, nint, nint, nint, nint, Status>> SevenHandleFunction
        {
            get
            {
                return DnnClosures.SevenHandleFunction;
            }
        }

        /// <summary>
        /// The DataType and an int come before a trailing nint. The format variant below adds a
        /// TensorFormat after the DataType.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, DataType, int, nint, Status>> TensorFillFunction
        {
            get
            {
                return DnnClosures.TensorFillFunction;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, DataType, TensorFormat, int, nint, Status>> TensorFormatFillFunction
        {
            get
            {
                return DnnClosures.TensorFormatFillFunction;
            }
        }

        /// <summary>
        /// An int in the second slot, then three nint arguments; the Alt variant below takes one
        /// extra trailing nint.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, int, nint, nint, nint, Status>> PoolingSetupFunction
        {
            get
            {
                return DnnClosures.PoolingSetupFunction;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, int, nint, nint, nint, nint, Status>> PoolingSetupAltFunction
        {
            get
            {
                return DnnClosures.PoolingSetupAltFunction;
            }
        }

        /// <summary>
        /// A PoolingMode followed by six ints. NanPoolingDescriptorFunction below adds a
        /// NanPropagation value right after the mode and keeps the same six ints.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, PoolingMode, int, int, int, int, int, int, Status>> PoolingDescriptorFunction
        {
            get
            {
                return DnnClosures.PoolingDescriptorFunction;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, PoolingMode, NanPropagation, int, int, int, int, int, int, Status>> NanPoolingDescriptorFunction
        {
            get
            {
                return DnnClosures.NanPoolingDescriptorFunction;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, nint, nint, nint, nint, nint, nint, nint, Status>> ActivationSetupFunction
        {
            get
            {
                return DnnClosures.ActivationSetupFunction;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, nint, nint, nint, nint, nint, nint, nint, nint, Status>> ActivationSetupAltFunction
        {
            get
            {
                return DnnClosures.ActivationSetupAltFunction;
            }
        }

        /// <summary>
        /// PoolingMode and an int precede three nint arguments; the NaN variant below inserts
        /// NanPropagation after the mode.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, PoolingMode, int, nint, nint, nint, Status>> PoolingForwardFunction
        {
            get
            {
                return DnnClosures.PoolingForwardFunction;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, PoolingMode, NanPropagation, int, nint, nint, nint, Status>> NanPoolingForwardFunction
        {
            get
            {
                return DnnClosures.NanPoolingForwardFunction;
            }
        }

        /// <summary>
        /// An int follows the first nint, then five nint arguments; the Alt variant below has six.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, int, nint, nint, nint, nint, nint, Status>> ReductionSetupFunction
        {
            get
            {
                return DnnClosures.ReductionSetupFunction;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, int, nint, nint, nint, nint, nint, nint, Status>> ReductionSetupAltFunction
        {
            get
            {
                return DnnClosures.ReductionSetupAltFunction;
            }
        }

        /// <summary>
        /// ActivationMode is the second argument and the remaining six are nint; the backward
        /// variant below has no typed mode argument at all.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, ActivationMode, nint, nint, nint, nint, nint, nint, Status>> ActivationForwardFunction
        {
            get
            {
                return DnnClosures.ActivationForwardFunction;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, nint, nint, nint, nint, nint, nint, nint, Status>> ActivationBackwardFunction
        {
            get
            {
                return DnnClosures.ActivationBackwardFunction;
            }
        }

        /// <summary>
        /// Like ActivationForwardFunction it puts ActivationMode second, then adds ten nint
        /// arguments; the Alt variant below has only nint arguments.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, ActivationMode, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Status>> ActivationWideFunction
        {
            get
            {
                return DnnClosures.ActivationWideFunction;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Lazy<Func<nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Status>> ActivationWideAltFunction
        {
            get
            {
                return DnnClosures.ActivationWideAltFunction;
            }
        }

        [Serializable]
        internal class DataTypeFormatter : FSharpFunc<string, DataType>
        {
            internal DataTypeFormatter()
            {
            }

            /// <summary>
            /// The declared DataType result is never produced. Invoke throws System.Exception with
            /// the given text, so this object can be passed wherever an F# function from string to
            /// DataType is required, and calling it always ends in that exception.
            /// </summary>
            public override DataType Invoke(string message)
            {
                throw new Exception(message);
            }
        }
        /// <summary>
        /// Ignores the message it is given.
        /// </summary>
        [Serializable]
        internal class NoOpMessageHandler : FSharpFunc<string, Unit>
        {
            internal NoOpMessageHandler()
            {
            }

            /// <summary>
            /// Returning null satisfies the Unit return type, because null is how the F# unit value
            /// is represented at run time.
            /// </summary>
            public override Unit Invoke(string message)
            {
                return null;
            }
        }
        /// <summary>
        /// An F# function from unit to a no-argument delegate returning nint; its type parameters
        /// fix that signature.
        /// </summary>
        [Serializable]
        internal class GetVersionLoader : FSharpFunc<Unit, Func<nint>>
        {
            internal GetVersionLoader()
            {
            }

            /// <summary>
            /// The unit argument is ignored. Nothing is cached in this object, so every call to
            /// Invoke asks InteropUtil.Instance to bind the entry point again; holding on to the
            /// result is the caller's job.
            /// </summary>
            public override Func<nint> Invoke(Unit _arg1)
            {
                // The return type given here, nint, matches Func<nint>. The argument-type array's
                // length is read from embedded data, and no element of it is assigned.
                return InteropUtil.Instance.readCUDNNDllMethod<Func<nint>>(StringPool.ReadString(27135), typeof(nint), new Type[EmbeddedData.ReadInt32(29892)]);
            }
        }
        /// <summary>
        /// An F# function from unit to a delegate that takes a Status and returns nint.
        /// </summary>
        [Serializable]
        internal class StatusToIntPtrLoader : FSharpFunc<Unit, Func<Status, nint>>
        {
            internal StatusToIntPtrLoader()
            {
            }

            public override Func<Status, nint> Invoke(Unit _arg1)
            {
                // Each call resolves the InteropUtil singleton, as the other loaders do, rather
                // than holding a reference in a field.
                InteropUtil instance = InteropUtil.Instance;
                string str = StringPool.ReadString(27166);
                // retType and argTypes must describe the same signature as Func<Status, nint>,
                // here nint out and Status in; if the generic argument changes, both must change
                // with it.
                Type retType = typeof(nint);
                // The array length comes from embedded data, and the slot filled on the next line
                // comes from a second embedded offset, so the two reads together decide where the
                // Status type lands in the array.
                Type[] argTypes = new Type[EmbeddedData.ReadInt32(29896)];
                argTypes[EmbeddedData.ReadInt32(29900)] = typeof(Status);
                return instance.readCUDNNDllMethod<Func<Status, nint>>(str, retType, argTypes);
            }
        }
        /// <summary>
        /// An F# function from unit to a one-nint, Status-returning delegate, which is the same
        /// delegate type as the single-argument properties above.
        /// </summary>
        [Serializable]
        internal class CreateHandleLoader : FSharpFunc<Unit, Func<nint, Status>>
        {
            internal CreateHandleLoader()
            {
            }

            /// <summary>
            /// Binds a native function taking one pointer-sized handle and returning a Status. This
            /// loader and DestroyHandleLoader differ only in the name and the embedded-data
            /// offsets they read.
            /// </summary>
            public override Func<nint, Status> Invoke(Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string str = StringPool.ReadString(27205);
                // Status is passed as the return type here, unlike StatusToIntPtrLoader, where
                // Status is the argument type and nint the return.
                Type type = typeof(Status);
                // The array length and the index filled on the next line are both read from
                // embedded data, not written as literals.
                Type[] argTypes = new Type[EmbeddedData.ReadInt32(29904)];
                argTypes[EmbeddedData.ReadInt32(29908)] = typeof(nint);
                // The generic argument Func<nint, Status> has to agree with the Status return type
                // and the single nint argument type passed alongside it.
                return instance.readCUDNNDllMethod<Func<nint, Status>>(str, type, argTypes);
            }
        }
        /// <summary>
        /// An F# function from unit to a one-nint, Status-returning delegate, built the same way as
        /// in CreateHandleLoader.
        /// </summary>
        [Serializable]
        internal class DestroyHandleLoader : FSharpFunc<Unit, Func<nint, Status>>
        {
            internal DestroyHandleLoader()
            {
            }

            /// <summary>
            /// Same shape as CreateHandleLoader: one nint in, Status out. Only the entry-point
            /// name and the embedded-data offsets differ.
            /// </summary>
            public override Func<nint, Status> Invoke(Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                // The entry-point name is read from the string pool, so the only thing naming the
                // bound function in this code is the pool offset.
                string str = StringPool.ReadString(27228);
                Type type = typeof(Status);
                // The array length and the index assigned on the next line come from embedded data
                // offsets that are separate from the ones CreateHandleLoader reads.
                Type[] argTypes = new Type[EmbeddedData.ReadInt32(29912)];
                argTypes[EmbeddedData.ReadInt32(29916)] = typeof(nint);
                // Each call rebinds through InteropUtil.Instance, since this object keeps no state
                // between invocations.
                return instance.readCUDNNDllMethod<Func<nint, Status>>(str, type, argTypes);
            }
        }
        [Serializable]
        internal partial class SetStreamLoader : FSharpFunc<Unit, Func<nint, nint, Status>>
        {
            /// <summary>
            /// The object holds no state. Its type parameters fix the delegate it yields as two
            /// nint arguments returning Status, which is the same delegate type as
            /// HandlePairSyncFunction and DropoutGetStatesSize.
            /// </summary>
            internal SetStreamLoader()
            {
            }
        }
    }
}
