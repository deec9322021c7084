/*
 * Holds one native library handle per GPU device and exposes tensor, convolution, pooling,
 * activation, normalization, spatial-transformer, dropout and RNN operations on it. Each operation
 * packs its arguments into a DnnClosures closure and runs it through EvalGpu, which hands the
 * closure to the owning Gpu's Eval. Get caches instances by device id in a static
 * ConcurrentDictionary. The constructor creates the handle the same way, and Dispose runs another
 * closure while the handle is non-zero. Host scalars travel in FSharpRef cells, and results come
 * back in FSharpRef cells that are copied to out parameters.
 */
using System;
using System.Collections.Concurrent;
using Microsoft.FSharp.Core;
using Licensing;

namespace Alea.cuDNN
{
    /// <summary>
    /// Instance operations do no work of their own. They pass this object to a DnnClosures closure,
    /// so those closures reach gpu, streamOption and handle through it, and only through EvalGpu.
    /// </summary>
    [Serializable]
    public class Dnn : DisposableObject
    {
        /// <summary>
        /// Returns the cached Dnn for the Gpu's device, creating it on first request. The Gpu
        /// argument of a later call for the same device is ignored, because the stored instance
        /// keeps the Gpu it was first built with.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public static Dnn Get(Gpu gpu)
        {
            // The dictionary key is the device id, not the Gpu object, so two Gpu values on one
            // device share one Dnn.
            var id = gpu.Device.deviceId;

            // ConcurrentDictionary.GetOrAdd may run the factory more than once when threads race
            // on a new id, but only one result is stored and every caller gets that stored value.
            // A DnnFactory closure is allocated on each call, even when the id is already present.
            return instances.GetOrAdd
            (
                id,
                new Func<Int32, Dnn>(new DnnClosures.DnnFactory(gpu).CreateDnn)
            );
        }

        /// <summary>
        /// Creates the library handle on the device of gpu. Instances come from Get, one per
        /// device.
        /// </summary>
        internal Dnn(Gpu gpu, FSharpOption<Stream> streamOption)
        {
            // gpu and streamOption are set before the handle closure runs, because HandleGetter
            // receives this object and runs while the constructor is still executing.
            this.gpu = gpu;
            this.streamOption = streamOption;
            // The handle comes from a closure evaluated on the Gpu rather than a direct native
            // call, so it is created in that Gpu's context.
            this.handle = gpu.Eval<IntPtr>(new DnnClosures.HandleGetter(this));
        }

        /// <summary>
        /// The Gpu that created the handle. Every later closure runs on it through EvalGpu.
        /// </summary>
        internal Gpu gpu;

        [GpuManagedHostAccess(false, false)]
        public Gpu Gpu
        {
            get { return gpu; }
        }

        /// <summary>
        /// Optional stream stored next to the handle. The constructor accepts None or Some.
        /// </summary>
        internal FSharpOption<Stream> streamOption;

        /// <summary>
        /// Native handle, IntPtr.Zero when absent. Dispose checks it before running its closure.
        /// </summary>
        internal IntPtr handle;

        [GpuManagedHostAccess(false, false)]
        public IntPtr Handle
        {
            get { return handle; }
        }

        /// <summary>
        /// With a non-zero handle, runs CheckStatusClosure on the Gpu. Any exception from it is
        /// caught and dropped, so base.Dispose always runs. A zero handle skips the closure
        /// entirely.
        /// </summary>
        public override void Dispose(Boolean disposing)
        {
            if (handle != IntPtr.Zero)
            {
                try
                {
                    gpu.Eval<Unit>(new DnnClosures.CheckStatusClosure(this));
                }
                catch (Exception)
                {
                }
            }

            // Keeps gpu reachable at least until here, so it cannot be collected or finalized
            // while the closure above is still using it.
            GC.KeepAlive(gpu);

            base.Dispose(disposing);
        }

        /// <summary>
        /// One Dnn per device id, filled by Get. No code shown here assigns the dictionary itself.
        /// </summary>
        internal static ConcurrentDictionary<int, Dnn> instances;

        /// <summary>
        /// Read only by IsAvailable. Lazy computes the flag on first access and returns the cached
        /// value afterwards.
        /// </summary>
        internal static Lazy<bool> availability;

        /// <summary>
        /// The instance is made by the start-up of its module (DnnClosures).
        /// </summary>
        static Dnn()
        {
            // Reading a static member of DnnClosures runs that type's static initialization before
            // any Dnn static member is used. The discard keeps the read as a statement.
            _ = Licensing.DnnClosures.LoadedCount;
        }

        /// <summary>
        /// The first read evaluates the Lazy and caches its result; later reads return the same
        /// bool without re-evaluating.
        /// </summary>
        public static Boolean IsAvailable
        {
            get { return availability.Value; }
        }

        internal static Int32 initState;
        
