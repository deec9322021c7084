/*
 * Declares a static table of lazily created delegates whose parameters use Alea.cuDNN enums. Every
 * delegate returns Alea.cuDNN.Status except GetVersion and GetErrorString, which return nint. A
 * caller reads a field's Value: the first read builds the delegate, and later reads return that
 * same instance. The caller then invokes it, passing handles and buffers as pointer-sized nint
 * values, and checks the Status that comes back. Only a static initializer or static constructor
 * of this class can assign the readonly fields. LoadedCount is the only field that can be
 * reassigned afterwards. Warning 1591 (missing XML documentation) is silenced here and restored
 * after the class.
 */
#pragma warning disable 1591

namespace Licensing
{
    internal static partial class DnnClosures
    {
        /// <summary>
        /// The DebuggerBrowsable attribute on each field only hides it from debugger variable
        /// windows and does not change runtime behaviour. GetVersion is the only delegate with no
        /// parameters, and it returns a plain nint rather than a Status, so there is no status code
        /// to check for this call. Lazy.IsValueCreated tells whether any entry has been built yet
        /// without building it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint>> GetVersion;
        /// <summary>
        /// GetErrorString is the only member that takes a Status as input, so a Status returned by
        /// any other delegate here can be passed straight to it. Its result is an nint, not a
        /// managed string, so turning it into text is up to the caller.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<Alea.cuDNN.Status, nint>> GetErrorString;
        /// <summary>
        /// The Create and Destroy members for the handle and for every descriptor kind all share
        /// the Func&lt;nint, Status&gt; shape. The compiler therefore accepts any one of them where
        /// another is expected, and only the field name tells them apart.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.Status>> CreateHandle;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.Status>> DestroyHandle;
        /// <summary>
        /// SetStream and GetStream have identical two-nint signatures, as do DropoutGetStatesSize
        /// and HandlePairSyncFunction, so swapping one for another compiles without complaint.
        /// Pointer-sized values are typed nint, so the same declarations serve both 32-bit and
        /// 64-bit processes. An int converts implicitly to nint, so an int placed in an nint slot
        /// compiles silently, while an nint placed in an int slot needs an explicit cast.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, Alea.cuDNN.Status>> SetStream;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, Alea.cuDNN.Status>> GetStream;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.Status>> CreateTensorDescriptor;
        /// <summary>
        /// SetTensor4dDescriptor takes TensorFormat before DataType, while SetFilter4dDescriptor
        /// takes DataType before TensorFormat. Because the two enums are distinct types, passing
        /// them in the wrong order is a compile error rather than a silent mix-up. The four int
        /// values stay 32-bit whatever the process bitness.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.TensorFormat, Alea.cuDNN.DataType, int, int, int, int, Alea.cuDNN.Status>> SetTensor4dDescriptor;
        /// <summary>
        /// SetTensor4dDescriptorEx has no TensorFormat and takes eight int values after the
        /// DataType instead of four. All eight share one type, so nothing but the caller keeps
        /// their order right.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.DataType, int, int, int, int, int, int, int, int, Alea.cuDNN.Status>> SetTensor4dDescriptorEx;
        /// <summary>
        /// RunTenPointerOperation takes ten nint values and no other type, so every argument is
        /// interchangeable to the compiler and the argument order is the only contract.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> RunTenPointerOperation;
        /// <summary>
        /// SetTensorNdDescriptor takes a single int between the DataType and two trailing nint
        /// values. Because an int converts implicitly to nint, shifting that int one slot right
        /// still compiles.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.DataType, int, nint, nint, Alea.cuDNN.Status>> SetTensorNdDescriptor;
        /// <summary>
        /// ConfigureLayerBuffers, SetActivationBuffers and PoolingSetupAltFunction all take an
        /// nint, an int and then four nint, so the compiler cannot tell one of them from another.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, int, nint, nint, nint, nint, Alea.cuDNN.Status>> ConfigureLayerBuffers;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.Status>> DestroyTensorDescriptor;
        /// <summary>
        /// TransformTensor, AddTensor, RunSevenPointerPlanAlt, RunSevenPointerOperationAlt,
        /// ConvolutionBackwardBias and SevenHandleFunction each take exactly seven nint values.
        /// With no typed argument among them, only the field name separates these calls.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> TransformTensor;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> AddTensor;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.Status>> CreateOpTensorDescriptor;
        /// <summary>
        /// SetOpTensorDescriptor takes three enums in a fixed order: OpTensorOp, DataType,
        /// NanPropagation. Each is its own type, so a misordered call fails to compile.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.OpTensorOp, Alea.cuDNN.DataType, Alea.cuDNN.NanPropagation, Alea.cuDNN.Status>> SetOpTensorDescriptor;
        /// <summary>
        /// ScaleTensorBuffers takes four nint values, the same shape as SetTensor, ScaleTensor,
        /// QuadHandleStatusFunction and both SpatialTfGridGenerator fields.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, Alea.cuDNN.Status>> ScaleTensorBuffers;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.Status>> DestroyOpTensorDescriptor;
        /// <summary>
        /// OpTensor takes eleven nint values and no enum, so any operation kind it uses is not
        /// carried by a typed argument in this signature.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> OpTensor;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, Alea.cuDNN.Status>> SetTensor;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, Alea.cuDNN.Status>> ScaleTensor;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.Status>> CreateFilterDescriptor;
        /// <summary>
        /// SetFilter4dDescriptor has exactly the signature of FilterFormatFunction, while
        /// FilterDescriptorFunction is the same minus the TensorFormat argument. Code choosing
        /// among them must supply a format only to the first two.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.DataType, Alea.cuDNN.TensorFormat, int, int, int, int, Alea.cuDNN.Status>> SetFilter4dDescriptor;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> RunSevenPointerPlanAlt;
        /// <summary>
        /// SetFilterNdDescriptor matches TensorFormatFillFunction parameter for parameter.
        /// TensorFillFunction has the same shape without the TensorFormat, mirroring the 4d filter
        /// trio.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.DataType, Alea.cuDNN.TensorFormat, int, nint, Alea.cuDNN.Status>> SetFilterNdDescriptor;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, int, nint, nint, nint, nint, Alea.cuDNN.Status>> SetActivationBuffers;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.Status>> DestroyFilterDescriptor;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.Status>> CreateConvolutionDescriptor;
        /// <summary>
        /// SetConvolution2dDescriptor takes six int values and a ConvolutionMode.
        /// SetConvolutionDescriptorWithType is identical except for a trailing DataType, so moving
        /// between them means adding or dropping only that last argument. The six ints are all one
        /// type, so their order is not checked.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, int, int, int, int, int, int, Alea.cuDNN.ConvolutionMode, Alea.cuDNN.Status>> SetConvolution2dDescriptor;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, int, int, int, int, int, int, Alea.cuDNN.ConvolutionMode, Alea.cuDNN.DataType, Alea.cuDNN.Status>> SetConvolutionDescriptorWithType;
        /// <summary>
        /// RunEightPointerOperation takes eight nint values, the same shape as PoolingForward,
        /// ActivationForward, ActivationSetupFunction, ActivationBackwardFunction, DropoutForward
        /// and DropoutBackward.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> RunEightPointerOperation;
        /// <summary>
        /// RunNinePointerOperation takes nine nint values, as do RunNinePointerPlanB,
        /// SpatialTfSamplerForward and ActivationSetupAltFunction.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> RunNinePointerOperation;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> RunSevenPointerOperationAlt;
        /// <summary>
        /// SetConvolutionNdDescriptor takes an int after the first nint, then three nint, and ends
        /// with ConvolutionMode and DataType in that order.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, int, nint, nint, nint, Alea.cuDNN.ConvolutionMode, Alea.cuDNN.DataType, Alea.cuDNN.Status>> SetConvolutionNdDescriptor;
        /// <summary>
        /// RunSevenPointerPlanB takes eight parameters: an nint, an int, then six nint.
        /// GetPoolingNdDescriptor and ReductionSetupAltFunction have the same shape.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, int, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> RunSevenPointerPlanB;
        /// <summary>
        /// GetConvolutionNdForwardOutputDim puts its int fourth, after three nint values, not
        /// second as in SetConvolutionNdDescriptor. An argument list carried over from that setter
        /// still compiles in the second slot through the implicit int-to-nint conversion, but fails
        /// at the fourth.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, int, nint, Alea.cuDNN.Status>> GetConvolutionNdForwardOutputDim;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.Status>> DestroyConvolutionDescriptor;
        /// <summary>
        /// RunEightPointerPlan, ConvolutionForwardWorkspace and BackwardFilterWorkspace share one
        /// shape: five nint, an int, then two nint. The compiler treats them as interchangeable.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, int, nint, nint, Alea.cuDNN.Status>> RunEightPointerPlan;
        /// <summary>
        /// RunThirteenPointerOperation, RunThirteenPointerPlan and RunThirteenPointerPlanB each
        /// take eight nint, an int, then four nint: thirteen parameters, only one of them not
        /// pointer-sized.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, nint, nint, nint, int, nint, nint, nint, nint, Alea.cuDNN.Status>> RunThirteenPointerOperation;
        /// <summary>
        /// The three convolution Get...Algorithm fields differ only in the preference enum in sixth
        /// position: ConvolutionFwdPreference, ConvolutionBwdFilterPreference or
        /// ConvolutionBwdDataPreference. The compiler therefore keeps a forward preference from
        /// reaching a backward call.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, Alea.cuDNN.ConvolutionFwdPreference, nint, nint, Alea.cuDNN.Status>> GetConvolutionForwardAlgorithm;
        /// <summary>
        /// The three workspace-size getters are likewise told apart by the algorithm enum in sixth
        /// position. Each matches the enum its convolution call takes in eighth position, so an
        /// algorithm value for one direction cannot reach another without a cast. The only return
        /// value is Status, so any size these report can reach the caller only through one of the
        /// nint arguments.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, Alea.cuDNN.ConvolutionFwdAlgo, nint, Alea.cuDNN.Status>> GetConvolutionForwardWorkspaceSize;
        /// <summary>
        /// ConvolutionForward, ConvolutionBackwardFilter and ConvolutionBackwardData each take
        /// thirteen parameters: seven nint, the direction's algorithm enum, then five nint.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.ConvolutionFwdAlgo, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> ConvolutionForward;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> ConvolutionBackwardBias;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, int, nint, nint, Alea.cuDNN.Status>> ConvolutionForwardWorkspace;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, nint, nint, nint, int, nint, nint, nint, nint, Alea.cuDNN.Status>> RunThirteenPointerPlan;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, Alea.cuDNN.ConvolutionBwdFilterPreference, nint, nint, Alea.cuDNN.Status>> GetConvolutionBackwardFilterAlgorithm;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, Alea.cuDNN.ConvolutionBwdFilterAlgo, nint, Alea.cuDNN.Status>> GetConvolutionBackwardFilterWorkspaceSize;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.ConvolutionBwdFilterAlgo, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> ConvolutionBackwardFilter;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, int, nint, nint, Alea.cuDNN.Status>> BackwardFilterWorkspace;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, nint, nint, nint, int, nint, nint, nint, nint, Alea.cuDNN.Status>> RunThirteenPointerPlanB;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, Alea.cuDNN.ConvolutionBwdDataPreference, nint, nint, Alea.cuDNN.Status>> GetConvolutionBackwardDataAlgorithm;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, Alea.cuDNN.ConvolutionBwdDataAlgo, nint, Alea.cuDNN.Status>> GetConvolutionBackwardDataWorkspaceSize;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.ConvolutionBwdDataAlgo, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> ConvolutionBackwardData;
        /// <summary>
        /// RunSixPointerOperation takes six nint values, the same shape as RunSixPointerPlan and
        /// TransformFunction.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> RunSixPointerOperation;
        /// <summary>
        /// SoftmaxForward places SoftmaxAlgorithm and then SoftmaxMode right after the first nint,
        /// followed by six nint. SoftmaxBackward keeps that enum order and takes eight nint after
        /// them.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.SoftmaxAlgorithm, Alea.cuDNN.SoftmaxMode, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> SoftmaxForward;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.SoftmaxAlgorithm, Alea.cuDNN.SoftmaxMode, nint, nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> SoftmaxBackward;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.Status>> CreatePoolingDescriptor;
        /// <summary>
        /// SetPooling2dDescriptor and NanPoolingDescriptorFunction have the same signature.
        /// PoolingDescriptorFunction is that signature without NanPropagation, so there the six int
        /// values follow the PoolingMode directly.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.PoolingMode, Alea.cuDNN.NanPropagation, int, int, int, int, int, int, Alea.cuDNN.Status>> SetPooling2dDescriptor;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> RunNinePointerPlanB;
        /// <summary>
        /// SetPoolingNdDescriptor and NanPoolingForwardFunction are identical in shape, and
        /// PoolingForwardFunction is the same without NanPropagation, following the pattern of the
        /// 2d pooling trio.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.PoolingMode, Alea.cuDNN.NanPropagation, int, nint, nint, nint, Alea.cuDNN.Status>> SetPoolingNdDescriptor;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, int, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> GetPoolingNdDescriptor;
        /// <summary>
        /// SetScalarBuffer takes two nint, then an int third, then one more nint.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, int, nint, Alea.cuDNN.Status>> SetScalarBuffer;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> RunSixPointerPlan;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.Status>> DestroyPoolingDescriptor;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> PoolingForward;
        /// <summary>
        /// PoolingBackward takes twelve nint values, the same shape as ActivationBackward and
        /// ActivationWideAltFunction.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> PoolingBackward;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.Status>> CreateActivationDescriptor;
        /// <summary>
        /// SetActivationDescriptor takes ActivationMode, NanPropagation and a double in that order
        /// after the first nint. The double is the only floating-point value among the activation
        /// members.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.ActivationMode, Alea.cuDNN.NanPropagation, double, Alea.cuDNN.Status>> SetActivationDescriptor;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, Alea.cuDNN.Status>> QuadHandleStatusFunction;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.Status>> DestroyActivationDescriptor;
        /// <summary>
        /// ActivationForwardFunction has the same eight parameters as ActivationForward except that
        /// its second one is an ActivationMode instead of an nint. Moving a call between the two
        /// changes only that argument's type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> ActivationForward;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> ActivationBackward;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.Status>> CreateLRNDescriptor;
        /// <summary>
        /// SetLRNDescriptor takes a uint after the first nint, so a negative value cannot be passed
        /// without an explicit cast. Three double values follow, and only the caller can keep their
        /// order right.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, uint, double, double, double, Alea.cuDNN.Status>> SetLRNDescriptor;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, Alea.cuDNN.Status>> FivePointerFunction;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.Status>> DestroyLRNDescriptor;
        /// <summary>
        /// LRNCrossChannelForward and LRNCrossChannelBackward put an LRNMode third, after two nint,
        /// unlike the softmax calls where the enums come right after the first nint. The
        /// DivisiveNormalization fields use the same third-position layout with DivNormMode.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, Alea.cuDNN.LRNMode, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> LRNCrossChannelForward;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, Alea.cuDNN.LRNMode, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> LRNCrossChannelBackward;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, Alea.cuDNN.DivNormMode, nint, nint, nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> DivisiveNormalizationForward;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, Alea.cuDNN.DivNormMode, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> DivisiveNormalizationBackward;
        /// <summary>
        /// DeriveBNTensorDescriptor takes two nint and then a BatchNormMode, whereas the batch
        /// normalization calls that follow take BatchNormMode second.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, Alea.cuDNN.BatchNormMode, Alea.cuDNN.Status>> DeriveBNTensorDescriptor;
        /// <summary>
        /// BatchNormalizationForwardTraining has seventeen parameters, one more than System.Func
        /// allows, so it is typed with Alea.FuncEx. Its two double values sit at positions twelve
        /// and fifteen: one nint, the mode, nine nint, a double, two nint, a double, two nint. Each
        /// double sits between nint arguments.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<Alea.FuncEx<nint, Alea.cuDNN.BatchNormMode, nint, nint, nint, nint, nint, nint, nint, nint, nint, double, nint, nint, double, nint, nint, Alea.cuDNN.Status>> BatchNormalizationForwardTraining;
        /// <summary>
        /// BatchNormalizationForwardInference has fourteen parameters (an nint, the mode, eleven
        /// nint and a trailing double), so plain System.Func is enough.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.BatchNormMode, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, double, Alea.cuDNN.Status>> BatchNormalizationForwardInference;
        /// <summary>
        /// BatchNormalizationBackward has nineteen parameters: an nint, the mode, fourteen nint, a
        /// double, and two final nint. That is why it also needs Alea.FuncEx.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<Alea.FuncEx<nint, Alea.cuDNN.BatchNormMode, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, double, nint, nint, Alea.cuDNN.Status>> BatchNormalizationBackward;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.Status>> CreateSpatialTransformerDescriptor;
        /// <summary>
        /// SetSpatialTransformerNdDescriptor takes SamplerType before DataType, then an int and an
        /// nint.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.SamplerType, Alea.cuDNN.DataType, int, nint, Alea.cuDNN.Status>> SetSpatialTransformerNdDescriptor;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.Status>> DestroySpatialTransformerDescriptor;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, Alea.cuDNN.Status>> SpatialTfGridGeneratorForward;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, Alea.cuDNN.Status>> SpatialTfGridGeneratorBackward;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> SpatialTfSamplerForward;
        /// <summary>
        /// SpatialTfSamplerBackward takes fourteen nint values, the longest signature here with no
        /// typed argument at all.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> SpatialTfSamplerBackward;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.Status>> CreateDropoutDescriptor;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.Status>> DestroyDropoutDescriptor;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, Alea.cuDNN.Status>> DropoutGetStatesSize;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, Alea.cuDNN.Status>> HandlePairSyncFunction;
        /// <summary>
        /// SetDropoutDescriptor takes a float third, which is single precision unlike the double
        /// values elsewhere, and a ulong last, which cannot hold a negative value.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, float, nint, nint, ulong, Alea.cuDNN.Status>> SetDropoutDescriptor;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> DropoutForward;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> DropoutBackward;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.Status>> CreateRNNDescriptor;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.Status>> DestroyRNNDescriptor;
        /// <summary>
        /// SetRNNDescriptor takes two int values and an nint, then RNNInputMode, DirectionMode,
        /// RNNMode and DataType. The four enums are distinct types, so misordering them is a
        /// compile error, but the two ints can be swapped unnoticed.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, int, int, nint, Alea.cuDNN.RNNInputMode, Alea.cuDNN.DirectionMode, Alea.cuDNN.RNNMode, Alea.cuDNN.DataType, Alea.cuDNN.Status>> SetRNNDescriptor;
        /// <summary>
        /// GetRNNWorkspaceSize and GetRNNTrainingReserveSize share one signature, as do
        /// GetRNNLinLayerMatrixParams and GetRNNLinLayerBiasParams, so within each pair only the
        /// field name picks the call.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, int, nint, nint, Alea.cuDNN.Status>> GetRNNWorkspaceSize;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, int, nint, nint, Alea.cuDNN.Status>> GetRNNTrainingReserveSize;
        /// <summary>
        /// GetRNNParamsSize is the only RNN member whose DataType comes last, after four nint.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, Alea.cuDNN.DataType, Alea.cuDNN.Status>> GetRNNParamsSize;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, int, nint, nint, nint, int, nint, nint, Alea.cuDNN.Status>> GetRNNLinLayerMatrixParams;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, int, nint, nint, nint, int, nint, nint, Alea.cuDNN.Status>> GetRNNLinLayerBiasParams;
        /// <summary>
        /// RNNForwardInference takes nineteen parameters (two nint, an int, then sixteen nint), so
        /// it uses Alea.FuncEx. RNNForwardTraining and RNNBackwardData extend the same leading
        /// nint, nint, int pattern with more nint values.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<Alea.FuncEx<nint, nint, int, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> RNNForwardInference;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<Alea.FuncEx<nint, nint, int, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> RNNForwardTraining;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<Alea.FuncEx<nint, nint, int, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> RNNBackwardData;
        /// <summary>
        /// RNNBackwardWeights stays within sixteen parameters (two nint, an int, then twelve nint),
        /// so it uses System.Func.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, int, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> RNNBackwardWeights;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.DataType, int, int, int, int, Alea.cuDNN.Status>> FilterDescriptorFunction;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.DataType, Alea.cuDNN.TensorFormat, int, int, int, int, Alea.cuDNN.Status>> FilterFormatFunction;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> TransformFunction;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> SevenHandleFunction;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.DataType, int, nint, Alea.cuDNN.Status>> TensorFillFunction;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.DataType, Alea.cuDNN.TensorFormat, int, nint, Alea.cuDNN.Status>> TensorFormatFillFunction;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, int, nint, nint, nint, Alea.cuDNN.Status>> PoolingSetupFunction;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, int, nint, nint, nint, nint, Alea.cuDNN.Status>> PoolingSetupAltFunction;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.PoolingMode, int, int, int, int, int, int, Alea.cuDNN.Status>> PoolingDescriptorFunction;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.PoolingMode, Alea.cuDNN.NanPropagation, int, int, int, int, int, int, Alea.cuDNN.Status>> NanPoolingDescriptorFunction;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> ActivationSetupFunction;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> ActivationSetupAltFunction;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.PoolingMode, int, nint, nint, nint, Alea.cuDNN.Status>> PoolingForwardFunction;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.PoolingMode, Alea.cuDNN.NanPropagation, int, nint, nint, nint, Alea.cuDNN.Status>> NanPoolingForwardFunction;
        /// <summary>
        /// ReductionSetupFunction takes an nint, an int, then five nint. ReductionSetupAltFunction
        /// adds one more nint at the end.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, int, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> ReductionSetupFunction;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, int, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> ReductionSetupAltFunction;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.ActivationMode, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> ActivationForwardFunction;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> ActivationBackwardFunction;
        /// <summary>
        /// ActivationWideFunction has the same twelve parameters as ActivationBackward except that
        /// its second one is an ActivationMode instead of an nint.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.cuDNN.ActivationMode, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> ActivationWideFunction;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, nint, Alea.cuDNN.Status>> ActivationWideAltFunction;
        /// <summary>
        /// LoadedCount is neither readonly nor Lazy, so any code can change it at any time after
        /// type initialization. Code updating it from several threads needs Interlocked or a lock
        /// to keep increments exact.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static int LoadedCount;
    }
}

#pragma warning restore 1591
