/*
 * Exposes cuDNN entry points to the rest of the library as lazily built delegates, plus thin
 * wrappers that call them. Each internal property returns the Lazy delegate held under the same
 * name in DnnClosures, so nothing behind a delegate is built until a caller first reads its Value.
 * The cudnn-prefixed methods read that Value and invoke it with their arguments unchanged, apart
 * from casting pinned descriptor-array pointers to IntPtr, and return the Status as it came back.
 * cudnnSafeCall turns any status other than Success into an exception. type2dtype maps a CLR
 * element type to the DataType that tensor, filter and convolution descriptors are set with.
 */
using System;
using Licensing;
using Microsoft.FSharp.Core;

namespace Alea.cuDNN
{
    [AutoOpen]
    public static partial class Interop
    {
        /// <summary>
        /// Maps the element type of a buffer to the cuDNN DataType used when setting descriptors
        /// for that buffer. Only double and float are mapped; any other type goes to the formatting
        /// branch below.
        /// </summary>
        public static DataType type2dtype(Type ty)
        {
            // Types are compared by exact identity, so typeof(float) (System.Single) gives FLOAT
            // and typeof(double) gives DOUBLE, while typeof(int) or typeof(decimal) match neither
            // test and fall through. A null ty also fails both comparisons and reaches the last
            // branch.
            if (ty == typeof(double)) return DataType.DOUBLE;
            else if (ty == typeof(float)) return DataType.FLOAT;
            else return PrintfModule.PrintFormatToStringThen<DataType, FSharpFunc<Type, DataType>>(new DataTypeFormatter(), new PrintfFormat<FSharpFunc<Type, DataType>, Unit, string, DataType, Type>("%A has no cuDNN data type")).Invoke(ty);
        }

        /// <summary>
        /// The native version result is pointer-sized, so it arrives as IntPtr rather than an int
        /// and must be converted by the caller.
        /// </summary>
        internal static Lazy<Func<IntPtr>> GetVersion
        {
            get { return DnnClosures.GetVersion; }
        }

        /// <summary>
        /// Returns a native pointer to the message text for a Status; the caller has to read it as
        /// a null-terminated C string, since no managed string is produced here.
        /// </summary>
        internal static Lazy<Func<Status, IntPtr>> GetErrorString
        {
            get { return DnnClosures.GetErrorString; }
        }

        /// <summary>
        /// Takes the address where the new handle is written; every handle made this way is meant
        /// to be released through DestroyHandle.
        /// </summary>
        internal static Lazy<Func<IntPtr, Status>> CreateHandle
        {
            get { return DnnClosures.CreateHandle; }
        }

        internal static Lazy<Func<IntPtr, Status>> DestroyHandle
        {
            get { return DnnClosures.DestroyHandle; }
        }

        /// <summary>
        /// Binds a handle to a CUDA stream so later calls on that handle are queued on it;
        /// GetStream writes the current stream through its second pointer.
        /// </summary>
        internal static Lazy<Func<IntPtr, IntPtr, Status>> SetStream
        {
            get { return DnnClosures.SetStream; }
        }

        internal static Lazy<Func<IntPtr, IntPtr, Status>> GetStream
        {
            get { return DnnClosures.GetStream; }
        }

        /// <summary>
        /// Creates a tensor descriptor through an out pointer; it stays unusable until one of the
        /// Set*Descriptor delegates below has filled it.
        /// </summary>
        internal static Lazy<Func<IntPtr, Status>> CreateTensorDescriptor
        {
            get { return DnnClosures.CreateTensorDescriptor; }
        }

        /// <summary>
        /// For the 4D setter the layout comes before the data type. SetFilter4dDescriptor takes
        /// them the other way round, so swapping the two enum arguments between these calls would
        /// not compile only if the enum types differ.
        /// </summary>
        internal static Lazy<Func<IntPtr, TensorFormat, DataType, int, int, int, int, Status>> SetTensor4dDescriptor
        {
            get { return DnnClosures.SetTensor4dDescriptor; }
        }