        /// <summary>
        /// Same mapping as the Type overload, with typeof(T) supplied. For example,
        /// DataTypeOf&lt;float&gt;() equals DataTypeOf(typeof(float)).
        /// </summary>
        public static DataType DataTypeOf<T>()
        {
            return Interop.type2dtype(typeof(T));
        }

        public static DataType DataTypeOf(Type ty)
        {
            return Interop.type2dtype(ty);
        }

        /// <summary>
        /// Static and handle-free: the native call runs directly on the calling thread, not through
        /// EvalGpu. The returned status goes to Interop.cudnnSafeCall. derivedBnDesc is written and
        /// xDesc is only read; their order matters.
        /// </summary>
        public static void DeriveBNTensorDescriptor(TensorDescriptor derivedBnDesc, TensorDescriptor xDesc, BatchNormMode mode)
        {
            IntPtr derivedBnDesc1 = derivedBnDesc.Handle;
            IntPtr xDesc1 = xDesc.Handle;
            Interop.cudnnSafeCall(Interop.DeriveBNTensorDescriptor.Value(derivedBnDesc1, xDesc1, mode));
        }

        /// <summary>
        /// The closure writes a raw device address into pLinLayerMat, and that address is wrapped
        /// as deviceptr&lt;T&gt; afterwards. If the closure writes nothing, linLayerMat wraps
        /// IntPtr.Zero.
        /// </summary>
        public void GetRNNLinLayerMatrixParams<T>(RNNDescriptor rnnDesc, int layer, TensorDescriptor xDesc, FilterDescriptor wDesc, deviceptr<T> w, int linLayerId, FilterDescriptor linLayerMatDesc, out deviceptr<T> linLayerMat)
        {
            FSharpRef<IntPtr> pLinLayerMat = new FSharpRef<IntPtr>(default(IntPtr));

            this.EvalGpu<Unit>(new DnnClosures.RnnLinLayerMatrixClosure<T>(this, rnnDesc, layer, xDesc, wDesc, w, linLayerId, linLayerMatDesc, pLinLayerMat));

            // The cell is read only after EvalGpu returns, because the closure fills it during
            // evaluation.
            linLayerMat = new deviceptr<T>(pLinLayerMat.contents);
        }

        /// <summary>
        /// Same flow as GetRNNLinLayerMatrixParams, but the address comes back for the bias block
        /// described by linLayerBiasDesc.
        /// </summary>
        public void GetRNNLinLayerBiasParams<T>(RNNDescriptor rnnDesc, int layer, TensorDescriptor xDesc, FilterDescriptor wDesc, deviceptr<T> w, int linLayerId, FilterDescriptor linLayerBiasDesc, out deviceptr<T> linLayerBias)
        {
            FSharpRef<IntPtr> pLinLayerBias = new FSharpRef<IntPtr>(default(IntPtr));

            this.EvalGpu<Unit>(new DnnClosures.RnnLinLayerBiasClosure<T>(this, rnnDesc, layer, xDesc, wDesc, w, linLayerId, linLayerBiasDesc, pLinLayerBias));

            linLayerBias = new deviceptr<T>(pLinLayerBias.contents);
        }

        [GpuManagedHostAccess(false, false)]
        public void TransformTensor<T>(T alpha, TensorDescriptor xDesc, deviceptr<T> x, T beta, TensorDescriptor yDesc, deviceptr<T> y)
        {
            // Each host scalar goes into its own FSharpRef cell, the form the closure takes. The
            // closure's argument order puts the descriptors and pointers first and alpha and beta
            // last.
            FSharpRef<T> alpha1 = new FSharpRef<T>(alpha);
            FSharpRef<T> beta1 = new FSharpRef<T>(beta);

            this.EvalGpu<Unit>(new DnnClosures.TransformTensorClosure<T>(this, xDesc, x, yDesc, y, alpha1, beta1));
        }

        [GpuManagedHostAccess(false, false)]
        public void AddTensor<T>(T alpha, TensorDescriptor aDesc, deviceptr<T> A, T beta, TensorDescriptor cDesc, deviceptr<T> C)
        {
            // Same wrapping as TransformTensor. The closure gets aDesc, A, cDesc and C, followed
            // by the alpha and beta cells.
            FSharpRef<T> alpha1 = new FSharpRef<T>(alpha);
            FSharpRef<T> beta1 = new FSharpRef<T>(beta);

            this.EvalGpu<Unit>(new DnnClosures.AddTensorClosure<T>(this, aDesc, A, cDesc, C, alpha1, beta1));
        }

