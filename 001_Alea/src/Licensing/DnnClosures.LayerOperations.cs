/*
 * Wraps single cuDNN operations (local response and divisive normalization, batch normalization,
 * spatial transformer grid and sampler, backward convolution, softmax, pooling, activation, and a
 * dropout state query) as F# unit-to-unit function objects that keep every argument in public
 * fields and make the native call only when Invoke runs. Each constructor copies its arguments
 * into fields unchanged. Invoke reads the handles of the stored Dnn, descriptors and device
 * pointers and passes them to the matching Interop binding, with the Dnn handle first. Scale
 * factors sit in F# reference cells and reach the library through CallWithScalars, which pins
 * them, passes their addresses in the order given and checks the status. Query closures instead
 * receive their answer in a stack local, copy it into a caller-supplied cell, and leave the caller
 * to read that cell after Invoke returns.
 */
namespace Licensing {
    using Alea;
    using Alea.cuDNN;
    using Microsoft.FSharp.Core;
    
    internal static partial class DnnClosures {
        
        /// <summary>
        /// Deferred backward pass of cross-channel local response normalization. Given the forward
        /// output y, its gradient dy and the forward input x, it writes the input gradient into dx,
        /// scaled by the two host factors in alpha and beta.
        /// </summary>
        [System.SerializableAttribute()]
        internal class LrnBackward<T> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            /// <summary>
            /// Supplies the library handle that goes first in the native call. Every closure class
            /// here keeps its Dnn in a field with this name.
            /// </summary>
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.LRNDescriptor normDesc;
            public Alea.cuDNN.LRNMode lrnMode;
            public Alea.cuDNN.TensorDescriptor yDesc;
            /// <summary>
            /// Each device pointer is stored beside the descriptor that precedes it. Invoke passes
            /// the descriptor's Handle and the pointer's handle next to each other, so a descriptor
            /// must describe the buffer it is paired with.
            /// </summary>
            public Alea.deviceptr<T> y;
            public Alea.cuDNN.TensorDescriptor dyDesc;
            public Alea.deviceptr<T> dy;
            public Alea.cuDNN.TensorDescriptor xDesc;
            public Alea.deviceptr<T> x;
            public Alea.cuDNN.TensorDescriptor dxDesc;
            public Alea.deviceptr<T> dx;
            /// <summary>
            /// The cells are captured, not their values. CallWithScalars reads contents only when
            /// Invoke runs, so a value stored into a cell after construction but before Invoke is
            /// the one the library sees.
            /// </summary>
            public Microsoft.FSharp.Core.FSharpRef<T> alpha;
            public Microsoft.FSharp.Core.FSharpRef<T> beta;
            /// <summary>
            /// Only stores its arguments. No descriptor, pointer or cell is checked here, so a bad
            /// argument shows up only when Invoke makes the native call.
            /// </summary>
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