        /// <summary>
        /// Sets sizes and explicit element strides instead of a layout. For a packed NCHW tensor
        /// with n=1, c=3, h=4, w=5 the strides are wStride=1, hStride=5, cStride=20, nStride=60.
        /// </summary>
        internal static Lazy<Func<IntPtr, DataType, int, int, int, int, int, int, int, int, Status>> SetTensor4dDescriptorEx
        {
            get { return DnnClosures.SetTensor4dDescriptorEx; }
        }

        internal static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>> RunTenPointerOperation
        {
            get { return DnnClosures.RunTenPointerOperation; }
        }

        /// <summary>
        /// The int is the number of dimensions, and the two IntPtr arguments point to int arrays of
        /// that length holding sizes and strides; both arrays must stay in place until the call
        /// returns.
        /// </summary>
        internal static Lazy<Func<IntPtr, DataType, int, IntPtr, IntPtr, Status>> SetTensorNdDescriptor
        {
            get { return DnnClosures.SetTensorNdDescriptor; }
        }

        internal static Lazy<Func<IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, Status>> ConfigureLayerBuffers
        {
            get { return DnnClosures.ConfigureLayerBuffers; }
        }

        /// <summary>
        /// Releases a descriptor made by CreateTensorDescriptor; the handle must not be used after
        /// this.
        /// </summary>
        internal static Lazy<Func<IntPtr, Status>> DestroyTensorDescriptor
        {
            get { return DnnClosures.DestroyTensorDescriptor; }
        }

        /// <summary>
        /// In cuDNN's scaled operations the alpha and beta arguments are pointers to host scalars
        /// of the descriptor's data type, not the values themselves.
        /// </summary>
        internal static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>> TransformTensor
        {
            get { return DnnClosures.TransformTensor; }
        }

        internal static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>> AddTensor
        {
            get { return DnnClosures.AddTensor; }
        }

        internal static Lazy<Func<IntPtr, Status>> CreateOpTensorDescriptor
        {
            get { return DnnClosures.CreateOpTensorDescriptor; }
        }

        /// <summary>
        /// Fills an op-tensor descriptor with the operation, the compute type and how NaNs are
        /// propagated; OpTensor then reads this descriptor.
        /// </summary>
        internal static Lazy<Func<IntPtr, OpTensorOp, DataType, NanPropagation, Status>> SetOpTensorDescriptor
        {
            get { return DnnClosures.SetOpTensorDescriptor; }
        }

        internal static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, Status>> ScaleTensorBuffers
        {
            get { return DnnClosures.ScaleTensorBuffers; }
        }

        internal static Lazy<Func<IntPtr, Status>> DestroyOpTensorDescriptor
        {
            get { return DnnClosures.DestroyOpTensorDescriptor; }
        }

        /// <summary>
        /// Follows cuDNN's op-tensor order: handle, op descriptor, alpha1, A descriptor and data,
        /// alpha2, B descriptor and data, beta, C descriptor and data.
        /// </summary>
        internal static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>> OpTensor
        {
            get { return DnnClosures.OpTensor; }
        }

        internal static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, Status>> SetTensor
        {
            get { return DnnClosures.SetTensor; }
        }

        internal static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, Status>> ScaleTensor
        {
            get { return DnnClosures.ScaleTensor; }
        }

        internal static Lazy<Func<IntPtr, Status>> CreateFilterDescriptor
        {
            get { return DnnClosures.CreateFilterDescriptor; }
        }

        /// <summary>
        /// k is the number of output feature maps, c the number of input channels, and h and w the
        /// filter's spatial size.
        /// </summary>
        internal static Lazy<Func<IntPtr, DataType, TensorFormat, int, int, int, int, Status>> SetFilter4dDescriptor
        {
            get { return DnnClosures.SetFilter4dDescriptor; }
        }

        internal static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>> RunSevenPointerPlanAlt
        {
            get { return DnnClosures.RunSevenPointerPlanAlt; }
        }

        /// <summary>
        /// The int is the number of filter dimensions, and the last pointer is an int array of that
        /// length.
        /// </summary>
        internal static Lazy<Func<IntPtr, DataType, TensorFormat, int, IntPtr, Status>> SetFilterNdDescriptor
        {
            get { return DnnClosures.SetFilterNdDescriptor; }
        }