        [GpuManagedHostAccess(false, false)]
        public void OpTensor<T>(OpTensorDescriptor opTensorDesc, T alpha1, TensorDescriptor aDesc, deviceptr<T> A, T alpha2, TensorDescriptor bDesc, deviceptr<T> B, T beta, TensorDescriptor cDesc, deviceptr<T> C)
        {
            // Three separate cells: alpha1 scales A, alpha2 scales B and beta scales C. They are
            // passed in that order after all descriptors and pointers, so swapping them changes
            // the result.
            FSharpRef<T> alpha11 = new FSharpRef<T>(alpha1);
            FSharpRef<T> alpha21 = new FSharpRef<T>(alpha2);
            FSharpRef<T> beta1 = new FSharpRef<T>(beta);

            this.EvalGpu<Unit>(new DnnClosures.OpTensorClosure<T>(this, opTensorDesc, aDesc, A, bDesc, B, cDesc, C, alpha11, alpha21, beta1));
        }

        [GpuManagedHostAccess(false, false)]
        public void SetTensor<T>(TensorDescriptor yDesc, deviceptr<T> y, T valuePtr)
        {
            // valuePtr is a plain value despite its name. It is boxed into a cell here, like the
            // alpha and beta scalars.
            FSharpRef<T> valuePtr1 = new FSharpRef<T>(valuePtr);

            this.EvalGpu<Unit>(new DnnClosures.SetTensorClosure<T>(this, yDesc, y, valuePtr1));
        }

        [GpuManagedHostAccess(false, false)]
        public void ScaleTensor<T>(TensorDescriptor yDesc, deviceptr<T> y, T alpha)
        {
            FSharpRef<T> alpha1 = new FSharpRef<T>(alpha);

            this.EvalGpu<Unit>(new DnnClosures.ScaleTensorClosure<T>(this, yDesc, y, alpha1));
        }

        [GpuManagedHostAccess(false, false)]
        public void GetConvolutionForwardAlgorithm(TensorDescriptor xDesc, FilterDescriptor wDesc, ConvolutionDescriptor convDesc, TensorDescriptor yDesc, ConvolutionFwdPreference preference, IntPtr memoryLimitInBytes, out ConvolutionFwdAlgo algo)
        {
            // The cell starts at default(ConvolutionFwdAlgo), the enum value 0. If the closure
            // does not overwrite it, that value comes back as algo.
            FSharpRef<ConvolutionFwdAlgo> pAlgo = new FSharpRef<ConvolutionFwdAlgo>(default(ConvolutionFwdAlgo));
            // The algo returned here feeds GetConvolutionForwardWorkspaceSize. The size from that
            // call then sizes the workSpace buffer and workSpaceSizeInBytes passed to
            // ConvolutionForward with the same algo.
            this.EvalGpu<Unit>(new DnnClosures.ConvolutionAlgorithmClosure(this, xDesc, wDesc, convDesc, yDesc, preference, memoryLimitInBytes, pAlgo));
            algo = pAlgo.contents;
        }

        [GpuManagedHostAccess(false, false)]
        public void GetConvolutionForwardWorkspaceSize(TensorDescriptor xDesc, FilterDescriptor wDesc, ConvolutionDescriptor convDesc, TensorDescriptor yDesc, ConvolutionFwdAlgo algo, out IntPtr sizeInBytes)
        {
            // Sizes are IntPtr, so they match the platform's pointer width. An unwritten cell
            // returns IntPtr.Zero.
            FSharpRef<IntPtr> pSizeInBytes = new FSharpRef<IntPtr>(default(IntPtr));

            this.EvalGpu<Unit>(new DnnClosures.ConvolutionWorkspaceSizeClosure(this, xDesc, wDesc, convDesc, yDesc, algo, pSizeInBytes));

            sizeInBytes = pSizeInBytes.contents;
        }

        [GpuManagedHostAccess(false, false)]
        public void ConvolutionForward<T>(T alpha, TensorDescriptor xDesc, deviceptr<T> x, FilterDescriptor wDesc, deviceptr<T> w, ConvolutionDescriptor convDesc, ConvolutionFwdAlgo algo, deviceptr<byte> workSpace, IntPtr workSpaceSizeInBytes, T beta, TensorDescriptor yDesc, deviceptr<T> y)
        {
            // workSpace and workSpaceSizeInBytes pass through unchanged. Sizing them with the same
            // algo through GetConvolutionForwardWorkspaceSize is the caller's job.
            FSharpRef<T> alpha1 = new FSharpRef<T>(alpha);
            FSharpRef<T> beta1 = new FSharpRef<T>(beta);

            this.EvalGpu<Unit>(new DnnClosures.ConvolutionForwardClosure<T>(this, xDesc, x, wDesc, w, convDesc, algo, workSpace, workSpaceSizeInBytes, yDesc, y, alpha1, beta1));
        }

