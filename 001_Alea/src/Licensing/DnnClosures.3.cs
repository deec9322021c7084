namespace Licensing {
    using Alea;
    using Alea.cuDNN;
    using Microsoft.FSharp.Core;
    
    internal static partial class DnnClosures {
        
        [System.SerializableAttribute()]
        internal class LrnBackward<T> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.LRNDescriptor normDesc;
            public Alea.cuDNN.LRNMode lrnMode;
            public Alea.cuDNN.TensorDescriptor yDesc;
            public Alea.deviceptr<T> y;
            public Alea.cuDNN.TensorDescriptor dyDesc;
            public Alea.deviceptr<T> dy;
            public Alea.cuDNN.TensorDescriptor xDesc;
            public Alea.deviceptr<T> x;
            public Alea.cuDNN.TensorDescriptor dxDesc;
            public Alea.deviceptr<T> dx;
            /// <summary>
            /// alpha and beta are held as FSharpRef cells rather than plain values, so the object
            /// keeps a reference to the cell. If the caller changes the cell after construction,
            /// the later call reads the changed value.
            /// </summary>
            public Microsoft.FSharp.Core.FSharpRef<T> alpha;
            public Microsoft.FSharp.Core.FSharpRef<T> beta;
            internal LrnBackward(Alea.cuDNN.Dnn dnn, Alea.cuDNN.LRNDescriptor normDesc, Alea.cuDNN.LRNMode lrnMode, Alea.cuDNN.TensorDescriptor yDesc, Alea.deviceptr<T> y, Alea.cuDNN.TensorDescriptor dyDesc, Alea.deviceptr<T> dy, Alea.cuDNN.TensorDescriptor xDesc, Alea.deviceptr<T> x, Alea.cuDNN.TensorDescriptor dxDesc, Alea.deviceptr<T> dx, Microsoft.FSharp.Core.FSharpRef<T> alpha, Microsoft.FSharp.Core.FSharpRef<T> beta) {
                this.@this = dnn;
                this.normDesc = normDesc;
                this.lrnMode = lrnMode;
                this.yDesc = yDesc;
                this.y = y;
                this.dyDesc = dyDesc;
                this.dy = dy;
                this.xDesc = xDesc;
                this.x = x;
                this.dxDesc = dxDesc;
                this.dx = dx;
                this.alpha = alpha;
                this.beta = beta;
            }
        }
        
        /// <summary>
        /// Holds the inputs of a divisive normalization forward pass. means may be a separate
        /// device buffer; temp and temp2 are scratch buffers that the pass owns only for the
        /// duration of the call.
        /// </summary>
        [System.SerializableAttribute()]
        internal class DivNormForward<T> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.LRNDescriptor normDesc;
            public Alea.cuDNN.DivNormMode mode;
            public Alea.cuDNN.TensorDescriptor xDesc;
            public Alea.deviceptr<T> x;
            public Alea.deviceptr<T> means;
            public Alea.deviceptr<T> temp;
            public Alea.deviceptr<T> temp2;
            public Alea.cuDNN.TensorDescriptor yDesc;
            public Alea.deviceptr<T> y;
            public Microsoft.FSharp.Core.FSharpRef<T> alpha;
            public Microsoft.FSharp.Core.FSharpRef<T> beta;
            internal DivNormForward(Alea.cuDNN.Dnn dnn, Alea.cuDNN.LRNDescriptor normDesc, Alea.cuDNN.DivNormMode mode, Alea.cuDNN.TensorDescriptor xDesc, Alea.deviceptr<T> x, Alea.deviceptr<T> means, Alea.deviceptr<T> temp, Alea.deviceptr<T> temp2, Alea.cuDNN.TensorDescriptor yDesc, Alea.deviceptr<T> y, Microsoft.FSharp.Core.FSharpRef<T> alpha, Microsoft.FSharp.Core.FSharpRef<T> beta) {
                this.@this = dnn;
                this.normDesc = normDesc;
                this.mode = mode;
                this.xDesc = xDesc;
                this.x = x;
                this.means = means;
                this.temp = temp;
                this.temp2 = temp2;
                this.yDesc = yDesc;
                this.y = y;
                this.alpha = alpha;
                this.beta = beta;
            }
        }
        
        /// <summary>
        /// The backward pass writes two outputs, dx and dMeans, that share the single descriptor
        /// dXdMeansDesc, so both must have the same shape.
        /// </summary>
        [System.SerializableAttribute()]
        internal class DivNormBackward<T> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.LRNDescriptor normDesc;
            public Alea.cuDNN.DivNormMode mode;
            public Alea.cuDNN.TensorDescriptor xDesc;
            public Alea.deviceptr<T> x;
            public Alea.deviceptr<T> means;
            public Alea.deviceptr<T> dy;
            public Alea.deviceptr<T> temp;
            public Alea.deviceptr<T> temp2;
            public Alea.cuDNN.TensorDescriptor dXdMeansDesc;
            public Alea.deviceptr<T> dx;
            public Alea.deviceptr<T> dMeans;
            public Microsoft.FSharp.Core.FSharpRef<T> alpha;
            public Microsoft.FSharp.Core.FSharpRef<T> beta;
            internal DivNormBackward(Alea.cuDNN.Dnn dnn, Alea.cuDNN.LRNDescriptor normDesc, Alea.cuDNN.DivNormMode mode, Alea.cuDNN.TensorDescriptor xDesc, Alea.deviceptr<T> x, Alea.deviceptr<T> means, Alea.deviceptr<T> dy, Alea.deviceptr<T> temp, Alea.deviceptr<T> temp2, Alea.cuDNN.TensorDescriptor dXdMeansDesc, Alea.deviceptr<T> dx, Alea.deviceptr<T> dMeans, Microsoft.FSharp.Core.FSharpRef<T> alpha, Microsoft.FSharp.Core.FSharpRef<T> beta) {
                this.@this = dnn;
                this.normDesc = normDesc;
                this.mode = mode;
                this.xDesc = xDesc;
                this.x = x;
                this.means = means;
                this.dy = dy;
                this.temp = temp;
                this.temp2 = temp2;
                this.dXdMeansDesc = dXdMeansDesc;
                this.dx = dx;
                this.dMeans = dMeans;
                this.alpha = alpha;
                this.beta = beta;
            }
        }
        
        /// <summary>
        /// exponentialAverageFactor controls how far the running mean and variance move toward the
        /// batch statistics. A value of 1 replaces them, and a smaller value such as 0.1 keeps 90
        /// percent of the old value. resultSaveMean and resultSaveInvVariance hold the batch
        /// statistics that BatchNormBackwardOp later reads as savedMean and savedInvVariance.
        /// </summary>
        [System.SerializableAttribute()]
        internal class BatchNormForwardTraining<T> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.BatchNormMode mode;
            public Alea.cuDNN.TensorDescriptor xDesc;
            public Alea.deviceptr<T> x;
            public Alea.cuDNN.TensorDescriptor yDesc;
            public Alea.deviceptr<T> y;
            public Alea.cuDNN.TensorDescriptor bnScaleBiasMeanVarDesc;
            public Alea.deviceptr<T> bnScale;
            public Alea.deviceptr<T> bnBias;
            public double exponentialAverageFactor;
            public Alea.deviceptr<T> resultRunningMean;
            public Alea.deviceptr<T> resultRunningVariance;
            /// <summary>
            /// epsilon is added to the variance before the inverse square root. For example, a
            /// variance of 0 with an epsilon of 1e-5 gives a factor of about 316 instead of a
            /// division by zero. The backward pass must receive the same epsilon.
            /// </summary>
            public double epsilon;
            public Alea.deviceptr<T> resultSaveMean;
            public Alea.deviceptr<T> resultSaveInvVariance;
            public Microsoft.FSharp.Core.FSharpRef<T> alpha;
            public Microsoft.FSharp.Core.FSharpRef<T> beta;
            internal BatchNormForwardTraining(Alea.cuDNN.Dnn dnn, Alea.cuDNN.BatchNormMode mode, Alea.cuDNN.TensorDescriptor xDesc, Alea.deviceptr<T> x, Alea.cuDNN.TensorDescriptor yDesc, Alea.deviceptr<T> y, Alea.cuDNN.TensorDescriptor bnScaleBiasMeanVarDesc, Alea.deviceptr<T> bnScale, Alea.deviceptr<T> bnBias, double exponentialAverageFactor, Alea.deviceptr<T> resultRunningMean, Alea.deviceptr<T> resultRunningVariance, double epsilon, Alea.deviceptr<T> resultSaveMean, Alea.deviceptr<T> resultSaveInvVariance, Microsoft.FSharp.Core.FSharpRef<T> alpha, Microsoft.FSharp.Core.FSharpRef<T> beta) {
                this.@this = dnn;
                this.mode = mode;
                this.xDesc = xDesc;
                this.x = x;
                this.yDesc = yDesc;
                this.y = y;
                this.bnScaleBiasMeanVarDesc = bnScaleBiasMeanVarDesc;
                this.bnScale = bnScale;
                this.bnBias = bnBias;
                this.exponentialAverageFactor = exponentialAverageFactor;
                this.resultRunningMean = resultRunningMean;
                this.resultRunningVariance = resultRunningVariance;
                this.epsilon = epsilon;
                this.resultSaveMean = resultSaveMean;
                this.resultSaveInvVariance = resultSaveInvVariance;
                this.alpha = alpha;
                this.beta = beta;
            }
        }
        
        /// <summary>
        /// Uses stored estimates instead of batch statistics, so nothing is written back to
        /// estimatedMean or estimatedVariance.
        /// </summary>
        [System.SerializableAttribute()]
        internal class BatchNormForwardInference<T> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.BatchNormMode mode;
            public Alea.cuDNN.TensorDescriptor xDesc;
            public Alea.deviceptr<T> x;
            public Alea.cuDNN.TensorDescriptor yDesc;
            public Alea.deviceptr<T> y;
            public Alea.cuDNN.TensorDescriptor bnScaleBiasMeanVarDesc;
            public Alea.deviceptr<T> bnScale;
            public Alea.deviceptr<T> bnBias;
            public Alea.deviceptr<T> estimatedMean;
            public Alea.deviceptr<T> estimatedVariance;
            public double epsilon;
            public Microsoft.FSharp.Core.FSharpRef<T> alpha;
            public Microsoft.FSharp.Core.FSharpRef<T> beta;
            internal BatchNormForwardInference(Alea.cuDNN.Dnn dnn, Alea.cuDNN.BatchNormMode mode, Alea.cuDNN.TensorDescriptor xDesc, Alea.deviceptr<T> x, Alea.cuDNN.TensorDescriptor yDesc, Alea.deviceptr<T> y, Alea.cuDNN.TensorDescriptor bnScaleBiasMeanVarDesc, Alea.deviceptr<T> bnScale, Alea.deviceptr<T> bnBias, Alea.deviceptr<T> estimatedMean, Alea.deviceptr<T> estimatedVariance, double epsilon, Microsoft.FSharp.Core.FSharpRef<T> alpha, Microsoft.FSharp.Core.FSharpRef<T> beta) {
                this.@this = dnn;
                this.mode = mode;
                this.xDesc = xDesc;
                this.x = x;
                this.yDesc = yDesc;
                this.y = y;
                this.bnScaleBiasMeanVarDesc = bnScaleBiasMeanVarDesc;
                this.bnScale = bnScale;
                this.bnBias = bnBias;
                this.estimatedMean = estimatedMean;
                this.estimatedVariance = estimatedVariance;
                this.epsilon = epsilon;
                this.alpha = alpha;
                this.beta = beta;
            }
        }
        
        /// <summary>
        /// Two scaling pairs are kept separate. alphaDataDiff and betaDataDiff blend into dx, and
        /// alphaParamDiff and betaParamDiff blend into dBnScaleResult and dBnBiasResult, so each
        /// group of outputs can accumulate or be overwritten on its own.
        /// </summary>
        [System.SerializableAttribute()]
        internal class BatchNormBackwardOp<T> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.BatchNormMode mode;
            public Alea.cuDNN.TensorDescriptor xDesc;
            public Alea.deviceptr<T> x;
            public Alea.cuDNN.TensorDescriptor dyDesc;
            public Alea.deviceptr<T> dy;
            public Alea.cuDNN.TensorDescriptor dxDesc;
            public Alea.deviceptr<T> dx;
            public Alea.cuDNN.TensorDescriptor dBnScaleBiasDesc;
            public Alea.deviceptr<T> bnScale;
            public Alea.deviceptr<T> dBnScaleResult;
            public Alea.deviceptr<T> dBnBiasResult;
            public double epsilon;
            /// <summary>
            /// savedMean and savedInvVariance must come from the matching training forward pass on
            /// the same batch.
            /// </summary>
            public Alea.deviceptr<T> savedMean;
            public Alea.deviceptr<T> savedInvVariance;
            public Microsoft.FSharp.Core.FSharpRef<T> alphaDataDiff;
            public Microsoft.FSharp.Core.FSharpRef<T> betaDataDiff;
            public Microsoft.FSharp.Core.FSharpRef<T> alphaParamDiff;
            public Microsoft.FSharp.Core.FSharpRef<T> betaParamDiff;
            internal BatchNormBackwardOp(Alea.cuDNN.Dnn dnn, Alea.cuDNN.BatchNormMode mode, Alea.cuDNN.TensorDescriptor xDesc, Alea.deviceptr<T> x, Alea.cuDNN.TensorDescriptor dyDesc, Alea.deviceptr<T> dy, Alea.cuDNN.TensorDescriptor dxDesc, Alea.deviceptr<T> dx, Alea.cuDNN.TensorDescriptor dBnScaleBiasDesc, Alea.deviceptr<T> bnScale, Alea.deviceptr<T> dBnScaleResult, Alea.deviceptr<T> dBnBiasResult, double epsilon, Alea.deviceptr<T> savedMean, Alea.deviceptr<T> savedInvVariance, Microsoft.FSharp.Core.FSharpRef<T> alphaDataDiff, Microsoft.FSharp.Core.FSharpRef<T> betaDataDiff, Microsoft.FSharp.Core.FSharpRef<T> alphaParamDiff, Microsoft.FSharp.Core.FSharpRef<T> betaParamDiff) {
                this.@this = dnn;
                this.mode = mode;
                this.xDesc = xDesc;
                this.x = x;
                this.dyDesc = dyDesc;
                this.dy = dy;
                this.dxDesc = dxDesc;
                this.dx = dx;
                this.dBnScaleBiasDesc = dBnScaleBiasDesc;
                this.bnScale = bnScale;
                this.dBnScaleResult = dBnScaleResult;
                this.dBnBiasResult = dBnBiasResult;
                this.epsilon = epsilon;
                this.savedMean = savedMean;
                this.savedInvVariance = savedInvVariance;
                this.alphaDataDiff = alphaDataDiff;
                this.betaDataDiff = betaDataDiff;
                this.alphaParamDiff = alphaParamDiff;
                this.betaParamDiff = betaParamDiff;
            }
        }
        
        /// <summary>
        /// Produces the sampling grid from the affine parameters theta using the shape given by
        /// stDesc. No alpha or beta is captured because the grid is overwritten.
        /// </summary>
        [System.SerializableAttribute()]
        internal class SpatialGridForward<T> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.SpatialTransformerDescriptor stDesc;
            public Alea.deviceptr<T> theta;
            public Alea.deviceptr<T> grid;
            internal SpatialGridForward(Alea.cuDNN.Dnn dnn, Alea.cuDNN.SpatialTransformerDescriptor stDesc, Alea.deviceptr<T> theta, Alea.deviceptr<T> grid) {
                this.@this = dnn;
                this.stDesc = stDesc;
                this.theta = theta;
                this.grid = grid;
            }
            
            /// <summary>
            /// Calls the native routine through a lazily created delegate, so the first call per
            /// process creates it and later calls reuse it. Argument order is Dnn handle,
            /// transformer descriptor, theta pointer, grid pointer; swapping the last two would
            /// make the routine read the grid as the input.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit arg) {
                System.IntPtr dnnHandle = this.@this.handle;
                System.IntPtr descriptor = this.stDesc.Handle;
                System.IntPtr x = this.theta.handle;
                System.IntPtr dx = this.grid.handle;
                // cudnnSafeCall turns a non-success status into an exception, so nothing is
                // returned on failure and any partially written grid memory is left as the native
                // call left it.
                Alea.cuDNN.Interop.cudnnSafeCall(Alea.cuDNN.Interop.HandleTripleFunction.Value.Invoke(dnnHandle, descriptor, x, dx));
                // F# represents the Unit value as null, so returning null is the normal completion
                // value for an FSharpFunc from Unit to Unit.
                return null;
            }
        }
        
        [System.SerializableAttribute()]
        internal class SpatialGridBackward<T> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.SpatialTransformerDescriptor stDesc;
            public Alea.deviceptr<T> dgrid;
            public Alea.deviceptr<T> dtheta;
            internal SpatialGridBackward(Alea.cuDNN.Dnn dnn, Alea.cuDNN.SpatialTransformerDescriptor stDesc, Alea.deviceptr<T> dgrid, Alea.deviceptr<T> dtheta) {
                this.@this = dnn;
                this.stDesc = stDesc;
                this.dgrid = dgrid;
                this.dtheta = dtheta;
            }
            
            /// <summary>
            /// Mirrors SpatialGridForward but passes the gradient of the grid first and the
            /// gradient of theta second. The local names dy and dx stand for those two pointers in
            /// that order, and the native routine writes into the second one.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit arg) {
                System.IntPtr dnnHandle = this.@this.handle;
                System.IntPtr descriptor = this.stDesc.Handle;
                System.IntPtr dy = this.dgrid.handle;
                System.IntPtr dx = this.dtheta.handle;
                // A failing status raises through cudnnSafeCall, so the caller never sees Unit for
                // a call that did not succeed.
                Alea.cuDNN.Interop.cudnnSafeCall(Alea.cuDNN.Interop.HandleQuadFunction.Value.Invoke(dnnHandle, descriptor, dy, dx));
                return null;
            }
        }
        
        /// <summary>
        /// grid is the output of SpatialGridForward for the same stDesc; the sampler reads x at
        /// those positions and writes y.
        /// </summary>
        [System.SerializableAttribute()]
        internal class SpatialSamplerForward<T> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.SpatialTransformerDescriptor stDesc;
            public Alea.cuDNN.TensorDescriptor xDesc;
            public Alea.deviceptr<T> x;
            public Alea.deviceptr<T> grid;
            public Alea.cuDNN.TensorDescriptor yDesc;
            public Alea.deviceptr<T> y;
            public Microsoft.FSharp.Core.FSharpRef<T> alpha;
            public Microsoft.FSharp.Core.FSharpRef<T> beta;
            internal SpatialSamplerForward(Alea.cuDNN.Dnn dnn, Alea.cuDNN.SpatialTransformerDescriptor stDesc, Alea.cuDNN.TensorDescriptor xDesc, Alea.deviceptr<T> x, Alea.deviceptr<T> grid, Alea.cuDNN.TensorDescriptor yDesc, Alea.deviceptr<T> y, Microsoft.FSharp.Core.FSharpRef<T> alpha, Microsoft.FSharp.Core.FSharpRef<T> beta) {
                this.@this = dnn;
                this.stDesc = stDesc;
                this.xDesc = xDesc;
                this.x = x;
                this.grid = grid;
                this.yDesc = yDesc;
                this.y = y;
                this.alpha = alpha;
                this.beta = beta;
            }
        }
        
        /// <summary>
        /// Writes two gradients. alpha and beta scale dx, and alphaDgrid and betaDgrid scale dgrid,
        /// so each of the two results can be blended independently.
        /// </summary>
        [System.SerializableAttribute()]
        internal class SpatialSamplerBackward<T> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.SpatialTransformerDescriptor stDesc;
            public Alea.cuDNN.TensorDescriptor xDesc;
            public Alea.deviceptr<T> x;
            public Alea.cuDNN.TensorDescriptor dxDesc;
            public Alea.deviceptr<T> dx;
            public Alea.cuDNN.TensorDescriptor dyDesc;
            public Alea.deviceptr<T> dy;
            public Alea.deviceptr<T> grid;
            public Alea.deviceptr<T> dgrid;
            public Microsoft.FSharp.Core.FSharpRef<T> alpha;
            public Microsoft.FSharp.Core.FSharpRef<T> beta;
            public Microsoft.FSharp.Core.FSharpRef<T> alphaDgrid;
            public Microsoft.FSharp.Core.FSharpRef<T> betaDgrid;
            internal SpatialSamplerBackward(Alea.cuDNN.Dnn dnn, Alea.cuDNN.SpatialTransformerDescriptor stDesc, Alea.cuDNN.TensorDescriptor xDesc, Alea.deviceptr<T> x, Alea.cuDNN.TensorDescriptor dxDesc, Alea.deviceptr<T> dx, Alea.cuDNN.TensorDescriptor dyDesc, Alea.deviceptr<T> dy, Alea.deviceptr<T> grid, Alea.deviceptr<T> dgrid, Microsoft.FSharp.Core.FSharpRef<T> alpha, Microsoft.FSharp.Core.FSharpRef<T> beta, Microsoft.FSharp.Core.FSharpRef<T> alphaDgrid, Microsoft.FSharp.Core.FSharpRef<T> betaDgrid) {
                this.@this = dnn;
                this.stDesc = stDesc;
                this.xDesc = xDesc;
                this.x = x;
                this.dxDesc = dxDesc;
                this.dx = dx;
                this.dyDesc = dyDesc;
                this.dy = dy;
                this.grid = grid;
                this.dgrid = dgrid;
                this.alpha = alpha;
                this.beta = beta;
                this.alphaDgrid = alphaDgrid;
                this.betaDgrid = betaDgrid;
            }
        }
        
        /// <summary>
        /// Keeps the Dnn object together with an FSharpRef cell holding a native handle, so the
        /// handle value can be set or read through the shared cell.
        /// </summary>
        [System.SerializableAttribute()]
        internal class HandleHolder : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            public Alea.cuDNN.Dnn @this;
            public Microsoft.FSharp.Core.FSharpRef<System.IntPtr> handleRef;
            internal HandleHolder(Alea.cuDNN.Dnn dnn, Microsoft.FSharp.Core.FSharpRef<System.IntPtr> handleRef) {
                this.@this = dnn;
                this.handleRef = handleRef;
            }
        }
        
        [System.SerializableAttribute()]
        internal partial class DropoutForward2<T> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.DropoutDescriptor dropoutDesc;
            public Alea.cuDNN.TensorDescriptor xdesc;
            public Alea.deviceptr<T> x;
            public Alea.cuDNN.TensorDescriptor ydesc;
            public Alea.deviceptr<T> y;
            /// <summary>
            /// reserveSpace must be the same buffer and size used by the matching dropout backward
            /// call, because it records which elements were kept. reserveSpaceSizeInBytes is stored
            /// as IntPtr to match the native size type.
            /// </summary>
            public Alea.deviceptr<byte> reserveSpace;
            public System.IntPtr reserveSpaceSizeInBytes;
        }
    }
}