        internal static Lazy<Func<IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, Status>> SetActivationBuffers
        {
            get { return DnnClosures.SetActivationBuffers; }
        }

        internal static Lazy<Func<IntPtr, Status>> DestroyFilterDescriptor
        {
            get { return DnnClosures.DestroyFilterDescriptor; }
        }

        internal static Lazy<Func<IntPtr, Status>> CreateConvolutionDescriptor
        {
            get { return DnnClosures.CreateConvolutionDescriptor; }
        }

        /// <summary>
        /// Sets padding, strides and upscale factors, in that order, plus the mode; the variant
        /// below adds a compute DataType.
        /// </summary>
        internal static Lazy<Func<IntPtr, int, int, int, int, int, int, ConvolutionMode, Status>> SetConvolution2dDescriptor
        {
            get { return DnnClosures.SetConvolution2dDescriptor; }
        }

        internal static Lazy<Func<IntPtr, int, int, int, int, int, int, ConvolutionMode, DataType, Status>> SetConvolutionDescriptorWithType
        {
            get { return DnnClosures.SetConvolutionDescriptorWithType; }
        }

        internal static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>> RunEightPointerOperation
        {
            get { return DnnClosures.RunEightPointerOperation; }
        }

        internal static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>> RunNinePointerOperation
        {
            get { return DnnClosures.RunNinePointerOperation; }
        }

        internal static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>> RunSevenPointerOperationAlt
        {
            get { return DnnClosures.RunSevenPointerOperationAlt; }
        }

        /// <summary>
        /// The int gives the length of the three int arrays that follow, which hold padding,
        /// strides and upscale factors per dimension.
        /// </summary>
        internal static Lazy<Func<IntPtr, int, IntPtr, IntPtr, IntPtr, ConvolutionMode, DataType, Status>> SetConvolutionNdDescriptor
        {
            get { return DnnClosures.SetConvolutionNdDescriptor; }
        }

        internal static Lazy<Func<IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>> RunSevenPointerPlanB
        {
            get { return DnnClosures.RunSevenPointerPlanB; }
        }

        /// <summary>
        /// Writes the output tensor's dimensions, given as a count, into the int array at the last
        /// pointer, so the output buffer can be sized before ConvolutionForward.
        /// </summary>
        internal static Lazy<Func<IntPtr, IntPtr, IntPtr, int, IntPtr, Status>> GetConvolutionNdForwardOutputDim
        {
            get { return DnnClosures.GetConvolutionNdForwardOutputDim; }
        }

        internal static Lazy<Func<IntPtr, Status>> DestroyConvolutionDescriptor
        {
            get { return DnnClosures.DestroyConvolutionDescriptor; }
        }

        internal static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr, Status>> RunEightPointerPlan
        {
            get { return DnnClosures.RunEightPointerPlan; }
        }

        internal static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, Status>> RunThirteenPointerOperation
        {
            get { return DnnClosures.RunThirteenPointerOperation; }
        }

        /// <summary>
        /// Picks an algorithm from the handle, the input, filter, convolution and output
        /// descriptors, a preference and a pointer-sized memory limit; the choice is written
        /// through the last pointer.
        /// </summary>
        internal static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, ConvolutionFwdPreference, IntPtr, IntPtr, Status>> GetConvolutionForwardAlgorithm
        {
            get { return DnnClosures.GetConvolutionForwardAlgorithm; }
        }

        /// <summary>
        /// Given the chosen algorithm, writes the required workspace size in bytes through the last
        /// pointer.
        /// </summary>
        internal static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, ConvolutionFwdAlgo, IntPtr, Status>> GetConvolutionForwardWorkspaceSize
        {
            get { return DnnClosures.GetConvolutionForwardWorkspaceSize; }
        }

        /// <summary>
        /// Takes the algorithm and workspace size produced by the two calls above, so in cuDNN's
        /// usual sequence those run first and a workspace of that many bytes is allocated before
        /// this one.
        /// </summary>
        internal static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, ConvolutionFwdAlgo, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>> ConvolutionForward
        {
            get { return DnnClosures.ConvolutionForward; }
        }