        [GpuManagedHostAccess(false, false)]
        public void ConvolutionBackwardBias<T>(T alpha, TensorDescriptor dyDesc, deviceptr<T> dy, T beta, TensorDescriptor dbDesc, deviceptr<T> db)
        {
            // Only the gradient dy and the bias gradient db take part; no filter or convolution
            // descriptor is involved.
            FSharpRef<T> alpha1 = new FSharpRef<T>(alpha);
            FSharpRef<T> beta1 = new FSharpRef<T>(beta);

            this.EvalGpu<Unit>(new DnnClosures.ConvolutionBackwardBiasClosure<T>(this, dyDesc, dy, dbDesc, db, alpha1, beta1));
        }

        [GpuManagedHostAccess(false, false)]
        public void GetConvolutionBackwardFilterAlgorithm(TensorDescriptor xDesc, TensorDescriptor dyDesc, ConvolutionDescriptor convDesc, FilterDescriptor dwDesc, ConvolutionBwdFilterPreference preference, IntPtr memoryLimitInBytes, out ConvolutionBwdFilterAlgo algo)
        {
            // Same out-cell flow as the forward algorithm query. Its result chains into
            // GetConvolutionBackwardFilterWorkspaceSize and then ConvolutionBackwardFilter.
            FSharpRef<ConvolutionBwdFilterAlgo> pAlgo = new FSharpRef<ConvolutionBwdFilterAlgo>(default(ConvolutionBwdFilterAlgo));

            this.EvalGpu<Unit>(new DnnClosures.ConvBwdFilterPreferenceClosure(this, xDesc, dyDesc, convDesc, dwDesc, preference, memoryLimitInBytes, pAlgo));

            algo = pAlgo.contents;
        }

        [GpuManagedHostAccess(false, false)]
        public void GetConvolutionBackwardFilterWorkspaceSize(TensorDescriptor xDesc, TensorDescriptor dyDesc, ConvolutionDescriptor convDesc, FilterDescriptor gradDesc, ConvolutionBwdFilterAlgo algo, out IntPtr sizeInBytes)
        {
            // The filter descriptor is named gradDesc here but sits in the dwDesc position of the
            // filter-gradient call.
            FSharpRef<IntPtr> pSizeInBytes = new FSharpRef<IntPtr>(default(IntPtr));

            this.EvalGpu<Unit>(new DnnClosures.ConvBwdFilterWorkSpaceSizeClosure(this, xDesc, dyDesc, convDesc, gradDesc, algo, pSizeInBytes));

            sizeInBytes = pSizeInBytes.contents;
        }

        [GpuManagedHostAccess(false, false)]
        public void ConvolutionBackwardFilter<T>(T alpha, TensorDescriptor xDesc, deviceptr<T> x, TensorDescriptor dyDesc, deviceptr<T> dy, ConvolutionDescriptor convDesc, ConvolutionBwdFilterAlgo algo, deviceptr<byte> workSpace, IntPtr workSpaceSizeInBytes, T beta, FilterDescriptor dwDesc, deviceptr<T> dw)
        {
            // dw is described by a FilterDescriptor, not a TensorDescriptor, while x and dy use
            // tensor descriptors.
            FSharpRef<T> alpha1 = new FSharpRef<T>(alpha);
            FSharpRef<T> beta1 = new FSharpRef<T>(beta);

            this.EvalGpu<Unit>(new DnnClosures.ConvBwdFilterExecClosure<T>(this, xDesc, x, dyDesc, dy, convDesc, algo, workSpace, workSpaceSizeInBytes, dwDesc, dw, alpha1, beta1));
        }

        [GpuManagedHostAccess(false, false)]
        public void GetConvolutionBackwardDataAlgorithm(FilterDescriptor wDesc, TensorDescriptor dyDesc, ConvolutionDescriptor convDesc, TensorDescriptor dxDesc, ConvolutionBwdDataPreference preference, IntPtr memoryLimitInBytes, out ConvolutionBwdDataAlgo algo)
        {
            // Same pattern for the data gradient. The returned algo chains into
            // GetConvolutionBackwardDataWorkspaceSize and ConvolutionBackwardData.
            FSharpRef<ConvolutionBwdDataAlgo> pAlgo = new FSharpRef<ConvolutionBwdDataAlgo>(default(ConvolutionBwdDataAlgo));

            this.EvalGpu<Unit>(new DnnClosures.ConvBwdDataPreferenceClosure(this, wDesc, dyDesc, convDesc, dxDesc, preference, memoryLimitInBytes, pAlgo));

            algo = pAlgo.contents;
        }

        [GpuManagedHostAccess(false, false)]
        public void GetConvolutionBackwardDataWorkspaceSize(FilterDescriptor wDesc, TensorDescriptor dyDesc, ConvolutionDescriptor convDesc, TensorDescriptor dxDesc, ConvolutionBwdDataAlgo algo, out IntPtr sizeInBytes)
        {
            // An unwritten cell leaves sizeInBytes at IntPtr.Zero.
            FSharpRef<IntPtr> pSizeInBytes = new FSharpRef<IntPtr>(default(IntPtr));

            this.EvalGpu<Unit>(new DnnClosures.ConvBwdDataWorkSpaceSizeClosure(this, wDesc, dyDesc, convDesc, dxDesc, algo, pSizeInBytes));

            sizeInBytes = pSizeInBytes.contents;
        }