            /// <summary>
            /// The scale factors are read by the library from host memory, pinned for the call.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
                // Position decides meaning: alpha is pinned first and arrives as scalars[0], just
                // before yDesc; beta is second and arrives as scalars[1], just before dxDesc.
                // Swapping the two cells in the argument list after the lambda would swap the
                // factors. In cuDNN's usual blending, alpha 1 with beta 0 overwrites dx, while
                // beta 1 adds the result to what dx already holds.
                DnnClosures.CallWithScalars<T>(scalars => Alea.cuDNN.Interop.LRNCrossChannelBackward.Value.Invoke(this.@this.handle, this.normDesc.Handle, this.lrnMode, scalars[0], this.yDesc.Handle, this.y.handle, this.dyDesc.Handle, this.dy.handle, this.xDesc.Handle, this.x.handle, scalars[1], this.dxDesc.Handle, this.dx.handle), this.alpha, this.beta);
                // F# represents unit as null at run time, so returning null is the unit result
                // that FSharpFunc<Unit, Unit> expects.
                return null;
            }
        }
        
        /// <summary>
        /// Deferred forward divisive normalization of x into y. It takes the normalization
        /// descriptor, a DivNormMode and three extra device buffers (means, temp, temp2), plus
        /// alpha and beta as host scale factors.
        /// </summary>
        [System.SerializableAttribute()]
        internal class DivNormForward<T> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.LRNDescriptor normDesc;
            public Alea.cuDNN.DivNormMode mode;
            public Alea.cuDNN.TensorDescriptor xDesc;
            public Alea.deviceptr<T> x;
            /// <summary>
            /// means, temp and temp2 have no descriptors of their own. In the native call they
            /// follow x directly after xDesc, so they are laid out by the shape that xDesc
            /// describes.
            /// </summary>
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

            /// <summary>
            /// The scale factors are read by the library from host memory, pinned for the call.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
                // alpha reaches the call as scalars[0], ahead of xDesc, and beta as scalars[1],
                // ahead of yDesc. The three buffers between x and beta are passed through by
                // handle, and the library reads or writes their device memory directly.
                DnnClosures.CallWithScalars<T>(scalars => Alea.cuDNN.Interop.DivisiveNormalizationForward.Value.Invoke(this.@this.handle, this.normDesc.Handle, this.mode, scalars[0], this.xDesc.Handle, this.x.handle, this.means.handle, this.temp.handle, this.temp2.handle, scalars[1], this.yDesc.Handle, this.y.handle), this.alpha, this.beta);
                return null;
            }
        }
        
        /// <summary>
        /// Deferred backward divisive normalization. From x, means, the output gradient dy and two
        /// work buffers, it writes gradients into dx and dMeans, scaled by alpha and beta.
        /// </summary>
        [System.SerializableAttribute()]
        internal class DivNormBackward<T> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.LRNDescriptor normDesc;
            public Alea.cuDNN.DivNormMode mode;
            public Alea.cuDNN.TensorDescriptor xDesc;
            public Alea.deviceptr<T> x;
            public Alea.deviceptr<T> means;
            /// <summary>
            /// dy, like means, temp and temp2, follows x in the call without a descriptor of its
            /// own, so it shares the shape that xDesc describes.
            /// </summary>
            public Alea.deviceptr<T> dy;
            public Alea.deviceptr<T> temp;
            public Alea.deviceptr<T> temp2;
            /// <summary>
            /// The single descriptor used for both outputs: in the call it is followed by dx and
            /// then dMeans, so the two gradient buffers must share this layout.
            /// </summary>
            public Alea.cuDNN.TensorDescriptor dXdMeansDesc;
            public Alea.deviceptr<T> dx;
            public Alea.deviceptr<T> dMeans;
            public Microsoft.FSharp.Core.FSharpRef<T> alpha;
            public Microsoft.FSharp.Core.FSharpRef<T> beta;
            /// <summary>
            /// Fourteen parameters stored one to one. The order of dx before dMeans here is the
            /// order in which they reach the library.
            /// </summary>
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

            /// <summary>
            /// The scale factors are read by the library from host memory, pinned for the call.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
                // scalars[0] is alpha, placed after mode. scalars[1] is beta, placed after temp2
                // and before dXdMeansDesc. The remaining handles are passed in the order the
                // fields are declared.
                DnnClosures.CallWithScalars<T>(scalars => Alea.cuDNN.Interop.DivisiveNormalizationBackward.Value.Invoke(this.@this.handle, this.normDesc.Handle, this.mode, scalars[0], this.xDesc.Handle, this.x.handle, this.means.handle, this.dy.handle, this.temp.handle, this.temp2.handle, scalars[1], this.dXdMeansDesc.Handle, this.dx.handle, this.dMeans.handle), this.alpha, this.beta);
                return null;
            }
        }
        
        /// <summary>
        /// Deferred batch normalization forward pass in training mode. It writes y, updates the
        /// running mean and variance buffers, and stores the per-batch mean and inverse variance
        /// for a later backward call.
        /// </summary>
        [System.SerializableAttribute()]
        internal class BatchNormForwardTraining<T> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.BatchNormMode mode;
            public Alea.cuDNN.TensorDescriptor xDesc;
            public Alea.deviceptr<T> x;
            public Alea.cuDNN.TensorDescriptor yDesc;
            public Alea.deviceptr<T> y;
            /// <summary>
            /// A single descriptor covers six parameter-shaped buffers: bnScale, bnBias, the two
            /// running results and the two saved results all follow it in the native call.
            /// </summary>
            public Alea.cuDNN.TensorDescriptor bnScaleBiasMeanVarDesc;
            public Alea.deviceptr<T> bnScale;
            public Alea.deviceptr<T> bnBias;
            /// <summary>
            /// A plain double passed by value, unlike alpha and beta. It is not pinned or placed in
            /// a cell, and the value fixed at construction is the one used.
            /// </summary>
            public double exponentialAverageFactor;
            public Alea.deviceptr<T> resultRunningMean;
            public Alea.deviceptr<T> resultRunningVariance;
            /// <summary>
            /// Also passed by value as a double, and stored separately from the generic T used for
            /// the tensors, so it keeps double type whatever T is.
            /// </summary>
            public double epsilon;
            public Alea.deviceptr<T> resultSaveMean;
            public Alea.deviceptr<T> resultSaveInvVariance;
            public Microsoft.FSharp.Core.FSharpRef<T> alpha;
            public Microsoft.FSharp.Core.FSharpRef<T> beta;
            /// <summary>
            /// Seventeen arguments are stored verbatim. The result buffers must already be
            /// allocated on the device, because only their handles are kept.
            /// </summary>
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

            /// <summary>
            /// The scale factors are read by the library from host memory, pinned for the call.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
                // Unlike the LRN and softmax calls, here both factors come together right after
                // mode: scalars[0] (alpha) and then scalars[1] (beta), before any descriptor. The
                // two doubles travel between the device-pointer handles in the order the library
                // signature sets.
                DnnClosures.CallWithScalars<T>(scalars => Alea.cuDNN.Interop.BatchNormalizationForwardTraining.Value.Invoke(this.@this.handle, this.mode, scalars[0], scalars[1], this.xDesc.Handle, this.x.handle, this.yDesc.Handle, this.y.handle, this.bnScaleBiasMeanVarDesc.Handle, this.bnScale.handle, this.bnBias.handle, this.exponentialAverageFactor, this.resultRunningMean.handle, this.resultRunningVariance.handle, this.epsilon, this.resultSaveMean.handle, this.resultSaveInvVariance.handle), this.alpha, this.beta);
                return null;
            }
        }
        
        /// <summary>
        /// Deferred batch normalization forward pass for inference. It normalizes x into y with
        /// supplied mean and variance estimates instead of batch statistics, and updates nothing
        /// besides y.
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
            /// <summary>
            /// Read-only inputs in the call, paired with bnScaleBiasMeanVarDesc like bnScale and
            /// bnBias. They take the place of the running-statistics buffers that the training
            /// closure writes.
            /// </summary>
            public Alea.deviceptr<T> estimatedMean;
            public Alea.deviceptr<T> estimatedVariance;
            public double epsilon;
            public Microsoft.FSharp.Core.FSharpRef<T> alpha;
            public Microsoft.FSharp.Core.FSharpRef<T> beta;
            /// <summary>
            /// Fourteen parameters stored one to one. epsilon is the only non-generic numeric value
            /// besides the enum mode.
            /// </summary>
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

            /// <summary>
            /// The scale factors are read by the library from host memory, pinned for the call.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
                // As in the training call, alpha and beta are pinned together and passed as
                // scalars[0] and scalars[1] right after mode. epsilon goes last as a plain double.
                DnnClosures.CallWithScalars<T>(scalars => Alea.cuDNN.Interop.BatchNormalizationForwardInference.Value.Invoke(this.@this.handle, this.mode, scalars[0], scalars[1], this.xDesc.Handle, this.x.handle, this.yDesc.Handle, this.y.handle, this.bnScaleBiasMeanVarDesc.Handle, this.bnScale.handle, this.bnBias.handle, this.estimatedMean.handle, this.estimatedVariance.handle, this.epsilon), this.alpha, this.beta);
                return null;
            }
        }
        
        /// <summary>
        /// Deferred batch normalization backward pass. It writes the data gradient dx and the scale
        /// and bias gradients, using two separate pairs of blend factors: one for the data gradient
        /// and one for the parameter gradients.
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
            /// <summary>
            /// Covers bnScale, both gradient results and both saved statistics: all five follow it
            /// in the native call.
            /// </summary>
            public Alea.cuDNN.TensorDescriptor dBnScaleBiasDesc;
            public Alea.deviceptr<T> bnScale;
            public Alea.deviceptr<T> dBnScaleResult;
            public Alea.deviceptr<T> dBnBiasResult;
            public double epsilon;
            public Alea.deviceptr<T> savedMean;
            public Alea.deviceptr<T> savedInvVariance;
            /// <summary>
            /// These four cells are pinned in declaration order, so alphaDataDiff becomes
            /// scalars[0], betaDataDiff scalars[1], alphaParamDiff scalars[2] and betaParamDiff
            /// scalars[3].
            /// </summary>
            public Microsoft.FSharp.Core.FSharpRef<T> alphaDataDiff;
            public Microsoft.FSharp.Core.FSharpRef<T> betaDataDiff;
            public Microsoft.FSharp.Core.FSharpRef<T> alphaParamDiff;
            public Microsoft.FSharp.Core.FSharpRef<T> betaParamDiff;
            /// <summary>
            /// Nineteen arguments stored verbatim. The four factor cells come last and are kept
            /// apart so that dx and the parameter gradients can be blended differently.
            /// </summary>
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

            /// <summary>
            /// The scale factors are read by the library from host memory, pinned for the call.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
                // All four addresses go straight after mode in the order scalars[0] to scalars[3].
                // For example, passing cells 1, 0, 1, 1 overwrites dx but adds into dBnScaleResult
                // and dBnBiasResult under cuDNN's usual blending rule. The params array order
                // after the lambda must match the indices the lambda uses.
                DnnClosures.CallWithScalars<T>(scalars => Alea.cuDNN.Interop.BatchNormalizationBackward.Value.Invoke(this.@this.handle, this.mode, scalars[0], scalars[1], scalars[2], scalars[3], this.xDesc.Handle, this.x.handle, this.dyDesc.Handle, this.dy.handle, this.dxDesc.Handle, this.dx.handle, this.dBnScaleBiasDesc.Handle, this.bnScale.handle, this.dBnScaleResult.handle, this.dBnBiasResult.handle, this.epsilon, this.savedMean.handle, this.savedInvVariance.handle), this.alphaDataDiff, this.betaDataDiff, this.alphaParamDiff, this.betaParamDiff);
                return null;
            }
        }
        
        /// <summary>
        /// Deferred spatial transformer grid generation: from the transform parameters in theta it
        /// fills the sampling grid in grid. There are no scale factors, so no pinning is needed.
        /// </summary>
        [System.SerializableAttribute()]
        internal class SpatialGridForward<T> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.SpatialTransformerDescriptor stDesc;
            public Alea.deviceptr<T> theta;
            /// <summary>
            /// Output buffer. Neither theta nor grid has a tensor descriptor here; their shapes
            /// come from stDesc alone.
            /// </summary>
            public Alea.deviceptr<T> grid;
            internal SpatialGridForward(Alea.cuDNN.Dnn dnn, Alea.cuDNN.SpatialTransformerDescriptor stDesc, Alea.deviceptr<T> theta, Alea.deviceptr<T> grid) {
                this.@this = dnn;
                this.stDesc = stDesc;
                this.theta = theta;
                this.grid = grid;
            }
            
            /// <summary>
            /// Unlike the scaled closures, this calls the binding directly and passes its status to
            /// cudnnSafeCall without going through CallWithScalars.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit arg) {
                System.IntPtr dnnHandle = this.@this.handle;
                System.IntPtr descriptor = this.stDesc.Handle;
                // The locals x and dx carry the handles of theta and grid, in that order, which is
                // the order the binding takes them after the descriptor.
                System.IntPtr x = this.theta.handle;
                System.IntPtr dx = this.grid.handle;
                // The four handles are read into locals first and then passed in the same order:
                // Dnn handle, transformer descriptor, input, output.
                Alea.cuDNN.Interop.cudnnSafeCall(Alea.cuDNN.Interop.SpatialTfGridGeneratorForward.Value.Invoke(dnnHandle, descriptor, x, dx));
                return null;
            }
        }
        
        /// <summary>
        /// Deferred backward grid generation: turns the gradient with respect to the grid into the
        /// gradient with respect to the transform parameters, with no scale factors.
        /// </summary>
        [System.SerializableAttribute()]
        internal class SpatialGridBackward<T> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.SpatialTransformerDescriptor stDesc;
            public Alea.deviceptr<T> dgrid;
            public Alea.deviceptr<T> dtheta;
            /// <summary>
            /// Note the parameter order, dgrid before dtheta, which is also the order in which the
            /// two handles reach the library.
            /// </summary>
            internal SpatialGridBackward(Alea.cuDNN.Dnn dnn, Alea.cuDNN.SpatialTransformerDescriptor stDesc, Alea.deviceptr<T> dgrid, Alea.deviceptr<T> dtheta) {
                this.@this = dnn;
                this.stDesc = stDesc;
                this.dgrid = dgrid;
                this.dtheta = dtheta;
            }
            
            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit arg) {
                System.IntPtr dnnHandle = this.@this.handle;
                System.IntPtr descriptor = this.stDesc.Handle;
                // The local dy holds dgrid's handle (the incoming gradient) and dx holds dtheta's
                // handle (the result), matching the binding's input-then-output order.
                System.IntPtr dy = this.dgrid.handle;
                System.IntPtr dx = this.dtheta.handle;
                Alea.cuDNN.Interop.cudnnSafeCall(Alea.cuDNN.Interop.SpatialTfGridGeneratorBackward.Value.Invoke(dnnHandle, descriptor, dy, dx));
                return null;
            }
        }
        
        /// <summary>
        /// Deferred spatial transformer sampling: reads x at the positions in grid and writes the
        /// sampled values to y, scaled by alpha and beta.
        /// </summary>
        [System.SerializableAttribute()]
        internal class SpatialSamplerForward<T> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.SpatialTransformerDescriptor stDesc;
            public Alea.cuDNN.TensorDescriptor xDesc;
            public Alea.deviceptr<T> x;
            /// <summary>
            /// The grid has no descriptor of its own; in the call it follows x directly, and its
            /// layout is set by stDesc.
            /// </summary>
            public Alea.deviceptr<T> grid;
            public Alea.cuDNN.TensorDescriptor yDesc;
            public Alea.deviceptr<T> y;
            public Microsoft.FSharp.Core.FSharpRef<T> alpha;
            public Microsoft.FSharp.Core.FSharpRef<T> beta;
            /// <summary>
            /// Nine arguments stored verbatim. The caller may fill grid with the grid-generation
            /// closure, since it takes the same deviceptr&lt;T&gt; type.
            /// </summary>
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

            /// <summary>
            /// The scale factors are read by the library from host memory, pinned for the call.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
                // alpha arrives as scalars[0] before xDesc, and beta as scalars[1] before yDesc,
                // so the blend applies to y only.
                DnnClosures.CallWithScalars<T>(scalars => Alea.cuDNN.Interop.SpatialTfSamplerForward.Value.Invoke(this.@this.handle, this.stDesc.Handle, scalars[0], this.xDesc.Handle, this.x.handle, this.grid.handle, scalars[1], this.yDesc.Handle, this.y.handle), this.alpha, this.beta);
                return null;
            }
        }
        
        /// <summary>
        /// Deferred backward spatial sampling. It computes two gradients, dx for the input and
        /// dgrid for the grid, each blended with its own pair of scale factors.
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
            /// <summary>
            /// Blend factors for dx. alphaDgrid and betaDgrid below apply only to dgrid.
            /// </summary>
            public Microsoft.FSharp.Core.FSharpRef<T> alpha;
            public Microsoft.FSharp.Core.FSharpRef<T> beta;
            public Microsoft.FSharp.Core.FSharpRef<T> alphaDgrid;
            public Microsoft.FSharp.Core.FSharpRef<T> betaDgrid;
            /// <summary>
            /// Fourteen arguments stored verbatim, with the four factor cells last in the order
            /// alpha, beta, alphaDgrid, betaDgrid.
            /// </summary>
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

            /// <summary>
            /// The scale factors are read by the library from host memory, pinned for the call.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
                // The four addresses are spread through the call: scalars[0] (alpha) before xDesc,
                // scalars[1] (beta) before dxDesc, scalars[2] (alphaDgrid) before dyDesc, and
                // scalars[3] (betaDgrid) before dgrid. Here alpha sits ahead of the input x, not
                // ahead of the gradient, so the positions follow the binding's signature and not a
                // pattern.
                DnnClosures.CallWithScalars<T>(scalars => Alea.cuDNN.Interop.SpatialTfSamplerBackward.Value.Invoke(this.@this.handle, this.stDesc.Handle, scalars[0], this.xDesc.Handle, this.x.handle, scalars[1], this.dxDesc.Handle, this.dx.handle, scalars[2], this.dyDesc.Handle, this.dy.handle, this.grid.handle, scalars[3], this.dgrid.handle), this.alpha, this.beta, this.alphaDgrid, this.betaDgrid);
                return null;
            }
        }
        
        /// <summary>
        /// Deferred query that asks the library, through DropoutGetStatesSize on the Dnn handle,
        /// for a size-like IntPtr value and puts the answer in the caller's cell.
        /// </summary>
        [System.SerializableAttribute()]
        internal class HandleHolder : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            public Alea.cuDNN.Dnn @this;
            /// <summary>
            /// Output cell. Its contents are overwritten with the queried value each time Invoke
            /// completes.
            /// </summary>
            public Microsoft.FSharp.Core.FSharpRef<System.IntPtr> handleRef;
            /// <summary>
            /// Keeps the cell itself, so the caller can read the result through its own reference
            /// once Invoke has run.
            /// </summary>
            internal HandleHolder(Alea.cuDNN.Dnn dnn, Microsoft.FSharp.Core.FSharpRef<System.IntPtr> handleRef) {
                this.@this = dnn;
                this.handleRef = handleRef;
            }

            /// <summary>
            /// The library writes the result through a local; it is then stored in the caller's cell.
            /// </summary>
            public override unsafe Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
                // Starts at zero. The library writes into this stack local because a local's
                // address is fixed, while the cell's field lives on the garbage-collected heap and
                // could move during the native call.
                nint handleRefValue = default(nint);
                // The unsafe address-of operator passes the local's address as an IntPtr. The
                // status goes to cudnnSafeCall before anything is copied out.
                Alea.cuDNN.Interop.cudnnSafeCall(Alea.cuDNN.Interop.DropoutGetStatesSize.Value.Invoke(this.@this.handle, new System.IntPtr(&handleRefValue)));
                // Reached only after the status call returns, so if cudnnSafeCall throws, the cell
                // keeps its previous contents.
                this.handleRef.contents = handleRefValue;
                return null;
            }
        }
        
        [System.SerializableAttribute()]
        internal partial class DropoutForwardClosure<T> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            /// <summary>
            /// Holds the arguments for a dropout forward call: the dropout descriptor, the input
            /// and output tensors with their descriptors, and a byte-typed reserve buffer.
            /// </summary>
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.DropoutDescriptor dropoutDesc;
            public Alea.cuDNN.TensorDescriptor xdesc;
            public Alea.deviceptr<T> x;
            public Alea.cuDNN.TensorDescriptor ydesc;
            public Alea.deviceptr<T> y;
            /// <summary>
            /// Typed as bytes, not T, because its length is counted in bytes by the next field and
            /// not in tensor elements.
            /// </summary>
            public Alea.deviceptr<byte> reserveSpace;
            /// <summary>
            /// Byte count of reserveSpace, stored as an IntPtr so that it matches the native size
            /// type in width.
            /// </summary>
            public System.IntPtr reserveSpaceSizeInBytes;
        }

        /// <summary>
        /// Pins the host scalars of one call (alpha, beta and the like, held in reference cells)
        /// for the length of the call and hands their addresses to it; the library reads them
        /// there.
        /// </summary>
        internal static void CallWithScalars<T>(System.Func<System.IntPtr[], Alea.cuDNN.Status> call, params Microsoft.FSharp.Core.FSharpRef<T>[] scalars) {
            // One pin per scalar cell. An empty params array gives zero-length arrays, and the
            // call then receives an empty address array.
            var pins = new System.Runtime.InteropServices.GCHandle[scalars.Length];
            // addresses[i] corresponds to scalars[i], so the order of the cells after the lambda
            // decides which index each factor gets inside it.
            var addresses = new System.IntPtr[scalars.Length];
            // The try opens before the first Alloc, so if pinning fails partway, the pins already
            // made are still freed in the finally block.
            try {
                // Example with an alpha cell holding 1 and a beta cell holding 0: two boxes are
                // pinned, addresses[0] points at the 1 and addresses[1] at the 0, and the lambda's
                // scalars[0] and scalars[1] receive those pointers.
                for (int i = 0; i < scalars.Length; i++) {
                    // GCHandle.Alloc takes an object, so a value-type T is boxed and the pin holds
                    // that box. The library reads this snapshot of the cell's contents, and writes
                    // to the cell after this point do not reach the call.
                    pins[i] = System.Runtime.InteropServices.GCHandle.Alloc(scalars[i].contents, System.Runtime.InteropServices.GCHandleType.Pinned);
                    // Valid only while the handle stays allocated. The address must not be kept
                    // after this method returns, because the finally block unpins the box.
                    addresses[i] = pins[i].AddrOfPinnedObject();
                }
                // The native call runs while every box is pinned, and its status is handed to
                // cudnnSafeCall inside the try, so the pins are released whether that check
                // returns or throws.
                Alea.cuDNN.Interop.cudnnSafeCall(call(addresses));
            }
            finally {
                // Default GCHandle entries from a failed or unreached Alloc report IsAllocated as
                // false, so only handles that were really created are freed.
                foreach (var pin in pins)
                    if (pin.IsAllocated) pin.Free();
            }
        }

        /// <summary>
        /// Deferred call made by Dnn; the fields hold its arguments until it runs on the device.
        /// </summary>
        [System.Serializable]
        internal class ConvBwdFilterPreferenceClosure : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.TensorDescriptor xDesc;
            public Alea.cuDNN.TensorDescriptor dyDesc;
            public Alea.cuDNN.ConvolutionDescriptor convDesc;
            public Alea.cuDNN.FilterDescriptor dwDesc;
            public Alea.cuDNN.ConvolutionBwdFilterPreference preference;
            /// <summary>
            /// Byte cap handed to the algorithm query together with the preference, kept as nint to
            /// match the native size type.
            /// </summary>
            public nint memoryLimitInBytes;
            /// <summary>
            /// Output cell for the chosen backward-filter algorithm. The same enum type is the algo
            /// input of the workspace-size and execution closures below.
            /// </summary>
            public Microsoft.FSharp.Core.FSharpRef<Alea.cuDNN.ConvolutionBwdFilterAlgo> pAlgo;
            /// <summary>
            /// Stores the four descriptors, the preference, the memory cap and the result cell. No
            /// query is made until Invoke.
            /// </summary>
            internal ConvBwdFilterPreferenceClosure(Alea.cuDNN.Dnn dnn, Alea.cuDNN.TensorDescriptor xDesc, Alea.cuDNN.TensorDescriptor dyDesc, Alea.cuDNN.ConvolutionDescriptor convDesc, Alea.cuDNN.FilterDescriptor dwDesc, Alea.cuDNN.ConvolutionBwdFilterPreference preference, nint memoryLimitInBytes, Microsoft.FSharp.Core.FSharpRef<Alea.cuDNN.ConvolutionBwdFilterAlgo> pAlgo) {
                this.@this = dnn;
                this.xDesc = xDesc;
                this.dyDesc = dyDesc;
                this.convDesc = convDesc;
                this.dwDesc = dwDesc;
                this.preference = preference;
                this.memoryLimitInBytes = memoryLimitInBytes;
                this.pAlgo = pAlgo;
            }
            /// <summary>
            /// Marked unsafe because it takes the address of a local to receive the library's
            /// answer.
            /// </summary>
            public override unsafe Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
                // Starts at the enum's default, which is zero. The library writes the choice into
                // this stack local, whose address is fixed for the call.
                Alea.cuDNN.ConvolutionBwdFilterAlgo pAlgoValue = default(Alea.cuDNN.ConvolutionBwdFilterAlgo);
                // Descriptors go in the order x, dy, convolution, dw, followed by the preference
                // and the memory cap, and last the local's address.
                Alea.cuDNN.Interop.cudnnSafeCall(Alea.cuDNN.Interop.GetConvolutionBackwardFilterAlgorithm.Value.Invoke(this.@this.handle, this.xDesc.Handle, this.dyDesc.Handle, this.convDesc.Handle, this.dwDesc.Handle, this.preference, this.memoryLimitInBytes, new System.IntPtr(&pAlgoValue)));
                // Copied into the cell only after the status check returns, so a failed query
                // leaves the cell unchanged.
                this.pAlgo.contents = pAlgoValue;
                return null;
            }
        }

        /// <summary>
        /// Deferred call made by Dnn; the fields hold its arguments until it runs on the device.
        /// </summary>
        [System.Serializable]
        internal class ConvBwdFilterWorkSpaceSizeClosure : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            /// <summary>
            /// The sequence implied by the types: the algorithm picked into the preference
            /// closure's cell feeds algo here, and the size written here feeds workSpaceSizeInBytes
            /// of ConvBwdFilterExecClosure.
            /// </summary>
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.TensorDescriptor xDesc;
            public Alea.cuDNN.TensorDescriptor dyDesc;
            public Alea.cuDNN.ConvolutionDescriptor convDesc;
            /// <summary>
            /// Filter-gradient descriptor, playing the role of dwDesc in the other backward-filter
            /// closures.
            /// </summary>
            public Alea.cuDNN.FilterDescriptor gradDesc;
            public Alea.cuDNN.ConvolutionBwdFilterAlgo algo;
            /// <summary>
            /// Receives the workspace byte count that the library reports for the given algorithm
            /// and descriptors.
            /// </summary>
            public Microsoft.FSharp.Core.FSharpRef<nint> pSizeInBytes;
            internal ConvBwdFilterWorkSpaceSizeClosure(Alea.cuDNN.Dnn dnn, Alea.cuDNN.TensorDescriptor xDesc, Alea.cuDNN.TensorDescriptor dyDesc, Alea.cuDNN.ConvolutionDescriptor convDesc, Alea.cuDNN.FilterDescriptor gradDesc, Alea.cuDNN.ConvolutionBwdFilterAlgo algo, Microsoft.FSharp.Core.FSharpRef<nint> pSizeInBytes) {
                this.@this = dnn;
                this.xDesc = xDesc;
                this.dyDesc = dyDesc;
                this.convDesc = convDesc;
                this.gradDesc = gradDesc;
                this.algo = algo;
                this.pSizeInBytes = pSizeInBytes;
            }
            /// <summary>
            /// Unsafe for the same reason as the algorithm query: the library writes through a
            /// pointer to a stack local.
            /// </summary>
            public override unsafe Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
                // Zero until the library writes the size. If the status check throws, the local is
                // discarded and the cell is not touched.
                nint pSizeInBytesValue = default(nint);
                // The algo field is passed by value between the descriptors and the output
                // address. A different algo can give a different size, so the query must use the
                // same algo the execution will use.
                Alea.cuDNN.Interop.cudnnSafeCall(Alea.cuDNN.Interop.GetConvolutionBackwardFilterWorkspaceSize.Value.Invoke(this.@this.handle, this.xDesc.Handle, this.dyDesc.Handle, this.convDesc.Handle, this.gradDesc.Handle, this.algo, new System.IntPtr(&pSizeInBytesValue)));
                // Publishes the size to the caller. A later Invoke overwrites it.
                this.pSizeInBytes.contents = pSizeInBytesValue;
                return null;
            }
        }

        /// <summary>
        /// Deferred call made by Dnn; the fields hold its arguments until it runs on the device.
        /// </summary>
        [System.Serializable]
        internal class ConvBwdFilterExecClosure<T> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            /// <summary>
            /// Deferred execution of the convolution backward-filter pass: from x and dy it writes
            /// the filter gradient dw, using the chosen algo and a device workspace.
            /// </summary>
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.TensorDescriptor xDesc;
            public Alea.deviceptr<T> x;
            public Alea.cuDNN.TensorDescriptor dyDesc;
            public Alea.deviceptr<T> dy;
            public Alea.cuDNN.ConvolutionDescriptor convDesc;
            /// <summary>
            /// Must be an algorithm the library accepts for these descriptors. The preference
            /// closure's output cell has this exact type.
            /// </summary>
            public Alea.cuDNN.ConvolutionBwdFilterAlgo algo;
            /// <summary>
            /// Raw byte workspace on the device, passed by handle. Its size in bytes travels
            /// separately, in the next field.
            /// </summary>
            public Alea.deviceptr<byte> workSpace;
            /// <summary>
            /// Should match the buffer behind workSpace. The workspace-size closure reports the
            /// amount the library asks for with a given algo.
            /// </summary>
            public nint workSpaceSizeInBytes;
            public Alea.cuDNN.FilterDescriptor dwDesc;
            public Alea.deviceptr<T> dw;
            public Microsoft.FSharp.Core.FSharpRef<T> alpha;
            public Microsoft.FSharp.Core.FSharpRef<T> beta;
            /// <summary>
            /// Thirteen arguments stored verbatim. Only handles are kept, so x, dy, workSpace and
            /// dw must stay allocated until Invoke runs.
            /// </summary>
            internal ConvBwdFilterExecClosure(Alea.cuDNN.Dnn dnn, Alea.cuDNN.TensorDescriptor xDesc, Alea.deviceptr<T> x, Alea.cuDNN.TensorDescriptor dyDesc, Alea.deviceptr<T> dy, Alea.cuDNN.ConvolutionDescriptor convDesc, Alea.cuDNN.ConvolutionBwdFilterAlgo algo, Alea.deviceptr<byte> workSpace, nint workSpaceSizeInBytes, Alea.cuDNN.FilterDescriptor dwDesc, Alea.deviceptr<T> dw, Microsoft.FSharp.Core.FSharpRef<T> alpha, Microsoft.FSharp.Core.FSharpRef<T> beta) {
                this.@this = dnn;
                this.xDesc = xDesc;
                this.x = x;
                this.dyDesc = dyDesc;
                this.dy = dy;
                this.convDesc = convDesc;
                this.algo = algo;
                this.workSpace = workSpace;
                this.workSpaceSizeInBytes = workSpaceSizeInBytes;
                this.dwDesc = dwDesc;
                this.dw = dw;
                this.alpha = alpha;
                this.beta = beta;
            }
            /// <summary>
            /// Uses CallWithScalars because alpha and beta must be passed by address.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
                // scalars[0] (alpha) comes right after the Dnn handle, and scalars[1] (beta) sits
                // between the workspace size and dwDesc, so the blend applies to dw.
                DnnClosures.CallWithScalars<T>(scalars => Alea.cuDNN.Interop.ConvolutionBackwardFilter.Value.Invoke(this.@this.handle, scalars[0], this.xDesc.Handle, this.x.handle, this.dyDesc.Handle, this.dy.handle, this.convDesc.Handle, this.algo, this.workSpace.handle, this.workSpaceSizeInBytes, scalars[1], this.dwDesc.Handle, this.dw.handle), this.alpha, this.beta);
                return null;
            }
        }

        /// <summary>
        /// Deferred call made by Dnn; the fields hold its arguments until it runs on the device.
        /// </summary>
        [System.Serializable]
        internal class ConvBwdDataPreferenceClosure : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            /// <summary>
            /// First step of the backward-data sequence: chooses a ConvolutionBwdDataAlgo from the
            /// descriptors, a preference and a byte cap, and writes it to pAlgo.
            /// </summary>
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.FilterDescriptor wDesc;
            public Alea.cuDNN.TensorDescriptor dyDesc;
            public Alea.cuDNN.ConvolutionDescriptor convDesc;
            public Alea.cuDNN.TensorDescriptor dxDesc;
            public Alea.cuDNN.ConvolutionBwdDataPreference preference;
            /// <summary>
            /// Upper bound on workspace bytes passed to the algorithm choice, as a native-width
            /// integer.
            /// </summary>
            public nint memoryLimitInBytes;
            public Microsoft.FSharp.Core.FSharpRef<Alea.cuDNN.ConvolutionBwdDataAlgo> pAlgo;
            /// <summary>
            /// Same shape as the backward-filter preference closure, but the filter descriptor
            /// comes first and the result descriptor is dxDesc.
            /// </summary>
            internal ConvBwdDataPreferenceClosure(Alea.cuDNN.Dnn dnn, Alea.cuDNN.FilterDescriptor wDesc, Alea.cuDNN.TensorDescriptor dyDesc, Alea.cuDNN.ConvolutionDescriptor convDesc, Alea.cuDNN.TensorDescriptor dxDesc, Alea.cuDNN.ConvolutionBwdDataPreference preference, nint memoryLimitInBytes, Microsoft.FSharp.Core.FSharpRef<Alea.cuDNN.ConvolutionBwdDataAlgo> pAlgo) {
                this.@this = dnn;
                this.wDesc = wDesc;
                this.dyDesc = dyDesc;
                this.convDesc = convDesc;
                this.dxDesc = dxDesc;
                this.preference = preference;
                this.memoryLimitInBytes = memoryLimitInBytes;
                this.pAlgo = pAlgo;
            }
            /// <summary>
            /// Unsafe because the address of a stack local is handed to the library.
            /// </summary>
            public override unsafe Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
                Alea.cuDNN.ConvolutionBwdDataAlgo pAlgoValue = default(Alea.cuDNN.ConvolutionBwdDataAlgo);
                // Order passed: wDesc, dyDesc, convDesc, dxDesc, preference, memory cap, result
                // address. Reordering the descriptors would describe a different problem to the
                // library.
                Alea.cuDNN.Interop.cudnnSafeCall(Alea.cuDNN.Interop.GetConvolutionBackwardDataAlgorithm.Value.Invoke(this.@this.handle, this.wDesc.Handle, this.dyDesc.Handle, this.convDesc.Handle, this.dxDesc.Handle, this.preference, this.memoryLimitInBytes, new System.IntPtr(&pAlgoValue)));
                // Written only after cudnnSafeCall returns normally.
                this.pAlgo.contents = pAlgoValue;
                return null;
            }
        }

        /// <summary>
        /// Deferred call made by Dnn; the fields hold its arguments until it runs on the device.
        /// </summary>
        [System.Serializable]
        internal class ConvBwdDataWorkSpaceSizeClosure : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            /// <summary>
            /// Reports how many workspace bytes the backward-data pass needs for a given algorithm,
            /// and writes the count to pSizeInBytes.
            /// </summary>
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.FilterDescriptor wDesc;
            public Alea.cuDNN.TensorDescriptor dyDesc;
            public Alea.cuDNN.ConvolutionDescriptor convDesc;
            public Alea.cuDNN.TensorDescriptor dxDesc;
            /// <summary>
            /// Takes the same ConvolutionBwdDataAlgo type that ConvBwdDataPreferenceClosure writes
            /// and ConvBwdDataExecClosure consumes.
            /// </summary>
            public Alea.cuDNN.ConvolutionBwdDataAlgo algo;
            public Microsoft.FSharp.Core.FSharpRef<nint> pSizeInBytes;
            /// <summary>
            /// Seven arguments stored verbatim. The size cell is shared with the caller, who reads
            /// it after Invoke.
            /// </summary>
            internal ConvBwdDataWorkSpaceSizeClosure(Alea.cuDNN.Dnn dnn, Alea.cuDNN.FilterDescriptor wDesc, Alea.cuDNN.TensorDescriptor dyDesc, Alea.cuDNN.ConvolutionDescriptor convDesc, Alea.cuDNN.TensorDescriptor dxDesc, Alea.cuDNN.ConvolutionBwdDataAlgo algo, Microsoft.FSharp.Core.FSharpRef<nint> pSizeInBytes) {
                this.@this = dnn;
                this.wDesc = wDesc;
                this.dyDesc = dyDesc;
                this.convDesc = convDesc;
                this.dxDesc = dxDesc;
                this.algo = algo;
                this.pSizeInBytes = pSizeInBytes;
            }
            public override unsafe Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
                // Stack local receives the size while the native call runs; zero if the library
                // does not write it.
                nint pSizeInBytesValue = default(nint);
                // Descriptors are passed in the same order as in the backward-data algorithm
                // query, followed by algo and the local's address.
                Alea.cuDNN.Interop.cudnnSafeCall(Alea.cuDNN.Interop.GetConvolutionBackwardDataWorkspaceSize.Value.Invoke(this.@this.handle, this.wDesc.Handle, this.dyDesc.Handle, this.convDesc.Handle, this.dxDesc.Handle, this.algo, new System.IntPtr(&pSizeInBytesValue)));
                // The cell's contents become the reported byte count, which can be passed as
                // workSpaceSizeInBytes to ConvBwdDataExecClosure.
                this.pSizeInBytes.contents = pSizeInBytesValue;
                return null;
            }
        }

        /// <summary>
        /// Deferred call made by Dnn; the fields hold its arguments until it runs on the device.
        /// </summary>
        [System.Serializable]
        internal class ConvBwdDataExecClosure<T> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            /// <summary>
            /// Deferred execution of the convolution backward-data pass: from the filter w and the
            /// output gradient dy it writes the input gradient dx, using the given algo and
            /// workspace.
            /// </summary>
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.FilterDescriptor wDesc;
            public Alea.deviceptr<T> w;
            public Alea.cuDNN.TensorDescriptor dyDesc;
            public Alea.deviceptr<T> dy;
            public Alea.cuDNN.ConvolutionDescriptor convDesc;
            public Alea.cuDNN.ConvolutionBwdDataAlgo algo;
            /// <summary>
            /// Device workspace as bytes, sized by the next field. Passed by handle only.
            /// </summary>
            public Alea.deviceptr<byte> workSpace;
            public nint workSpaceSizeInBytes;
            public Alea.cuDNN.TensorDescriptor dxDesc;
            public Alea.deviceptr<T> dx;
            public Microsoft.FSharp.Core.FSharpRef<T> alpha;
            public Microsoft.FSharp.Core.FSharpRef<T> beta;
            /// <summary>
            /// Stores the arguments. Nothing is launched until Invoke.
            /// </summary>
            internal ConvBwdDataExecClosure(Alea.cuDNN.Dnn dnn, Alea.cuDNN.FilterDescriptor wDesc, Alea.deviceptr<T> w, Alea.cuDNN.TensorDescriptor dyDesc, Alea.deviceptr<T> dy, Alea.cuDNN.ConvolutionDescriptor convDesc, Alea.cuDNN.ConvolutionBwdDataAlgo algo, Alea.deviceptr<byte> workSpace, nint workSpaceSizeInBytes, Alea.cuDNN.TensorDescriptor dxDesc, Alea.deviceptr<T> dx, Microsoft.FSharp.Core.FSharpRef<T> alpha, Microsoft.FSharp.Core.FSharpRef<T> beta) {
                this.@this = dnn;
                this.wDesc = wDesc;
                this.w = w;
                this.dyDesc = dyDesc;
                this.dy = dy;
                this.convDesc = convDesc;
                this.algo = algo;
                this.workSpace = workSpace;
                this.workSpaceSizeInBytes = workSpaceSizeInBytes;
                this.dxDesc = dxDesc;
                this.dx = dx;
                this.alpha = alpha;
                this.beta = beta;
            }
            /// <summary>
            /// Like the backward-filter execution, but with the filter as input and dx as output.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
                // alpha (scalars[0]) follows the Dnn handle and beta (scalars[1]) precedes dxDesc.
                // With beta 0 the previous contents of dx do not contribute under cuDNN's usual
                // blending.
                DnnClosures.CallWithScalars<T>(scalars => Alea.cuDNN.Interop.ConvolutionBackwardData.Value.Invoke(this.@this.handle, scalars[0], this.wDesc.Handle, this.w.handle, this.dyDesc.Handle, this.dy.handle, this.convDesc.Handle, this.algo, this.workSpace.handle, this.workSpaceSizeInBytes, scalars[1], this.dxDesc.Handle, this.dx.handle), this.alpha, this.beta);
                return null;
            }
        }

        /// <summary>
        /// Deferred call made by Dnn; the fields hold its arguments until it runs on the device.
        /// </summary>
        [System.Serializable]
        internal class SoftmaxForwardClosure<T> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            /// <summary>
            /// Deferred softmax forward pass from x to y, selected by a SoftmaxAlgorithm and a
            /// SoftmaxMode.
            /// </summary>
            public Alea.cuDNN.Dnn @this;
            /// <summary>
            /// Both enums are passed by value ahead of the scale factors. The algorithm and mode
            /// are fixed at construction.
            /// </summary>
            public Alea.cuDNN.SoftmaxAlgorithm algo;
            public Alea.cuDNN.SoftmaxMode mode;
            public Alea.cuDNN.TensorDescriptor xDesc;
            public Alea.deviceptr<T> x;
            public Alea.cuDNN.TensorDescriptor yDesc;
            public Alea.deviceptr<T> y;
            public Microsoft.FSharp.Core.FSharpRef<T> alpha;
            public Microsoft.FSharp.Core.FSharpRef<T> beta;
            /// <summary>
            /// Nine arguments stored verbatim, the two scale cells last.
            /// </summary>
            internal SoftmaxForwardClosure(Alea.cuDNN.Dnn dnn, Alea.cuDNN.SoftmaxAlgorithm algo, Alea.cuDNN.SoftmaxMode mode, Alea.cuDNN.TensorDescriptor xDesc, Alea.deviceptr<T> x, Alea.cuDNN.TensorDescriptor yDesc, Alea.deviceptr<T> y, Microsoft.FSharp.Core.FSharpRef<T> alpha, Microsoft.FSharp.Core.FSharpRef<T> beta) {
                this.@this = dnn;
                this.algo = algo;
                this.mode = mode;
                this.xDesc = xDesc;
                this.x = x;
                this.yDesc = yDesc;
                this.y = y;
                this.alpha = alpha;
                this.beta = beta;
            }
            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
                // scalars[0] (alpha) goes before xDesc and scalars[1] (beta) before yDesc.
                DnnClosures.CallWithScalars<T>(scalars => Alea.cuDNN.Interop.SoftmaxForward.Value.Invoke(this.@this.handle, this.algo, this.mode, scalars[0], this.xDesc.Handle, this.x.handle, scalars[1], this.yDesc.Handle, this.y.handle), this.alpha, this.beta);
                return null;
            }
        }

        /// <summary>
        /// Deferred call made by Dnn; the fields hold its arguments until it runs on the device.
        /// </summary>
        [System.Serializable]
        internal class SoftmaxBackwardClosure<T> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            /// <summary>
            /// Deferred softmax backward pass: from the forward output y and its gradient dy it
            /// writes dx. The forward input x is not needed.
            /// </summary>
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.SoftmaxAlgorithm algo;
            public Alea.cuDNN.SoftmaxMode mode;
            public Alea.cuDNN.TensorDescriptor yDesc;
            public Alea.deviceptr<T> y;
            public Alea.cuDNN.TensorDescriptor dyDesc;
            public Alea.deviceptr<T> dy;
            public Alea.cuDNN.TensorDescriptor dxDesc;
            public Alea.deviceptr<T> dx;
            /// <summary>
            /// Scale factors for the dx result, read from the cells only when Invoke runs.
            /// </summary>
            public Microsoft.FSharp.Core.FSharpRef<T> alpha;
            public Microsoft.FSharp.Core.FSharpRef<T> beta;
            /// <summary>
            /// Eleven arguments stored one to one.
            /// </summary>
            internal SoftmaxBackwardClosure(Alea.cuDNN.Dnn dnn, Alea.cuDNN.SoftmaxAlgorithm algo, Alea.cuDNN.SoftmaxMode mode, Alea.cuDNN.TensorDescriptor yDesc, Alea.deviceptr<T> y, Alea.cuDNN.TensorDescriptor dyDesc, Alea.deviceptr<T> dy, Alea.cuDNN.TensorDescriptor dxDesc, Alea.deviceptr<T> dx, Microsoft.FSharp.Core.FSharpRef<T> alpha, Microsoft.FSharp.Core.FSharpRef<T> beta) {
                this.@this = dnn;
                this.algo = algo;
                this.mode = mode;
                this.yDesc = yDesc;
                this.y = y;
                this.dyDesc = dyDesc;
                this.dy = dy;
                this.dxDesc = dxDesc;
                this.dx = dx;
                this.alpha = alpha;
                this.beta = beta;
            }
            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
                // alpha (scalars[0]) follows the enums, and beta (scalars[1]) sits between dy and
                // dxDesc. There are three descriptor-pointer pairs, y, dy and dx, in that order.
                DnnClosures.CallWithScalars<T>(scalars => Alea.cuDNN.Interop.SoftmaxBackward.Value.Invoke(this.@this.handle, this.algo, this.mode, scalars[0], this.yDesc.Handle, this.y.handle, this.dyDesc.Handle, this.dy.handle, scalars[1], this.dxDesc.Handle, this.dx.handle), this.alpha, this.beta);
                return null;
            }
        }

        /// <summary>
        /// Deferred call made by Dnn; the fields hold its arguments until it runs on the device.
        /// </summary>
        [System.Serializable]
        internal class PoolingForwardClosure<T> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            /// <summary>
            /// Deferred pooling forward pass from x to y, as configured by the pooling descriptor.
            /// </summary>
            public Alea.cuDNN.Dnn @this;
            /// <summary>
            /// Carries the pooling configuration; only its Handle reaches the library.
            /// </summary>
            public Alea.cuDNN.PoolingDescriptor poolingDesc;
            public Alea.cuDNN.TensorDescriptor xDesc;
            public Alea.deviceptr<T> x;
            public Alea.cuDNN.TensorDescriptor yDesc;
            public Alea.deviceptr<T> y;
            public Microsoft.FSharp.Core.FSharpRef<T> alpha;
            public Microsoft.FSharp.Core.FSharpRef<T> beta;
            /// <summary>
            /// Stores eight arguments without checks.
            /// </summary>
            internal PoolingForwardClosure(Alea.cuDNN.Dnn dnn, Alea.cuDNN.PoolingDescriptor poolingDesc, Alea.cuDNN.TensorDescriptor xDesc, Alea.deviceptr<T> x, Alea.cuDNN.TensorDescriptor yDesc, Alea.deviceptr<T> y, Microsoft.FSharp.Core.FSharpRef<T> alpha, Microsoft.FSharp.Core.FSharpRef<T> beta) {
                this.@this = dnn;
                this.poolingDesc = poolingDesc;
                this.xDesc = xDesc;
                this.x = x;
                this.yDesc = yDesc;
                this.y = y;
                this.alpha = alpha;
                this.beta = beta;
            }
            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
                // scalars[0] (alpha) comes right after the pooling descriptor, and scalars[1]
                // (beta) after x, ahead of yDesc.
                DnnClosures.CallWithScalars<T>(scalars => Alea.cuDNN.Interop.PoolingForward.Value.Invoke(this.@this.handle, this.poolingDesc.Handle, scalars[0], this.xDesc.Handle, this.x.handle, scalars[1], this.yDesc.Handle, this.y.handle), this.alpha, this.beta);
                return null;
            }
        }

        /// <summary>
        /// Deferred call made by Dnn; the fields hold its arguments until it runs on the device.
        /// </summary>
        [System.Serializable]
        internal class PoolingBackwardClosure<T> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            /// <summary>
            /// Deferred pooling backward pass. It needs the forward output y, its gradient dy and
            /// the forward input x to write dx.
            /// </summary>
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.PoolingDescriptor poolingDesc;
            public Alea.cuDNN.TensorDescriptor yDesc;
            public Alea.deviceptr<T> y;
            public Alea.cuDNN.TensorDescriptor dyDesc;
            public Alea.deviceptr<T> dy;
            public Alea.cuDNN.TensorDescriptor xDesc;
            public Alea.deviceptr<T> x;
            public Alea.cuDNN.TensorDescriptor dxDesc;
            public Alea.deviceptr<T> dx;
            public Microsoft.FSharp.Core.FSharpRef<T> alpha;
            public Microsoft.FSharp.Core.FSharpRef<T> beta;
            /// <summary>
            /// Twelve arguments stored verbatim. The descriptor-pointer pairs are kept in the order
            /// the native call uses them.
            /// </summary>
            internal PoolingBackwardClosure(Alea.cuDNN.Dnn dnn, Alea.cuDNN.PoolingDescriptor poolingDesc, Alea.cuDNN.TensorDescriptor yDesc, Alea.deviceptr<T> y, Alea.cuDNN.TensorDescriptor dyDesc, Alea.deviceptr<T> dy, Alea.cuDNN.TensorDescriptor xDesc, Alea.deviceptr<T> x, Alea.cuDNN.TensorDescriptor dxDesc, Alea.deviceptr<T> dx, Microsoft.FSharp.Core.FSharpRef<T> alpha, Microsoft.FSharp.Core.FSharpRef<T> beta) {
                this.@this = dnn;
                this.poolingDesc = poolingDesc;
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
            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
                // alpha is scalars[0], right after the pooling descriptor; beta is scalars[1],
                // ahead of dxDesc. The three input pairs y, dy and x come between them.
                DnnClosures.CallWithScalars<T>(scalars => Alea.cuDNN.Interop.PoolingBackward.Value.Invoke(this.@this.handle, this.poolingDesc.Handle, scalars[0], this.yDesc.Handle, this.y.handle, this.dyDesc.Handle, this.dy.handle, this.xDesc.Handle, this.x.handle, scalars[1], this.dxDesc.Handle, this.dx.handle), this.alpha, this.beta);
                return null;
            }
        }

        /// <summary>
        /// Deferred call made by Dnn; the fields hold its arguments until it runs on the device.
        /// </summary>
        [System.Serializable]
        internal class ActivationForwardClosure<T> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            /// <summary>
            /// Deferred activation forward pass from x to y; the kind of activation comes from the
            /// activation descriptor.
            /// </summary>
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.ActivationDescriptor activationDesc;
            public Alea.cuDNN.TensorDescriptor xDesc;
            public Alea.deviceptr<T> x;
            public Alea.cuDNN.TensorDescriptor yDesc;
            public Alea.deviceptr<T> y;
            public Microsoft.FSharp.Core.FSharpRef<T> alpha;
            public Microsoft.FSharp.Core.FSharpRef<T> beta;
            /// <summary>
            /// Stores eight arguments; no device work happens here.
            /// </summary>
            internal ActivationForwardClosure(Alea.cuDNN.Dnn dnn, Alea.cuDNN.ActivationDescriptor activationDesc, Alea.cuDNN.TensorDescriptor xDesc, Alea.deviceptr<T> x, Alea.cuDNN.TensorDescriptor yDesc, Alea.deviceptr<T> y, Microsoft.FSharp.Core.FSharpRef<T> alpha, Microsoft.FSharp.Core.FSharpRef<T> beta) {
                this.@this = dnn;
                this.activationDesc = activationDesc;
                this.xDesc = xDesc;
                this.x = x;
                this.yDesc = yDesc;
                this.y = y;
                this.alpha = alpha;
                this.beta = beta;
            }
            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
                // Same layout as the pooling forward call: descriptor, alpha as scalars[0], input
                // pair, beta as scalars[1], output pair.
                DnnClosures.CallWithScalars<T>(scalars => Alea.cuDNN.Interop.ActivationForward.Value.Invoke(this.@this.handle, this.activationDesc.Handle, scalars[0], this.xDesc.Handle, this.x.handle, scalars[1], this.yDesc.Handle, this.y.handle), this.alpha, this.beta);
                return null;
            }
        }

        /// <summary>
        /// Deferred call made by Dnn; the fields hold its arguments until it runs on the device.
        /// </summary>
        [System.Serializable]
        internal class ActivationBackwardClosure<T> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            /// <summary>
            /// Deferred activation backward pass, writing dx from y, dy and x.
            /// </summary>
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.ActivationDescriptor activationDesc;
            public Alea.cuDNN.TensorDescriptor yDesc;
            public Alea.deviceptr<T> y;
            public Alea.cuDNN.TensorDescriptor dyDesc;
            public Alea.deviceptr<T> dy;
            public Alea.cuDNN.TensorDescriptor xDesc;
            public Alea.deviceptr<T> x;
            public Alea.cuDNN.TensorDescriptor dxDesc;
            public Alea.deviceptr<T> dx;
            public Microsoft.FSharp.Core.FSharpRef<T> alpha;
            public Microsoft.FSharp.Core.FSharpRef<T> beta;
            internal ActivationBackwardClosure(Alea.cuDNN.Dnn dnn, Alea.cuDNN.ActivationDescriptor activationDesc, Alea.cuDNN.TensorDescriptor yDesc, Alea.deviceptr<T> y, Alea.cuDNN.TensorDescriptor dyDesc, Alea.deviceptr<T> dy, Alea.cuDNN.TensorDescriptor xDesc, Alea.deviceptr<T> x, Alea.cuDNN.TensorDescriptor dxDesc, Alea.deviceptr<T> dx, Microsoft.FSharp.Core.FSharpRef<T> alpha, Microsoft.FSharp.Core.FSharpRef<T> beta) {
                this.@this = dnn;
                this.activationDesc = activationDesc;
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
            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
                // alpha (scalars[0]) follows the activation descriptor, and beta (scalars[1])
                // comes just before dxDesc, after the y, dy and x pairs.
                DnnClosures.CallWithScalars<T>(scalars => Alea.cuDNN.Interop.ActivationBackward.Value.Invoke(this.@this.handle, this.activationDesc.Handle, scalars[0], this.yDesc.Handle, this.y.handle, this.dyDesc.Handle, this.dy.handle, this.xDesc.Handle, this.x.handle, scalars[1], this.dxDesc.Handle, this.dx.handle), this.alpha, this.beta);
                return null;
            }
        }

        /// <summary>
        /// Deferred call made by Dnn; the fields hold its arguments until it runs on the device.
        /// </summary>
        [System.Serializable]
        internal class LrnForwardClosure<T> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            /// <summary>
            /// Deferred cross-channel local response normalization forward pass from x to y. The
            /// LrnBackward closure covers the matching backward pass.
            /// </summary>
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.LRNDescriptor normDesc;
            /// <summary>
            /// Passed by value right after the normalization descriptor.
            /// </summary>
            public Alea.cuDNN.LRNMode lrnMode;
            public Alea.cuDNN.TensorDescriptor xDesc;
            public Alea.deviceptr<T> x;
            public Alea.cuDNN.TensorDescriptor yDesc;
            public Alea.deviceptr<T> y;
            public Microsoft.FSharp.Core.FSharpRef<T> alpha;
            public Microsoft.FSharp.Core.FSharpRef<T> beta;
            /// <summary>
            /// Nine arguments stored verbatim.
            /// </summary>
            internal LrnForwardClosure(Alea.cuDNN.Dnn dnn, Alea.cuDNN.LRNDescriptor normDesc, Alea.cuDNN.LRNMode lrnMode, Alea.cuDNN.TensorDescriptor xDesc, Alea.deviceptr<T> x, Alea.cuDNN.TensorDescriptor yDesc, Alea.deviceptr<T> y, Microsoft.FSharp.Core.FSharpRef<T> alpha, Microsoft.FSharp.Core.FSharpRef<T> beta) {
                this.@this = dnn;
                this.normDesc = normDesc;
                this.lrnMode = lrnMode;
                this.xDesc = xDesc;
                this.x = x;
                this.yDesc = yDesc;
                this.y = y;
                this.alpha = alpha;
                this.beta = beta;
            }
            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
                // scalars[0] (alpha) follows lrnMode and scalars[1] (beta) precedes yDesc. The two
                // cells are pinned only for the duration of this one native call.
                DnnClosures.CallWithScalars<T>(scalars => Alea.cuDNN.Interop.LRNCrossChannelForward.Value.Invoke(this.@this.handle, this.normDesc.Handle, this.lrnMode, scalars[0], this.xDesc.Handle, this.x.handle, scalars[1], this.yDesc.Handle, this.y.handle), this.alpha, this.beta);
                return null;
            }
        }
    }
}