        /// <summary>
        /// Accumulates the bias gradient from the output gradient, scaled by alpha and beta like
        /// the other operations.
        /// </summary>
        internal static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>> ConvolutionBackwardBias
        {
            get { return DnnClosures.ConvolutionBackwardBias; }
        }

        internal static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr, Status>> ConvolutionForwardWorkspace
        {
            get { return DnnClosures.ConvolutionForwardWorkspace; }
        }

        internal static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, Status>> RunThirteenPointerPlan
        {
            get { return DnnClosures.RunThirteenPointerPlan; }
        }

        /// <summary>
        /// The backward-filter trio mirrors the forward one: choose an algorithm, query its
        /// workspace size, then run with both.
        /// </summary>
        internal static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, ConvolutionBwdFilterPreference, IntPtr, IntPtr, Status>> GetConvolutionBackwardFilterAlgorithm
        {
            get { return DnnClosures.GetConvolutionBackwardFilterAlgorithm; }
        }

        internal static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, ConvolutionBwdFilterAlgo, IntPtr, Status>> GetConvolutionBackwardFilterWorkspaceSize
        {
            get { return DnnClosures.GetConvolutionBackwardFilterWorkspaceSize; }
        }

        internal static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, ConvolutionBwdFilterAlgo, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>> ConvolutionBackwardFilter
        {
            get { return DnnClosures.ConvolutionBackwardFilter; }
        }

        internal static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr, Status>> BackwardFilterWorkspace
        {
            get { return DnnClosures.BackwardFilterWorkspace; }
        }

        internal static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, Status>> RunThirteenPointerPlanB
        {
            get { return DnnClosures.RunThirteenPointerPlanB; }
        }

        /// <summary>
        /// Same algorithm, workspace size, run sequence for the gradient with respect to the input
        /// data.
        /// </summary>
        internal static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, ConvolutionBwdDataPreference, IntPtr, IntPtr, Status>> GetConvolutionBackwardDataAlgorithm
        {
            get { return DnnClosures.GetConvolutionBackwardDataAlgorithm; }
        }

        internal static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, ConvolutionBwdDataAlgo, IntPtr, Status>> GetConvolutionBackwardDataWorkspaceSize
        {
            get { return DnnClosures.GetConvolutionBackwardDataWorkspaceSize; }
        }

        internal static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, ConvolutionBwdDataAlgo, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>> ConvolutionBackwardData
        {
            get { return DnnClosures.ConvolutionBackwardData; }
        }

        internal static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>> RunSixPointerOperation
        {
            get { return DnnClosures.RunSixPointerOperation; }
        }

        /// <summary>
        /// The softmax algorithm and mode are plain enum arguments; the remaining pointers are
        /// alpha, input descriptor and data, beta, output descriptor and data.
        /// </summary>
        internal static Lazy<Func<IntPtr, SoftmaxAlgorithm, SoftmaxMode, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>> SoftmaxForward
        {
            get { return DnnClosures.SoftmaxForward; }
        }

        internal static Lazy<Func<IntPtr, SoftmaxAlgorithm, SoftmaxMode, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>> SoftmaxBackward
        {
            get { return DnnClosures.SoftmaxBackward; }
        }

        internal static Lazy<Func<IntPtr, Status>> CreatePoolingDescriptor
        {
            get { return DnnClosures.CreatePoolingDescriptor; }
        }

        /// <summary>
        /// Arguments follow the window, padding, stride order used by cudnnSetPooling2dDescriptor
        /// below.
        /// </summary>
        internal static Lazy<Func<IntPtr, PoolingMode, NanPropagation, int, int, int, int, int, int, Status>> SetPooling2dDescriptor
        {
            get { return DnnClosures.SetPooling2dDescriptor; }
        }

        internal static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>> RunNinePointerPlanB
        {
            get { return DnnClosures.RunNinePointerPlanB; }
        }