        [GpuManagedHostAccess(false, false)]
        public void ConvolutionBackwardData<T>(T alpha, FilterDescriptor wDesc, deviceptr<T> w, TensorDescriptor dyDesc, deviceptr<T> dy, ConvolutionDescriptor convDesc, ConvolutionBwdDataAlgo algo, deviceptr<byte> workSpace, IntPtr workSpaceSizeInBytes, T beta, TensorDescriptor dxDesc, deviceptr<T> dx)
        {
            // The filter w is an input here, and dx is the output scaled by alpha and blended with
            // beta.
            FSharpRef<T> alpha1 = new FSharpRef<T>(alpha);
            FSharpRef<T> beta1 = new FSharpRef<T>(beta);

            this.EvalGpu<Unit>(new DnnClosures.ConvBwdDataExecClosure<T>(this, wDesc, w, dyDesc, dy, convDesc, algo, workSpace, workSpaceSizeInBytes, dxDesc, dx, alpha1, beta1));
        }

        [GpuManagedHostAccess(false, false)]
        public void SoftmaxForward<T>(SoftmaxAlgorithm algo, SoftmaxMode mode, T alpha, TensorDescriptor xDesc, deviceptr<T> x, T beta, TensorDescriptor yDesc, deviceptr<T> y)
        {
            // algo and mode go ahead of the descriptors in the closure; alpha and beta cells go
            // last.
            FSharpRef<T> alpha1 = new FSharpRef<T>(alpha);
            FSharpRef<T> beta1 = new FSharpRef<T>(beta);

            this.EvalGpu<Unit>(new DnnClosures.SoftmaxForwardClosure<T>(this, algo, mode, xDesc, x, yDesc, y, alpha1, beta1));
        }

        [GpuManagedHostAccess(false, false)]
        public void SoftmaxBackward<T>(SoftmaxAlgorithm algo, SoftmaxMode mode, T alpha, TensorDescriptor yDesc, deviceptr<T> y, TensorDescriptor dyDesc, deviceptr<T> dy, T beta, TensorDescriptor dxDesc, deviceptr<T> dx)
        {
            // Takes the forward output y and its gradient dy, and writes dx. The input x is not
            // passed.
            FSharpRef<T> alpha1 = new FSharpRef<T>(alpha);
            FSharpRef<T> beta1 = new FSharpRef<T>(beta);

            this.EvalGpu<Unit>(new DnnClosures.SoftmaxBackwardClosure<T>(this, algo, mode, yDesc, y, dyDesc, dy, dxDesc, dx, alpha1, beta1));
        }

        [GpuManagedHostAccess(false, false)]
        public void PoolingForward<T>(PoolingDescriptor poolingDesc, T alpha, TensorDescriptor xDesc, deviceptr<T> x, T beta, TensorDescriptor yDesc, deviceptr<T> y)
        {
            // poolingDesc comes first in the closure; the scalar cells come last.
            FSharpRef<T> alpha1 = new FSharpRef<T>(alpha);
            FSharpRef<T> beta1 = new FSharpRef<T>(beta);

            this.EvalGpu<Unit>(new DnnClosures.PoolingForwardClosure<T>(this, poolingDesc, xDesc, x, yDesc, y, alpha1, beta1));
        }

        [GpuManagedHostAccess(false, false)]
        public void PoolingBackward<T>(PoolingDescriptor poolingDesc, T alpha, TensorDescriptor yDesc, deviceptr<T> y, TensorDescriptor dyDesc, deviceptr<T> dy, TensorDescriptor xDesc, deviceptr<T> x, T beta, TensorDescriptor dxDesc, deviceptr<T> dx)
        {
            // Needs y, dy and x together to produce dx. The closure receives them in that order,
            // followed by dxDesc, dx and the cells.
            FSharpRef<T> alpha1 = new FSharpRef<T>(alpha);
            FSharpRef<T> beta1 = new FSharpRef<T>(beta);

            this.EvalGpu<Unit>(new DnnClosures.PoolingBackwardClosure<T>(this, poolingDesc, yDesc, y, dyDesc, dy, xDesc, x, dxDesc, dx, alpha1, beta1));
        }

        [GpuManagedHostAccess(false, false)]
        public void ActivationForward<T>(ActivationDescriptor activationDesc, T alpha, TensorDescriptor xDesc, deviceptr<T> x, T beta, TensorDescriptor yDesc, deviceptr<T> y)
        {
            // Same shape as PoolingForward, with an ActivationDescriptor instead of a
            // PoolingDescriptor.
            FSharpRef<T> alpha1 = new FSharpRef<T>(alpha);
            FSharpRef<T> beta1 = new FSharpRef<T>(beta);

            this.EvalGpu<Unit>(new DnnClosures.ActivationForwardClosure<T>(this, activationDesc, xDesc, x, yDesc, y, alpha1, beta1));
        }

