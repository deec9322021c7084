namespace Alea.cuDNN
{
    using System;
    using Microsoft.FSharp.Core;

    /// <summary>
    /// Descriptor inherits from disposable object.
    /// </summary>
    [Serializable]
    public partial class FilterDescriptor : DisposableObject
    {
        internal IntPtr handle;

        public unsafe FilterDescriptor()
        {
            // Creates the native descriptor that Dispose releases.
            fixed (IntPtr* h = &handle) Interop.cudnnSafeCall(Interop.CreateFilterDescriptor.Value.Invoke((IntPtr)h));
        }

        /// <summary>
        /// When overridden in a derived class, releases the unmanaged resources used by that class, and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true value release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        public override void Dispose(bool disposing)
        {
            // The handle is compared against a sentinel value read from embedded data; only a
            // handle that differs from it is released, so a descriptor whose handle still holds
            // that value skips the native release.
            if (handle != (IntPtr)Licensing.EmbeddedData.ReadInt64(19716))
                try
                {
                    // The release status is checked rather than thrown, so a failed release is
                    // only reported on the console and disposal still continues to the base class.
                    var status = /* dispose_fun */ Interop.DestroyFilterDescriptor.Value.Invoke(handle);
                    if (status != Status.Success)
                        PrintfModule.PrintFormatLineToTextWriter(Console.Out, new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Status, Microsoft.FSharp.Core.Unit>, System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, Status>(Licensing.StringPool.ReadString(24322))).Invoke(status);
                }
                catch (Exception ex)
                {
                }
            // The base disposal runs whether or not the native release succeeded, so the managed
            // side is always marked disposed.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Handle.
        /// </summary>
        public IntPtr Handle
        {
            get
            {
                // The raw handle is returned as is; it stays valid only until Dispose releases it,
                // and callers must not release it themselves.
                return handle;
            }
        }

        /// <summary>
        /// <para>This function initializes a previously created filter descriptor object into a 4D filter. Filters layout must be contiguous in memory.</para>
        /// </summary>
        /// <param name="dataType">Data type.</param>
        /// <param name="format">Tensor format.</param>
        /// <param name="k">Number of output feature maps.</param>
        /// <param name="c">Number of input feature maps.</param>
        /// <param name="h">Height of each filter.</param>
        /// <param name="w">Width of each filter.</param>
        /// <remarks>
        /// <para>Parameters:</para>
        /// <para>filterDesc Handle to a previously created filter descriptor.</para>
        /// <para>dataType Data type.</para>
        /// <para>format Type of format. </para>
        /// <para>k Number of output feature maps.</para>
        /// <para>c Number of input feature maps</para>
        /// <para> h Height of each filter.</para>
        /// <para> w Width of each filter.</para>
        /// </remarks>
        public void Set4D(DataType dataType, TensorFormat format, int k, int c, int h, int w)
        {
            // cudnnSafeCall turns a failing native status into an exception, unlike Dispose, which
            // only prints it.
            Interop.cudnnSafeCall(Interop.cudnnSetFilter4dDescriptor
                (handle, dataType, format, k, c, h, w));
        }

        /// <summary>
        /// <para>This function initializes a previously created generic Filter descriptor object. Filters layout must be contiguous in memory.</para>
        /// </summary>
        /// <param name="dataType">Data type.</param>
        /// <param name="format">Type of format.</param>
        /// <param name="filterDimA">Dimension of the filter.</param>
        /// <remarks>
        /// <para>Parameters:</para>
        /// <para>filterDesc Handle to a previously created filter descriptor.</para>
        /// <para>dataType Data type.</para>
        /// <para>format Type of format. </para>
        /// <para>nbDims dimension of the filter. </para>
        /// <para>filterDimA Array of dimension nbDims containing the size of the filter for each dimension.</para>
        /// </remarks>
        public void SetND(DataType dataType, TensorFormat format, int[] filterDimA)
        {
            // The dimension count passed to the native call is taken from the array length, so
            // filterDimA must hold exactly one entry per filter dimension; a null array throws
            // before any native call.
            SetND(dataType, format, filterDimA.Length, filterDimA);
        }

        /// <summary>
        /// Explicit-rank form: nbDims entries of filterDimA are read.
        /// </summary>
        public unsafe void SetND(DataType dataType, TensorFormat format, int nbDims, int[] filterDimA)
        {
            fixed (int* dims = filterDimA)
                Interop.cudnnSafeCall(Interop.SetFilterNdDescriptor.Value.Invoke(handle, dataType, format, nbDims, (IntPtr)dims));
        }
    }

    /// <summary>
    /// Descriptor inherits from disposable object.
    /// </summary>
    [Serializable]
    public partial class ConvolutionDescriptor : DisposableObject
    {
        internal IntPtr handle;

        public unsafe ConvolutionDescriptor()
        {
            // Creates the native descriptor that Dispose releases.
            fixed (IntPtr* h = &handle) Interop.cudnnSafeCall(Interop.CreateConvolutionDescriptor.Value.Invoke((IntPtr)h));
        }

        /// <summary>
        /// When overridden in a derived class, releases the unmanaged resources used by that class, and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true value release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        public override void Dispose(bool disposing)
        {
            // Same sentinel check as the other descriptors, using its own embedded value; a handle
            // equal to it is never passed to the native release.
            if (handle != (IntPtr)Licensing.EmbeddedData.ReadInt64(19780))
                try
                {
                    var status = /* dispose_fun */ Interop.DestroyConvolutionDescriptor.Value.Invoke(handle);
                    // A failing status is printed to standard output instead of thrown, so
                    // disposal cannot fail because of the native library.
                    if (status != Status.Success)
                        PrintfModule.PrintFormatLineToTextWriter(Console.Out, new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Status, Microsoft.FSharp.Core.Unit>, System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, Status>(Licensing.StringPool.ReadString(24482))).Invoke(status);
                }
                catch (Exception ex)
                {
                }
            // Runs after the release attempt regardless of its outcome.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Handle.
        /// </summary>
        public IntPtr Handle
        {
            get
            {
                return handle;
            }
        }

        /// <summary>
        /// Filling the dimensions of the convolution descriptor
        /// </summary>
        /// <param name="pad_h">zero-padding height: number of zero-valued pixels that will be added to each of the input tensor's top and bottom rows.</param>
        /// <param name="pad_w">zero-padding width: number of zero-valued pixels that will be added to each of the input tensor's left and right columns.</param>
        /// <param name="u">Vertical filter stride.</param>
        /// <param name="v">Horizontal filter stride.</param>
        /// <param name="upscalex">Upscale the input in x-direction.</param>
        /// <param name="upscaley">Upscale the input in y-direction.</param>
        /// <param name="mode">Selects between CUDNN_CONVOLUTION and CUDNN_CROSS_CORRELATION.</param>
        /// <remarks>
        /// <para>Every call sets (overrides) all configuration values for the convolution descriptor.</para>
        /// <para>Vertical filter stride.</para>
        /// <para>Horizontal filter stride. Both the vertical and horizontal filter strides allow you to skip some points when applying the filter.</para>
        /// </remarks>
        public void Set2D(int pad_h, int pad_w, int u, int v, int upscalex, int upscaley, ConvolutionMode mode)
        {
            // Every call replaces the whole 2D configuration, so all seven values must be passed
            // even when only one changes.
            Interop.cudnnSafeCall(Interop.cudnnSetConvolution2dDescriptor
                (handle, pad_h, pad_w, u, v, upscalex, upscaley, mode));
        }

        /// <summary>
        /// This function initializes a previously created convolution descriptor object into a generic N-D correlation or convolution.
        /// </summary>
        /// <param name="padA">zero-padding height: number of zero-valued pixels having paddingDimension[i]</param>
        /// <param name="filterStrideA">filter stride.</param>
        /// <param name="upscaleA">upscale the input in each dimension.</param>
        /// <param name="mode">Selects between CUDNN_CONVOLUTION and CUDNN_CROSS_CORRELATION.</param>
        /// <param name="dataType">Selects the layout and datatype for the output tensor.</param>
        /// <remarks>
        /// <para>Every call sets (overrides) all configuration values for the convolution descriptor.</para>
        /// </remarks>
        public void SetND(int[] padA, int[] filterStrideA, int[] upscaleA, ConvolutionMode mode, DataType dataType)
        {
            // padA's length sets the dimension count, so filterStrideA and upscaleA must have at
            // least as many entries; the shorter arrays are not checked here.
            SetND(padA.Length, padA, filterStrideA, upscaleA, mode, dataType);
        }

        /// <summary>
        /// Explicit-rank form: arrayLength entries of each array are read.
        /// </summary>
        public unsafe void SetND(int arrayLength, int[] padA, int[] filterStrideA, int[] upscaleA, ConvolutionMode mode, DataType dataType)
        {
            fixed (int* pad = padA)
            fixed (int* stride = filterStrideA)
            fixed (int* upscale = upscaleA)
                Interop.cudnnSafeCall(Interop.SetConvolutionNdDescriptor.Value.Invoke(handle, arrayLength, (IntPtr)pad, (IntPtr)stride, (IntPtr)upscale, mode, dataType));
        }

        /// <summary>
        /// This function returns the dimensions of the resulting N-D tensor of a convolution.
        /// </summary>
        /// <param name="inputTensorDesc">Handle to the previously initialized input tensor descriptor.</param>
        /// <param name="filterDesc">Filter dimensions</param>
        /// <param name="tensorOutputDimA">Output dimensions</param>
        public void GetNDForwardOutputDim(TensorDescriptor inputTensorDesc, FilterDescriptor filterDesc, int[] tensorOutputDimA)
        {
            // The array length is passed as the number of output dimensions requested, so
            // tensorOutputDimA must be allocated with the expected rank before the call, and it is
            // filled in place.
            GetNDForwardOutputDim(inputTensorDesc, filterDesc, tensorOutputDimA.Length, tensorOutputDimA);
        }

        /// <summary>
        /// Explicit-rank form: nbDims output dimensions are written into tensorOutputDimA.
        /// </summary>
        public unsafe void GetNDForwardOutputDim(TensorDescriptor inputTensorDesc, FilterDescriptor filterDesc, int nbDims, int[] tensorOutputDimA)
        {
            fixed (int* dims = tensorOutputDimA)
                Interop.cudnnSafeCall(Interop.GetConvolutionNdForwardOutputDim.Value.Invoke(handle, inputTensorDesc.Handle, filterDesc.Handle, nbDims, (IntPtr)dims));
        }
    }

    /// <summary>
    /// Descriptor inherits from disposable object.
    /// </summary>
    [Serializable]
    public partial class PoolingDescriptor : DisposableObject
    {
        internal IntPtr handle;

        public unsafe PoolingDescriptor()
        {
            // Creates the native descriptor that Dispose releases.
            fixed (IntPtr* h = &handle) Interop.cudnnSafeCall(Interop.CreatePoolingDescriptor.Value.Invoke((IntPtr)h));
        }

        /// <summary>
        /// When overridden in a derived class, releases the unmanaged resources used by that class, and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true value release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        public override void Dispose(bool disposing)
        {
            // Only a handle different from the embedded sentinel value is released.
            if (handle != (IntPtr)Licensing.EmbeddedData.ReadInt64(19932))
                try
                {
                    var status = /* dispose_fun */ Interop.DestroyPoolingDescriptor.Value.Invoke(handle);
                    // Release failures are reported on the console and never surface as
                    // exceptions.
                    if (status != Status.Success)
                        PrintfModule.PrintFormatLineToTextWriter(Console.Out, new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Status, Microsoft.FSharp.Core.Unit>, System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, Status>(Licensing.StringPool.ReadString(25125))).Invoke(status);
                }
                catch (Exception ex)
                {
                }
            // Base disposal always follows, even after a failed or throwing release.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Handle.
        /// </summary>
        public IntPtr Handle
        {
            get
            {
                return handle;
            }
        }

        /// <summary>
        /// This function initializes a 2-d pooling descriptor object. The spatial pooling uses two-dimensional pooling.
        /// </summary>
        /// <param name="mode">Enumerant to specify the pooling mode.</param>
        /// <param name="maxpoolingNanOpt">Nan numbers propagation option.</param>
        /// <param name="windowHeight">Height of the pooling window.</param>
        /// <param name="windowWidth">Width of the pooling window.</param>
        /// <param name="verticalPadding">Size of vertical padding.</param>
        /// <param name="horizontalPadding">Size of horizontal padding.</param>
        /// <param name="verticalStride">Pooling vertical stride.</param>
        /// <param name="horizontalStride">Pooling horizontal stride.</param>
        /// <remarks>
        /// <para>Every call sets all configuration parameters for the 2D pooling descriptor.</para>
        /// </remarks>
        public void Set2D(PoolingMode mode, NanPropagation maxpoolingNanOpt, int windowHeight, int windowWidth, int verticalPadding, int horizontalPadding, int verticalStride, int horizontalStride)
        {
            // All eight pooling parameters are set together; a call overrides any previous 2D or
            // ND configuration of this descriptor.
            Interop.cudnnSafeCall(Interop.cudnnSetPooling2dDescriptor
                (handle, mode, maxpoolingNanOpt, windowHeight, windowWidth, verticalPadding, horizontalPadding, verticalStride, horizontalStride));
        }

        /// <summary>
        /// This function initializes a generic Nd pooling descriptor object. The spatial pooling is set up to operate on Nd (>= 4) feature maps using independent window size, padding, and stride size for each dimension.
        /// </summary>
        /// <param name="mode">Enumerant to specify the pooling mode.</param>
        /// <param name="maxpoolingNanOpt">Nan numbers propagation option.</param>
        /// <param name="windowDimA">Array of dimension nbDims containing the window size for each dimension</param>
        /// <param name="paddingA">Array of dimension nbDims containing the padding size for each dimension.</param>
        /// <param name="strideA">Array of dimension nbDims containing the stride size for each dimension.</param>
        /// <remarks>
        /// <para>Every call sets all configuration parameters for the ND pooling descriptor.</para>
        /// </remarks>
        public void SetND(PoolingMode mode, NanPropagation maxpoolingNanOpt, int[] windowDimA, int[] paddingA, int[] strideA)
        {
            // windowDimA's length sets the dimension count; paddingA and strideA must provide at
            // least that many entries.
            SetND(mode, maxpoolingNanOpt, windowDimA.Length, windowDimA, paddingA, strideA);
        }

        /// <summary>
        /// Explicit-rank form: nbDims entries of each array are read.
        /// </summary>
        public unsafe void SetND(PoolingMode mode, NanPropagation maxpoolingNanOpt, int nbDims, int[] windowDimA, int[] paddingA, int[] strideA)
        {
            fixed (int* window = windowDimA)
            fixed (int* padding = paddingA)
            fixed (int* stride = strideA)
                Interop.cudnnSafeCall(Interop.SetPoolingNdDescriptor.Value.Invoke(handle, mode, maxpoolingNanOpt, nbDims, (IntPtr)window, (IntPtr)padding, (IntPtr)stride));
        }
    }

    /// <summary>
    /// Descriptor inherits from disposable object.
    /// </summary>
    [Serializable]
    public class ActivationDescriptor : DisposableObject
    {
        internal IntPtr handle;

        public unsafe ActivationDescriptor()
        {
            // Creates the native descriptor that Dispose releases.
            fixed (IntPtr* h = &handle) Interop.cudnnSafeCall(Interop.CreateActivationDescriptor.Value.Invoke((IntPtr)h));
        }

        /// <summary>
        /// When overridden in a derived class, releases the unmanaged resources used by that class, and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true value release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        public override void Dispose(bool disposing)
        {
            // The release is skipped when the handle equals the embedded sentinel value.
            if (handle != (IntPtr)Licensing.EmbeddedData.ReadInt64(20096))
                try
                {
                    // The returned status is only inspected for reporting; it never stops
                    // disposal.
                    var status = /* dispose_fun */ Interop.DestroyActivationDescriptor.Value.Invoke(handle);
                    if (status != Status.Success)
                        PrintfModule.PrintFormatLineToTextWriter(Console.Out, new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Status, Microsoft.FSharp.Core.Unit>, System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, Status>(Licensing.StringPool.ReadString(25647))).Invoke(status);
                }
                catch (Exception ex)
                {
                }
            // Base disposal always runs after the release attempt.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Handle.
        /// </summary>
        public IntPtr Handle
        {
            get
            {
                return handle;
            }
        }

        /// <summary>
        /// This function initializes a previously created generic activation descriptor object.
        /// </summary>
        /// <param name="mode">Enumerant to specify the activation mode.</param>
        /// <param name="reluNanOpt">Nan propagation option for the relu function.</param>
        /// <param name="reluCeiling">Clipping ceiling when the clipped relu mode is chosen.</param>
        /// <remarks>
        /// <para>mode	Enumerant to specify the activation mode.</para>
        /// <para> reluNanOpt	Nan propagation option for the relu function.</para>
        /// <para>
        /// reluCeiling Clipping ceiling when the clipped relu mode is chosen. This parameter must be greater than or equal to 0.0, and the value 0.0 disables upper clipping.
        /// For example, setting it to 6.0 implements Krizhevsky's relu6 function.
        /// </para>
        /// </remarks>
        public void Set(ActivationMode mode, NanPropagation reluNanOpt, double reluCeiling)
        {
            // The field is copied into a local before the native call, so the call uses the handle
            // value read at this point.
            var handle_ = handle;

            // reluCeiling is only meaningful for the clipped relu mode; the native library
            // validates it and cudnnSafeCall throws on a rejected value.
            Interop.cudnnSafeCall(Interop.SetActivationDescriptor.Value.Invoke
                (handle_, mode, reluNanOpt, reluCeiling));
        }
    }

    /// <summary>
    /// Descriptor inherits from disposable object.
    /// </summary>
    [Serializable]
    public class LRNDescriptor : DisposableObject
    {
        internal IntPtr handle;

        public unsafe LRNDescriptor()
        {
            // Creates the native descriptor that Dispose releases.
            fixed (IntPtr* h = &handle) Interop.cudnnSafeCall(Interop.CreateLRNDescriptor.Value.Invoke((IntPtr)h));
        }

        /// <summary>
        /// When overridden in a derived class, releases the unmanaged resources used by that class, and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true value release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        public override void Dispose(bool disposing)
        {
            // Only a handle that differs from the embedded sentinel value is released.
            if (handle != (IntPtr)Licensing.EmbeddedData.ReadInt64(20128))
                try
                {
                    var status = /* dispose_fun */ Interop.DestroyLRNDescriptor.Value.Invoke(handle);
                    // A failed release is printed, not thrown.
                    if (status != Status.Success)
                        PrintfModule.PrintFormatLineToTextWriter(Console.Out, new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Status, Microsoft.FSharp.Core.Unit>, System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, Status>(Licensing.StringPool.ReadString(25811))).Invoke(status);
                }
                catch (Exception ex)
                {
                }
            // Base disposal always follows the release attempt.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Handle.
        /// </summary>
        public IntPtr Handle
        {
            get
            {
                return handle;
            }
        }

        /// <summary>
        /// Set LRN paramaters
        /// </summary>
        /// <param name="lrnN">Normalization window width in elements. LRN layer uses a window   and averages over space and among feature maps. </param>
        /// <param name="lrnAlpha">Values of double parameters alpha.</param>
        /// <param name="lrnBeta">beta an k are used as described in Krizhevsky's paper.</param>
        /// <param name="lrnK">k Weight factor on the square of every element.</param>
        /// <remarks>
        /// <para>Every call sets parameters for each of the local response normalization layer. The default values are LRN_MIN_N, LRN_MAX_N, LRN_DEFAULT_N for lrnN.</para>
        /// <para>Window. You should note that CuDNN LRN layer uses a window [center-lookBehind, center+lookAhead], where lookBehind = floor( (normSize-1)/2 ), lookAhead = normSize-lookBehind-1. So for n=10, the window is [k-4...k...k+5], but for n=9 the window is [k-4...k...k+4].</para>
        /// <para>Values of double parameters alpha, beta and k must be between LRN_MIN_K and LRN_MAX_K, LRN_MIN_BETA and LRN_MAX_BETA, LRN_MIN_ALPHA and LRN_MAX_ALPHA respectively.</para>
        /// <para>beta an k are used as described in Krizhevsky's paper: http://papers.nips.cc/paper/4824-imagenet-classification-with-deep-convolutional-neural-networks</para>
        /// <para>k Weight factor on the square of every element</para>
        /// </remarks>
        public void Set(uint lrnN, double lrnAlpha, double lrnBeta, double lrnK)
        {
            // lrnN is unsigned, so negative window widths cannot be passed; range limits on the
            // values are enforced by the native call and surface through cudnnSafeCall.
            Interop.cudnnSafeCall(Interop.cudnnSetLRNDescriptor
                (handle, lrnN, lrnAlpha, lrnBeta, lrnK));
        }
    }

    /// <summary>
    /// Descriptor inherits from disposable object.
    /// </summary>
    [Serializable]
    public class DropoutDescriptor : DisposableObject
    {
        internal IntPtr handle;

        public unsafe DropoutDescriptor()
        {
            // Creates the native descriptor that Dispose releases.
            fixed (IntPtr* h = &handle) Interop.cudnnSafeCall(Interop.CreateDropoutDescriptor.Value.Invoke((IntPtr)h));
        }

        /// <summary>
        /// When overridden in a derived class, releases the unmanaged resources used by that class, and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true value release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        public override void Dispose(bool disposing)
        {
            // The release is skipped when the handle equals the embedded sentinel value.
            if (handle != (IntPtr)Licensing.EmbeddedData.ReadInt64(20180))
                try
                {
                    var status = /* dispose_fun */ Interop.DestroyDropoutDescriptor.Value.Invoke(handle);
                    // A failed release is printed on the console and disposal continues.
                    if (status != Status.Success)
                        PrintfModule.PrintFormatLineToTextWriter(Console.Out, new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Status, Microsoft.FSharp.Core.Unit>, System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, Status>(Licensing.StringPool.ReadString(25947))).Invoke(status);
                }
                catch (Exception ex)
                {
                }
            // Base disposal always runs after the release attempt.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Handle.
        /// </summary>
        public IntPtr Handle
        {
            get
            {
                return handle;
            }
        }

        /// <summary>
        /// Initialize dropout descriptor
        /// </summary>
        /// <param name="dnn">Handle of cudnn context.</param>
        /// <param name="dropout">The probability value.</param>
        /// <param name="states">Pointer to user-allocated GPU memory that will hold random number generator states.</param>
        /// <param name="stateSizeInBytes">Specifies size in bytes of the provided memory buffer.</param>
        /// <param name="seed">Seed used to initialize random number generator states.</param>
        /// <remarks>
        /// <para>This function initializes a previously created dropout descriptor object.</para>
        /// <para>The amount of memory needed to store the states of cudnnDropout you can obtain by calling cudnnDropoutGetStatesSize(). States are necessary to generate random numbers used by the dropout layer.</para>
        /// <para>The probability value is the probability of any given value to be dropped.</para>
        /// <para>Random number seed value is preserved in the dropout descriptor and can be transferred from one descriptor to the other using cudnnDropoutCopyDescriptor.</para>
        /// <para>cudnnSetDropoutDescriptor() must be called prior to cudnnDropoutForward, with the same stateSizeInBytes and states.</para>
        /// </remarks>
        public void Set(Dnn dnn, float dropout, deviceptr<byte> states, IntPtr stateSizeInBytes, ulong seed)
        {
            // The native call is made inside the Gpu's Eval through a closure rather than
            // directly, so it runs in that Gpu's context; states and stateSizeInBytes must match
            // those later used for the dropout forward pass.
            dnn.Gpu.Eval<Unit>(new Licensing.DnnClosures.SetDropoutClosure(this, dnn, dropout, states, stateSizeInBytes, seed));
        }
    }

    /// <summary>
    /// Descriptor inherits from disposable object.
    /// </summary>
    [Serializable]
    public class RNNDescriptor : DisposableObject
    {
        internal IntPtr handle;

        public unsafe RNNDescriptor()
        {
            // Creates the native descriptor that Dispose releases.
            fixed (IntPtr* h = &handle) Interop.cudnnSafeCall(Interop.CreateRNNDescriptor.Value.Invoke((IntPtr)h));
        }

        /// <summary>
        /// When overridden in a derived class, releases the unmanaged resources used by that class, and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true value release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        public override void Dispose(bool disposing)
        {
            // Only a handle differing from the embedded sentinel value is released.
            if (handle != (IntPtr)Licensing.EmbeddedData.ReadInt64(20204))
                try
                {
                    var status = /* dispose_fun */ Interop.DestroyRNNDescriptor.Value.Invoke(handle);
                    // A failed release is reported on the console, never thrown.
                    if (status != Status.Success)
                        PrintfModule.PrintFormatLineToTextWriter(Console.Out, new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Status, Microsoft.FSharp.Core.Unit>, System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, Status>(Licensing.StringPool.ReadString(26099))).Invoke(status);
                }
                catch (Exception ex)
                {
                }
            // Base disposal always runs after the release attempt.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Handle.
        /// </summary>
        public IntPtr Handle
        {
            get
            {
                return handle;
            }
        }

        /// <summary>
        /// RNN descriptor
        /// </summary>
        /// <param name="hiddenSize">Size of the hidden state passed from one time-step to another. </param>
        /// <param name="numLayers">Number of stacked, fully connected RNN layers.</param>
        /// <param name="dropoutDesc">Descriptor of dropout operation applied to non-recurring and non-linear inputs of RNN, i.e. dropout is applied to input x(t) and hidden state that is input to layer i: h(t-1)_i (except i == 0, in which case h(t-1)_0 == hx). At the moment dropout will be set only if cudnnDropoutDescriptor_t dropoutDesc is not NULL and dropout descriptor is initialized with cudnnSetDropoutDescriptor().</param>
        /// <param name="inputMode">Specifies behavior of the first layer.</param>
        /// <param name="direction">Specifies recurrence pattern (i.e. bidirecrional)</param>
        /// <param name="mode">CUDNN_RNN_RELU, CUDNN_RNN_TANH, CUDNN_LSTM, CUDNN_GRU</param>
        /// <param name="dataType">Specifies the input, weights and output data type..</param>
        /// <remarks>
        /// <para>This function initializes a previously created RNN descriptor object.</para>
        /// <para>Approach 1: Using cudnnRNNForwardTraining, cudnnRNNBackwardData and cudnnRNNBackwardWeights</para>
        /// <para>1. After rnnDesc is initialized with cudnnSetRNNDescriptor().</para>
        /// <para>2. Finally, invokes the RNN computational functions, such as cudnnRNNForwardTraining()/cudnnRNNBackwardData()/cudnnRNNBackwardWeights() sequences per training iteration.</para>
        /// <para>Approach 2: Using cudnnRNNForwardInference</para>
        /// <para>1. It is also possible to use cudnnRNNForwardInference() ignoring output of cudnnGetRNNTrainingReserveSize and providing temporary buffers, if further RNN back-propagation is not planned in the future.</para>
        /// </remarks>
        public void Set(int hiddenSize, int numLayers, DropoutDescriptor dropoutDesc, RNNInputMode inputMode, DirectionMode direction, RNNMode mode, DataType dataType)
        {
            // dropoutDesc is dereferenced for its handle, so passing null throws a
            // NullReferenceException here rather than passing a null native descriptor.
            Interop.cudnnSafeCall(Interop.cudnnSetRNNDescriptor
                (handle, hiddenSize, numLayers, dropoutDesc.Handle, inputMode, direction, mode, dataType));
        }
    }

    /// <summary>
    /// Descriptor inherits from disposable object.
    /// </summary>
    [Serializable]
    public partial class SpatialTransformerDescriptor : DisposableObject
    {
        internal IntPtr handle;

        public unsafe SpatialTransformerDescriptor()
        {
            // Creates the native descriptor that Dispose releases.
            fixed (IntPtr* h = &handle) Interop.cudnnSafeCall(Interop.CreateSpatialTransformerDescriptor.Value.Invoke((IntPtr)h));
        }

        /// <summary>
        /// When overridden in a derived class, releases the unmanaged resources used by that class, and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true value release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        public override void Dispose(bool disposing)
        {
            // The release is skipped when the handle equals the embedded sentinel value.
            if (handle != (IntPtr)Licensing.EmbeddedData.ReadInt64(20228))
                try
                {
                    var status = /* dispose_fun */ Interop.DestroySpatialTransformerDescriptor.Value.Invoke(handle);
                    // A failed release is printed and disposal goes on.
                    if (status != Status.Success)
                        PrintfModule.PrintFormatLineToTextWriter(Console.Out, new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Status, Microsoft.FSharp.Core.Unit>, System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, Status>(Licensing.StringPool.ReadString(26235))).Invoke(status);
                }
                catch (Exception ex)
                {
                }
            // Base disposal always runs after the release attempt.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Handle.
        /// </summary>
        public IntPtr Handle
        {
            get
            {
                return handle;
            }
        }

        /// <summary>
        /// This function initializes the spatial transform descriptor for input tensors in NCHW format.
        /// </summary>
        /// <param name="samplerType">CUDNN_SAMPLER_BILINEAR only</param>
        /// <param name="dataType">Identify compute type.</param>
        /// <param name="dimA">Dimension.</param>
        /// <remarks>
        /// <para>Currently only 4-d tensors are supported.</para>
        /// <para>No error is returned in case of invalid dimensions, so user must check that dimensions passed to SpatialTfGridGeneratorForward() are the same as dimensions passed to cudnnSetSpatialTransformerNdDescriptor().</para>
        /// </remarks>
        public void Set(SamplerType samplerType, DataType dataType, int[] dimA)
        {
            // dimA's length becomes the dimension count passed on; a null array throws before the
            // native call.
            Set(samplerType, dataType, dimA.Length, dimA);
        }

        /// <summary>
        /// Explicit-rank form: nbDims entries of dimA are read.
        /// </summary>
        public unsafe void Set(SamplerType samplerType, DataType dataType, int nbDims, int[] dimA)
        {
            fixed (int* dims = dimA)
                Interop.cudnnSafeCall(Interop.SetSpatialTransformerNdDescriptor.Value.Invoke(handle, samplerType, dataType, nbDims, (IntPtr)dims));
        }
    }
}