        /// <summary>
        /// The int is the number of pooling dimensions, and the three pointers are int arrays of
        /// that length for window size, padding and stride.
        /// </summary>
        internal static Lazy<Func<IntPtr, PoolingMode, NanPropagation, int, IntPtr, IntPtr, IntPtr, Status>> SetPoolingNdDescriptor
        {
            get { return DnnClosures.SetPoolingNdDescriptor; }
        }

        /// <summary>
        /// Reads a pooling descriptor back; the int is how many entries the caller's arrays can
        /// hold.
        /// </summary>
        internal static Lazy<Func<IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>> GetPoolingNdDescriptor
        {
            get { return DnnClosures.GetPoolingNdDescriptor; }
        }

        internal static Lazy<Func<IntPtr, IntPtr, int, IntPtr, Status>> SetScalarBuffer
        {
            get { return DnnClosures.SetScalarBuffer; }
        }

        internal static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>> RunSixPointerPlan
        {
            get { return DnnClosures.RunSixPointerPlan; }
        }

        internal static Lazy<Func<IntPtr, Status>> DestroyPoolingDescriptor
        {
            get { return DnnClosures.DestroyPoolingDescriptor; }
        }

        /// <summary>
        /// Uses the pooling descriptor set above; alpha and beta are host scalar pointers as in the
        /// other operations.
        /// </summary>
        internal static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>> PoolingForward
        {
            get { return DnnClosures.PoolingForward; }
        }

        internal static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>> PoolingBackward
        {
            get { return DnnClosures.PoolingBackward; }
        }

        internal static Lazy<Func<IntPtr, Status>> CreateActivationDescriptor
        {
            get { return DnnClosures.CreateActivationDescriptor; }
        }

        /// <summary>
        /// The double coefficient is passed through to cuDNN unchanged, next to the activation mode
        /// and NaN handling.
        /// </summary>
        internal static Lazy<Func<IntPtr, ActivationMode, NanPropagation, double, Status>> SetActivationDescriptor
        {
            get { return DnnClosures.SetActivationDescriptor; }
        }
    }
}

// The entry points that callers use as functions.
namespace Alea.cuDNN
{
    /// <summary>
    /// The cuDNN entry points that the descriptor and Dnn closures call by their library names.
    /// </summary>
    public static partial class Interop
    {
        /// <summary>
        /// Raises when a cuDNN call returns anything but Success, so the caller stops at the failing call.
        /// </summary>
        internal static void cudnnSafeCall(Status status)
        {
            // Callers wrap each Status-returning call in this; the message includes the returned
            // status, so the exception names what failed.
            if (status != Status.Success)
                throw new System.Exception(string.Format("cuDNN error: {0}", status));
        }

        internal static Status cudnnDropoutBackward(System.IntPtr handle, System.IntPtr dropoutDesc, System.IntPtr dydesc, System.IntPtr dy, System.IntPtr dxdesc, System.IntPtr dx, System.IntPtr reserveSpace, System.IntPtr reserveSpaceSizeInBytes)
        {
            // Like every wrapper below, this reads Value on each call; the delegate is built once
            // on the first read and reused afterwards.
            return DropoutBackward.Value.Invoke(handle, dropoutDesc, dydesc, dy, dxdesc, dx, reserveSpace, reserveSpaceSizeInBytes);
        }

        internal static Status cudnnDropoutForward(System.IntPtr handle, System.IntPtr dropoutDesc, System.IntPtr xdesc, System.IntPtr x, System.IntPtr ydesc, System.IntPtr y, System.IntPtr reserveSpace, System.IntPtr reserveSpaceSizeInBytes)
        {
            return DropoutForward.Value.Invoke(handle, dropoutDesc, xdesc, x, ydesc, y, reserveSpace, reserveSpaceSizeInBytes);
        }