        [GpuManagedHostAccess(false, false)]
        public void ActivationBackward<T>(ActivationDescriptor activationDesc, T alpha, TensorDescriptor yDesc, deviceptr<T> y, TensorDescriptor dyDesc, deviceptr<T> dy, TensorDescriptor xDesc, deviceptr<T> x, T beta, TensorDescriptor dxDesc, deviceptr<T> dx)
        {
            // Same argument layout as PoolingBackward. Each buffer is paired with its own
            // descriptor.
            FSharpRef<T> alpha1 = new FSharpRef<T>(alpha);
            FSharpRef<T> beta1 = new FSharpRef<T>(beta);

            this.EvalGpu<Unit>(new DnnClosures.ActivationBackwardClosure<T>(this, activationDesc, yDesc, y, dyDesc, dy, xDesc, x, dxDesc, dx, alpha1, beta1));
        }

        [GpuManagedHostAccess(false, false)]
        public void LRNCrossChannelForward<T>(LRNDescriptor normDesc, LRNMode lrnMode, T alpha, TensorDescriptor xDesc, deviceptr<T> x, T beta, TensorDescriptor yDesc, deviceptr<T> y)
        {
            // lrnMode is passed alongside normDesc; both go ahead of the tensors.
            FSharpRef<T> alpha1 = new FSharpRef<T>(alpha);
            FSharpRef<T> beta1 = new FSharpRef<T>(beta);

            this.EvalGpu<Unit>(new DnnClosures.LrnForwardClosure<T>(this, normDesc, lrnMode, xDesc, x, yDesc, y, alpha1, beta1));
        }

        [GpuManagedHostAccess(false, false)]
        public void LRNCrossChannelBackward<T>(LRNDescriptor normDesc, LRNMode lrnMode, T alpha, TensorDescriptor yDesc, deviceptr<T> y, TensorDescriptor dyDesc, deviceptr<T> dy, TensorDescriptor xDesc, deviceptr<T> x, T beta, TensorDescriptor dxDesc, deviceptr<T> dx)
        {
            // Same layout as the other backward calls: y, dy and x in, dx out.
            FSharpRef<T> alpha1 = new FSharpRef<T>(alpha);
            FSharpRef<T> beta1 = new FSharpRef<T>(beta);

            this.EvalGpu<Unit>(new DnnClosures.LrnBackward<T>(this, normDesc, lrnMode, yDesc, y, dyDesc, dy, xDesc, x, dxDesc, dx, alpha1, beta1));
        }

        [GpuManagedHostAccess(false, false)]
        public void DivisiveNormalizationForward<T>(LRNDescriptor normDesc, DivNormMode mode, T alpha, TensorDescriptor xDesc, deviceptr<T> x, deviceptr<T> means, deviceptr<T> temp, deviceptr<T> temp2, T beta, TensorDescriptor yDesc, deviceptr<T> y)
        {
            // x and y each have a descriptor, but means, temp and temp2 come with no descriptor of
            // their own.
            FSharpRef<T> alpha1 = new FSharpRef<T>(alpha);
            FSharpRef<T> beta1 = new FSharpRef<T>(beta);

            this.EvalGpu<Unit>(new DnnClosures.DivNormForward<T>(this, normDesc, mode, xDesc, x, means, temp, temp2, yDesc, y, alpha1, beta1));
        }

        [GpuManagedHostAccess(false, false)]
        public void DivisiveNormalizationBackward<T>(LRNDescriptor normDesc, DivNormMode mode, T alpha, TensorDescriptor xDesc, deviceptr<T> x, deviceptr<T> means, deviceptr<T> dy, deviceptr<T> temp, deviceptr<T> temp2, T beta, TensorDescriptor dXdMeansDesc, deviceptr<T> dx, deviceptr<T> dMeans)
        {
            // One descriptor, dXdMeansDesc, covers both outputs dx and dMeans. The inputs x, means
            // and dy, and the buffers temp and temp2, are passed alongside.
            FSharpRef<T> alpha1 = new FSharpRef<T>(alpha);
            FSharpRef<T> beta1 = new FSharpRef<T>(beta);

            this.EvalGpu<Unit>(new DnnClosures.DivNormBackward<T>(this, normDesc, mode, xDesc, x, means, dy, temp, temp2, dXdMeansDesc, dx, dMeans, alpha1, beta1));
        }

        [GpuManagedHostAccess(false, false)]
        public void BatchNormalizationForwardTraining<T>(BatchNormMode mode, T alpha, T beta, TensorDescriptor xDesc, deviceptr<T> x, TensorDescriptor yDesc, deviceptr<T> y, TensorDescriptor bnScaleBiasMeanVarDesc, deviceptr<T> bnScale, deviceptr<T> bnBias, double exponentialAverageFactor, deviceptr<T> resultRunningMean, deviceptr<T> resultRunningVariance, double epsilon, deviceptr<T> resultSaveMean, deviceptr<T> resultSaveInvVariance)
        {
            // Only alpha and beta are boxed. exponentialAverageFactor and epsilon pass as plain
            // doubles, and the five parameter buffers share bnScaleBiasMeanVarDesc.
            FSharpRef<T> alpha1 = new FSharpRef<T>(alpha);
            FSharpRef<T> beta1 = new FSharpRef<T>(beta);

            this.EvalGpu<Unit>(new DnnClosures.BatchNormForwardTraining<T>(this, mode, xDesc, x, yDesc, y, bnScaleBiasMeanVarDesc, bnScale, bnBias, exponentialAverageFactor, resultRunningMean, resultRunningVariance, epsilon, resultSaveMean, resultSaveInvVariance, alpha1, beta1));
        }

        [GpuManagedHostAccess(false, false)]
        public void BatchNormalizationForwardInference<T>(BatchNormMode mode, T alpha, T beta, TensorDescriptor xDesc, deviceptr<T> x, TensorDescriptor yDesc, deviceptr<T> y, TensorDescriptor bnScaleBiasMeanVarDesc, deviceptr<T> bnScale, deviceptr<T> bnBias, deviceptr<T> estimatedMean, deviceptr<T> estimatedVariance, double epsilon)
        {
            // Uses estimatedMean and estimatedVariance supplied by the caller instead of producing
            // running statistics. epsilon is again passed unboxed.
            FSharpRef<T> alpha1 = new FSharpRef<T>(alpha);
            FSharpRef<T> beta1 = new FSharpRef<T>(beta);

            this.EvalGpu<Unit>(new DnnClosures.BatchNormForwardInference<T>(this, mode, xDesc, x, yDesc, y, bnScaleBiasMeanVarDesc, bnScale, bnBias, estimatedMean, estimatedVariance, epsilon, alpha1, beta1));
        }

        [GpuManagedHostAccess(false, false)]
        public void BatchNormalizationBackward<T>(BatchNormMode mode, T alphaDataDiff, T betaDataDiff, T alphaParamDiff, T betaParamDiff, TensorDescriptor xDesc, deviceptr<T> x, TensorDescriptor dyDesc, deviceptr<T> dy, TensorDescriptor dxDesc, deviceptr<T> dx, TensorDescriptor dBnScaleBiasDesc, deviceptr<T> bnScale, deviceptr<T> dBnScaleResult, deviceptr<T> dBnBiasResult, double epsilon, deviceptr<T> savedMean, deviceptr<T> savedInvVariance)
        {
            // There are four separate cells. The data-diff pair scales dx, and the param-diff pair
            // scales the scale and bias results. All four go after the buffers, in the order
            // alphaDataDiff, betaDataDiff, alphaParamDiff, betaParamDiff.
            FSharpRef<T> alphaDataDiff1 = new FSharpRef<T>(alphaDataDiff);
            FSharpRef<T> betaDataDiff1 = new FSharpRef<T>(betaDataDiff);
            FSharpRef<T> alphaParamDiff1 = new FSharpRef<T>(alphaParamDiff);
            FSharpRef<T> betaParamDiff1 = new FSharpRef<T>(betaParamDiff);

            this.EvalGpu<Unit>(new DnnClosures.BatchNormBackwardOp<T>(this, mode, xDesc, x, dyDesc, dy, dxDesc, dx, dBnScaleBiasDesc, bnScale, dBnScaleResult, dBnBiasResult, epsilon, savedMean, savedInvVariance, alphaDataDiff1, betaDataDiff1, alphaParamDiff1, betaParamDiff1));
        }

        [GpuManagedHostAccess(false, false)]
        public void SpatialTfGridGeneratorForward<T>(SpatialTransformerDescriptor stDesc, deviceptr<T> theta, deviceptr<T> grid)
        {

            // No scalars are involved, so nothing is boxed: theta and grid pass straight through
            // with stDesc.
            this.EvalGpu<Unit>(new DnnClosures.SpatialGridForward<T>(this, stDesc, theta, grid));
        }

        [GpuManagedHostAccess(false, false)]
        public void SpatialTfGridGeneratorBackward<T>(SpatialTransformerDescriptor stDesc, deviceptr<T> dgrid, deviceptr<T> dtheta)
        {

            // Mirrors the forward grid call, with the gradient dgrid in and dtheta out.
            this.EvalGpu<Unit>(new DnnClosures.SpatialGridBackward<T>(this, stDesc, dgrid, dtheta));
        }