        /// <summary>
        /// The descriptor arrays arrive as raw nint pointers, so the caller must keep them pinned
        /// for the whole call; cuDNN reads seqLength descriptors from each array.
        /// </summary>
        internal static unsafe Status cudnnRNNBackwardData(System.IntPtr handle, System.IntPtr rnnDesc, int seqLength, nint* yDescPinned, System.IntPtr y, nint* dyDescPinned, System.IntPtr dy, System.IntPtr dhyDesc, System.IntPtr dhy, System.IntPtr dcyDesc, System.IntPtr dcy, System.IntPtr wDesc, System.IntPtr w, System.IntPtr hxDesc, System.IntPtr hx, System.IntPtr cxDesc, System.IntPtr cx, nint* dxDescPinned, System.IntPtr dx, System.IntPtr dhxDesc, System.IntPtr dhx, System.IntPtr dcxDesc, System.IntPtr dcx, System.IntPtr workspace, System.IntPtr workSpaceSizeInBytes, System.IntPtr reserveSpace, System.IntPtr reserveSpaceSizeInBytes)
        {
            return RNNBackwardData.Value.Invoke(handle, rnnDesc, seqLength, (System.IntPtr)yDescPinned, y, (System.IntPtr)dyDescPinned, dy, dhyDesc, dhy, dcyDesc, dcy, wDesc, w, hxDesc, hx, cxDesc, cx, (System.IntPtr)dxDescPinned, dx, dhxDesc, dhx, dcxDesc, dcx, workspace, workSpaceSizeInBytes, reserveSpace, reserveSpaceSizeInBytes);
        }

        internal static unsafe Status cudnnRNNBackwardWeights(System.IntPtr handle, System.IntPtr rnnDesc, int seqLength, nint* xDescPinned, System.IntPtr x, System.IntPtr hxDesc, System.IntPtr hx, nint* yDescPinned, System.IntPtr y, System.IntPtr workspace, System.IntPtr workSpaceSizeInBytes, System.IntPtr dwDesc, System.IntPtr dw, System.IntPtr reserveSpace, System.IntPtr reserveSpaceSizeInBytes)
        {
            return RNNBackwardWeights.Value.Invoke(handle, rnnDesc, seqLength, (System.IntPtr)xDescPinned, x, hxDesc, hx, (System.IntPtr)yDescPinned, y, workspace, workSpaceSizeInBytes, dwDesc, dw, reserveSpace, reserveSpaceSizeInBytes);
        }

        /// <summary>
        /// Inference takes no reserve space, unlike cudnnRNNForwardTraining, whose reserve buffer
        /// is later passed to the backward calls.
        /// </summary>
        internal static unsafe Status cudnnRNNForwardInference(System.IntPtr handle, System.IntPtr rnnDesc, int seqLength, nint* xDescPinned, System.IntPtr x, System.IntPtr hxDesc, System.IntPtr hx, System.IntPtr cxDesc, System.IntPtr cx, System.IntPtr wDesc, System.IntPtr w, nint* yDescPinned, System.IntPtr y, System.IntPtr hyDesc, System.IntPtr hy, System.IntPtr cyDesc, System.IntPtr cy, System.IntPtr workspace, System.IntPtr workSpaceSizeInBytes)
        {
            return RNNForwardInference.Value.Invoke(handle, rnnDesc, seqLength, (System.IntPtr)xDescPinned, x, hxDesc, hx, cxDesc, cx, wDesc, w, (System.IntPtr)yDescPinned, y, hyDesc, hy, cyDesc, cy, workspace, workSpaceSizeInBytes);
        }

        /// <summary>
        /// The reserve-space buffer filled here is what cudnnRNNBackwardData and
        /// cudnnRNNBackwardWeights receive, so it must outlive those calls.
        /// </summary>
        internal static unsafe Status cudnnRNNForwardTraining(System.IntPtr handle, System.IntPtr rnnDesc, int seqLength, nint* xDescPinned, System.IntPtr x, System.IntPtr hxDesc, System.IntPtr hx, System.IntPtr cxDesc, System.IntPtr cx, System.IntPtr wDesc, System.IntPtr w, nint* yDescPinned, System.IntPtr y, System.IntPtr hyDesc, System.IntPtr hy, System.IntPtr cyDesc, System.IntPtr cy, System.IntPtr workspace, System.IntPtr workSpaceSizeInBytes, System.IntPtr reserveSpace, System.IntPtr reserveSpaceSizeInBytes)
        {
            return RNNForwardTraining.Value.Invoke(handle, rnnDesc, seqLength, (System.IntPtr)xDescPinned, x, hxDesc, hx, cxDesc, cx, wDesc, w, (System.IntPtr)yDescPinned, y, hyDesc, hy, cyDesc, cy, workspace, workSpaceSizeInBytes, reserveSpace, reserveSpaceSizeInBytes);
        }

        /// <summary>
        /// Despite its name, the first argument is the convolution descriptor being set, passed
        /// through as-is.
        /// </summary>
        internal static Status cudnnSetConvolution2dDescriptor(System.IntPtr handle, int pad_h, int pad_w, int u, int v, int upscalex, int upscaley, ConvolutionMode mode)
        {
            return SetConvolution2dDescriptor.Value.Invoke(handle, pad_h, pad_w, u, v, upscalex, upscaley, mode);
        }

        /// <summary>
        /// Sizes are pointer-sized IntPtr values matching native size_t, and the 64-bit seed is
        /// passed through unchanged.
        /// </summary>
        internal static Status cudnnSetDropoutDescriptor(System.IntPtr handle, System.IntPtr dnn, float dropout, System.IntPtr states, System.IntPtr stateSizeInBytes, ulong seed)
        {
            return SetDropoutDescriptor.Value.Invoke(handle, dnn, dropout, states, stateSizeInBytes, seed);
        }

        internal static Status cudnnSetFilter4dDescriptor(System.IntPtr handle, DataType dataType, TensorFormat format, int k, int c, int h, int w)
        {
            return SetFilter4dDescriptor.Value.Invoke(handle, dataType, format, k, c, h, w);
        }

        /// <summary>
        /// lrnN is unsigned here; the three doubles are passed in alpha, beta, k order.
        /// </summary>
        internal static Status cudnnSetLRNDescriptor(System.IntPtr handle, uint lrnN, double lrnAlpha, double lrnBeta, double lrnK)
        {
            return SetLRNDescriptor.Value.Invoke(handle, lrnN, lrnAlpha, lrnBeta, lrnK);
        }

        /// <summary>
        /// The first argument is the pooling descriptor; window, padding and stride pairs are given
        /// height first, then width.
        /// </summary>
        internal static Status cudnnSetPooling2dDescriptor(System.IntPtr handle, PoolingMode mode, NanPropagation maxpoolingNanOpt, int windowHeight, int windowWidth, int verticalPadding, int horizontalPadding, int verticalStride, int horizontalStride)
        {
            return SetPooling2dDescriptor.Value.Invoke(handle, mode, maxpoolingNanOpt, windowHeight, windowWidth, verticalPadding, horizontalPadding, verticalStride, horizontalStride);
        }

        /// <summary>
        /// The dropout descriptor set through cudnnSetDropoutDescriptor is passed in by handle, so
        /// it must already be configured.
        /// </summary>
        internal static Status cudnnSetRNNDescriptor(System.IntPtr handle, int hiddenSize, int numLayers, System.IntPtr dropoutDesc, RNNInputMode inputMode, DirectionMode direction, RNNMode mode, DataType dataType)
        {
            return SetRNNDescriptor.Value.Invoke(handle, hiddenSize, numLayers, dropoutDesc, inputMode, direction, mode, dataType);
        }

        /// <summary>
        /// Sizes follow n, c, h, w order after the layout and data type; a packed layout is
        /// implied, with strides derived by cuDNN.
        /// </summary>
        internal static Status cudnnSetTensor4dDescriptor(System.IntPtr handle, TensorFormat format, DataType dataType, int n, int c, int h, int w)
        {
            return SetTensor4dDescriptor.Value.Invoke(handle, format, dataType, n, c, h, w);
        }

        /// <summary>
        /// Gives strides explicitly in elements, allowing padded or interleaved buffers; each
        /// stride is independent of the format enum, which this variant does not take.
        /// </summary>
        internal static Status cudnnSetTensor4dDescriptorEx(System.IntPtr handle, DataType dataType, int n, int c, int h, int w, int nStride, int cStride, int hStride, int wStride)
        {
            return SetTensor4dDescriptorEx.Value.Invoke(handle, dataType, n, c, h, w, nStride, cStride, hStride, wStride);
        }
    }
}