        [GpuManagedHostAccess(false, false)]
        public void SpatialTfSamplerForward<T>(SpatialTransformerDescriptor stDesc, T alpha, TensorDescriptor xDesc, deviceptr<T> x, deviceptr<T> grid, T beta, TensorDescriptor yDesc, deviceptr<T> y)
        {
            // grid has no descriptor of its own; only x and y are described.
            FSharpRef<T> alpha1 = new FSharpRef<T>(alpha);
            FSharpRef<T> beta1 = new FSharpRef<T>(beta);

            this.EvalGpu<Unit>(new DnnClosures.SpatialSamplerForward<T>(this, stDesc, xDesc, x, grid, yDesc, y, alpha1, beta1));
        }

        [GpuManagedHostAccess(false, false)]
        public void SpatialTfSamplerBackward<T>(SpatialTransformerDescriptor stDesc, T alpha, TensorDescriptor xDesc, deviceptr<T> x, T beta, TensorDescriptor dxDesc, deviceptr<T> dx, T alphaDgrid, TensorDescriptor dyDesc, deviceptr<T> dy, deviceptr<T> grid, T betaDgrid, deviceptr<T> dgrid)
        {
            // There are two scalar pairs: alpha and beta for dx, and alphaDgrid and betaDgrid for
            // dgrid. The closure takes all four cells in that order, after dgrid.
            FSharpRef<T> alpha1 = new FSharpRef<T>(alpha);
            FSharpRef<T> beta1 = new FSharpRef<T>(beta);
            FSharpRef<T> alphaDgrid1 = new FSharpRef<T>(alphaDgrid);
            FSharpRef<T> betaDgrid1 = new FSharpRef<T>(betaDgrid);

            this.EvalGpu<Unit>(new DnnClosures.SpatialSamplerBackward<T>(this, stDesc, xDesc, x, dxDesc, dx, dyDesc, dy, grid, dgrid, alpha1, beta1, alphaDgrid1, betaDgrid1));
        }

        [GpuManagedHostAccess(false, false)]
        public void DropoutGetStatesSize(out IntPtr sizeInBytes)
        {
            // Takes no descriptors, only the handle carried by this object. The closure writes the
            // byte count into the cell.
            FSharpRef<IntPtr> pSizeInBytes = new FSharpRef<IntPtr>(default(IntPtr));

            // HandleHolder receives this object and the size cell. An unwritten cell returns
            // IntPtr.Zero.
            this.EvalGpu<Unit>(new DnnClosures.HandleHolder(this, pSizeInBytes));

            sizeInBytes = pSizeInBytes.contents;
        }

        [GpuManagedHostAccess(false, false)]
        public void DropoutForward<T>(DropoutDescriptor dropoutDesc, TensorDescriptor xdesc, deviceptr<T> x, TensorDescriptor ydesc, deviceptr<T> y, deviceptr<byte> reserveSpace, IntPtr reserveSpaceSizeInBytes)
        {

            // There are no scalars, so nothing is boxed. reserveSpace and its size pass through
            // unchanged.
            this.EvalGpu<Unit>(new DnnClosures.DropoutForwardClosure<T>(this, dropoutDesc, xdesc, x, ydesc, y, reserveSpace, reserveSpaceSizeInBytes));
        }

        [GpuManagedHostAccess(false, false)]
        public void DropoutBackward<T>(DropoutDescriptor dropoutDesc, TensorDescriptor dydesc, deviceptr<T> dy, TensorDescriptor dxdesc, deviceptr<T> dx, deviceptr<byte> reserveSpace, IntPtr reserveSpaceSizeInBytes)
        {

            // Takes reserveSpace and its size like DropoutForward. dy and dx keep their own
            // descriptors.
            this.EvalGpu<Unit>(new DnnClosures.DropoutBackwardClosure<T>(this, dropoutDesc, dydesc, dy, dxdesc, dx, reserveSpace, reserveSpaceSizeInBytes));
        }

        [GpuManagedHostAccess(false, false)]
        public void GetRNNParamsSize(RNNDescriptor rnnDesc, TensorDescriptor xDesc, out IntPtr sizeInBytes, DataType dataType)
        {
            // The public parameter order (sizeInBytes before dataType) differs from the closure's
            // order (dataType before the cell).
            FSharpRef<IntPtr> pSizeInBytes = new FSharpRef<IntPtr>(default(IntPtr));

            this.EvalGpu<Unit>(new DnnClosures.RnnStateSizeClosure(this, rnnDesc, xDesc, dataType, pSizeInBytes));

            sizeInBytes = pSizeInBytes.contents;
        }

        /// <summary>
        /// The single route from instance methods to the Gpu. func runs through gpu.Eval and its
        /// result is returned unchanged. Operations with no result use Unit and discard the value.
        /// </summary>
        internal T EvalGpu<T>(FSharpFunc<Unit, T> func)
        {
            return gpu.Eval<T>(func);
        }
    }
}
