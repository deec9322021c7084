/*
 * Wraps single cuDNN library calls as F# closures (FSharpFunc taking Unit) so that they can be
 * passed to the Dnn instance's EvalGpu and run there. Each closure captures a Dnn, descriptors,
 * device pointers and options in public fields when it is built, and Invoke makes one interop call
 * whose status goes through cudnnSafeCall. Results the library writes through an out pointer land
 * in a stack local first and are then copied into an FSharpRef cell that the caller keeps and
 * reads after evaluation. Scale factors travel in FSharpRef cells and are handed to
 * CallWithScalars. The stream closures also keep the Dnn's streamOption in step with the stream
 * bound to its handle.
 */
using Alea;
using Alea.cuDNN;
using Microsoft.FSharp.Core;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Licensing
{
	internal static partial class DnnClosures
	{
		/// <summary>
		/// Binds the instance's handle to the given stream by running SetStreamClosure through
		/// EvalGpu; that closure also records the stream in streamOption.
		/// </summary>
		internal static void SetStream2(Dnn dnn, Stream stream, Unit unitVar)
		{
			dnn.EvalGpu<Unit>(new SetStreamClosure(dnn, stream));
		}

		/// <summary>
		/// Undoes SetStream2 through EvalGpu: the handle is pointed at an embedded stream value and
		/// streamOption is cleared.
		/// </summary>
		internal static void ResetStream(Dnn dnn, Unit unitVar)
		{
			dnn.EvalGpu<Unit>(new ResetStreamClosure(dnn));
		}

		/// <summary>
		/// Configures a dropout descriptor against the instance's library handle, using a dropout
		/// ratio, a device buffer of random-number states of stateSizeInBytes bytes, and a seed.
		/// </summary>
		[Serializable]
		internal class SetDropoutClosure : FSharpFunc<Unit, Unit>
		{
			public DropoutDescriptor @this;

			public Dnn dnn;

			public float dropout;

			/// <summary>
			/// Device memory for the generator states; its length in bytes is stateSizeInBytes, and
			/// both are passed to the library together.
			/// </summary>
			public deviceptr<byte> states;

			public nint stateSizeInBytes;

			public ulong seed;

			internal SetDropoutClosure(DropoutDescriptor descriptor, Dnn dnn, float dropout, deviceptr<byte> states, nint stateSizeInBytes, ulong seed)
			{
				@this = descriptor;
				this.dnn = dnn;
				this.dropout = dropout;
				this.states = states;
				this.stateSizeInBytes = stateSizeInBytes;
				this.seed = seed;
			}

			public override Unit Invoke(Unit _arg1)
			{
				// This uses the Dnn's Handle property, while the other closures read the handle
				// field directly. Returning null is how F# represents Unit in the Invoke methods
				// here.
				Interop.cudnnSafeCall(Interop.cudnnSetDropoutDescriptor(@this.handle, dnn.Handle, dropout, states.handle, stateSizeInBytes, seed));
				return null;
			}
		}

		/// <summary>
		/// Yields a newly created native library handle as nint so that the caller can store it;
		/// Invoke does not read the captured Dnn.
		/// </summary>
		[Serializable]
		internal class HandleGetter : FSharpFunc<Unit, nint>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public Dnn @this;

			internal HandleGetter(Dnn dnn)
			{
				@this = dnn;
			}

			/// <summary>
			/// Creates the library handle; runs on the instance's device, inside Gpu.Eval.
			/// </summary>
			public override unsafe nint Invoke(Unit unit)
			{
				// Starts at zero; the library writes the new handle through the address of this
				// stack local, which is why the method is unsafe.
				nint handle = 0;
				Interop.cudnnSafeCall(Interop.CreateHandle.Value.Invoke(new IntPtr(&handle)));
				return handle;
			}
		}

		/// <summary>
		/// Reports support as a boolean by probing the library: the answer depends on whether
		/// asking for its version succeeds, and the actual true or false values come from embedded
		/// data.
		/// </summary>
		[Serializable]
		internal class SupportCheck : FSharpFunc<Unit, bool>
		{
			internal SupportCheck()
			{
			}

			public override bool Invoke(Unit _arg3)
			{
				bool result;
				// Any exception from GetVersion, including one raised while its lazy Value is
				// resolved, sends control to the catch branch instead of propagating.
				try
				{
					Interop.GetVersion.Value.Invoke();
					// The probe succeeded; a nonzero stored value means true.
					result = (EmbeddedData.ReadInt32(34060) != 0);
				}
				catch (Exception)
				{
					// The probe threw; this stored value decides the result, with nonzero meaning
					// true.
					result = (EmbeddedData.ReadInt32(34064) != 0);
				}
				return result;
			}
		}

		/// <summary>
		/// Holds a Gpu so that CreateDnn can build Dnn instances bound to it; each call constructs
		/// a new Dnn, passing null as its second argument.
		/// </summary>
		[Serializable]
		[SpecialName]
		[CompilationMapping(SourceConstructFlags.Closure)]
		[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
		internal sealed class DnnFactory
		{
			public Gpu gpu;

			public DnnFactory(Gpu gpu)
			{
				this.gpu = gpu;
			}

			internal Dnn CreateDnn(int index)
			{
				return new Dnn(gpu, null);
			}
		}

		/// <summary>
		/// Binds an existing handle to a stream and mirrors that binding in the Dnn's streamOption.
		/// </summary>
		[Serializable]
		internal class SetStreamClosure : FSharpFunc<Unit, Unit>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public Dnn @this;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public Stream stream;

			internal SetStreamClosure(Dnn dnn, Stream stream)
			{
				@this = dnn;
				this.stream = stream;
			}

			public override Unit Invoke(Unit _arg4)
			{
				// Both native handles are read before the call; the Dnn's handle must already
				// exist, for example one produced by HandleGetter.
				nint handle = @this.handle;
				nint handle2 = stream.Handle;
				Interop.cudnnSafeCall(Interop.SetStream.Value.Invoke(handle, handle2));
				// Set only after the library call has returned through cudnnSafeCall, so
				// streamOption names a stream only once the handle has been bound to it.
				@this.streamOption = FSharpOption<Stream>.Some(stream);
				return null;
			}
		}

		/// <summary>
		/// Counterpart of SetStreamClosure; after it runs, streamOption is null, which F# treats as
		/// None.
		/// </summary>
		[Serializable]
		internal class ResetStreamClosure : FSharpFunc<Unit, Unit>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public Dnn @this;

			internal ResetStreamClosure(Dnn dnn)
			{
				@this = dnn;
			}

			public override Unit Invoke(Unit _arg6)
			{
				nint handle = @this.handle;
				// The stream handle comes from an embedded 64-bit value cast to nint, not from a
				// Stream object, so no Stream is recorded afterwards.
				Interop.cudnnSafeCall(Interop.SetStream.Value.Invoke(handle, (nint)EmbeddedData.ReadInt64(34068)));
				@this.streamOption = null;
				return null;
			}
		}

		/// <summary>
		/// Despite the name, Invoke destroys the Dnn's native handle; a non-success status is
		/// printed rather than raised.
		/// </summary>
		[Serializable]
		internal class CheckStatusClosure : FSharpFunc<Unit, Unit>
		{
			public Dnn @this;

			internal CheckStatusClosure(Dnn dnn)
			{
				@this = dnn;
			}

			public override Unit Invoke(Unit _arg10)
			{
				nint handle = @this.handle;
				Status status = Interop.DestroyHandle.Value.Invoke(handle);
				// Only failures are reported: the pooled format string is applied to the Status
				// and written to Console.Out, and the resulting Unit is returned.
				if (status != Status.Success)
				{
					return PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<Status, Unit>>(Console.Out, new PrintfFormat<FSharpFunc<Status, Unit>, System.IO.TextWriter, Unit, Unit, Status>(StringPool.ReadString(34614))).Invoke(status);
				}
				return null;
			}
		}

		/// <summary>
		/// Asks the library where one linear-layer matrix of the given RNN layer and linLayerId
		/// lies inside the packed weight buffer w. The library fills linLayerMatDesc with its shape
		/// and writes a device address into ret.
		/// </summary>
		[Serializable]
		internal class RnnLinLayerMatrixClosure<T> : FSharpFunc<Unit, Unit>
		{
			public Dnn @this;

			public RNNDescriptor rnnDesc;

			public int layer;

			public TensorDescriptor xDesc;

			public FilterDescriptor wDesc;

			public deviceptr<T> w;

			public int linLayerId;

			public FilterDescriptor linLayerMatDesc;

			/// <summary>
			/// Caller-owned cell that receives the device address inside w once evaluation has
			/// finished; it is not filled until Invoke runs.
			/// </summary>
			public FSharpRef<nint> ret;

			internal RnnLinLayerMatrixClosure(Dnn dnn, RNNDescriptor rnnDesc, int layer, TensorDescriptor xDesc, FilterDescriptor wDesc, deviceptr<T> w, int linLayerId, FilterDescriptor linLayerMatDesc, FSharpRef<nint> ret)
			{
				@this = dnn;
				this.rnnDesc = rnnDesc;
				this.layer = layer;
				this.xDesc = xDesc;
				this.wDesc = wDesc;
				this.w = w;
				this.linLayerId = linLayerId;
				this.linLayerMatDesc = linLayerMatDesc;
				this.ret = ret;
			}

			/// <summary>
			/// The library writes the result through a local; it is then stored in the caller's cell.
			/// </summary>
			public override unsafe Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
			    nint retValue = default(nint);
			    Alea.cuDNN.Interop.cudnnSafeCall(Alea.cuDNN.Interop.GetRNNLinLayerMatrixParams.Value.Invoke(this.@this.handle, this.rnnDesc.Handle, this.layer, this.xDesc.Handle, this.wDesc.Handle, this.w.handle, this.linLayerId, this.linLayerMatDesc.Handle, new System.IntPtr(&retValue)));
			    this.ret.contents = retValue;
			    return null;
			}
		}

		/// <summary>
		/// Same as RnnLinLayerMatrixClosure, but for the bias vector of that linear layer;
		/// linLayerBiasDesc receives its shape and ret receives its address.
		/// </summary>
		[Serializable]
		internal class RnnLinLayerBiasClosure<T> : FSharpFunc<Unit, Unit>
		{
			public Dnn @this;

			public RNNDescriptor rnnDesc;

			public int layer;

			public TensorDescriptor xDesc;

			public FilterDescriptor wDesc;

			public deviceptr<T> w;

			public int linLayerId;

			public FilterDescriptor linLayerBiasDesc;

			public FSharpRef<nint> ret;

			internal RnnLinLayerBiasClosure(Dnn dnn, RNNDescriptor rnnDesc, int layer, TensorDescriptor xDesc, FilterDescriptor wDesc, deviceptr<T> w, int linLayerId, FilterDescriptor linLayerBiasDesc, FSharpRef<nint> ret)
			{
				@this = dnn;
				this.rnnDesc = rnnDesc;
				this.layer = layer;
				this.xDesc = xDesc;
				this.wDesc = wDesc;
				this.w = w;
				this.linLayerId = linLayerId;
				this.linLayerBiasDesc = linLayerBiasDesc;
				this.ret = ret;
			}

			/// <summary>
			/// The library writes the result through a local; it is then stored in the caller's cell.
			/// </summary>
			public override unsafe Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
			    nint retValue = default(nint);
			    Alea.cuDNN.Interop.cudnnSafeCall(Alea.cuDNN.Interop.GetRNNLinLayerBiasParams.Value.Invoke(this.@this.handle, this.rnnDesc.Handle, this.layer, this.xDesc.Handle, this.wDesc.Handle, this.w.handle, this.linLayerId, this.linLayerBiasDesc.Handle, new System.IntPtr(&retValue)));
			    this.ret.contents = retValue;
			    return null;
			}
		}

		/// <summary>
		/// Computes y = alpha * x + beta * y while copying x into the layout described by yDesc.
		/// For example, alpha 2, beta 1, an x element of 3 and a y element of 5 give 2*3 + 1*5 =
		/// 11; with beta 0, y is simply overwritten.
		/// </summary>
		[Serializable]
		internal class TransformTensorClosure<T> : FSharpFunc<Unit, Unit>
		{
			public Dnn @this;

			public TensorDescriptor xDesc;

			public deviceptr<T> x;

			public TensorDescriptor yDesc;

			public deviceptr<T> y;

			public FSharpRef<T> alpha;

			public FSharpRef<T> beta;

			internal TransformTensorClosure(Dnn dnn, TensorDescriptor xDesc, deviceptr<T> x, TensorDescriptor yDesc, deviceptr<T> y, FSharpRef<T> alpha, FSharpRef<T> beta)
			{
				@this = dnn;
				this.xDesc = xDesc;
				this.x = x;
				this.yDesc = yDesc;
				this.y = y;
				this.alpha = alpha;
				this.beta = beta;
			}

			/// <summary>
			/// The scale factors are read by the library from host memory, pinned for the call.
			/// </summary>
			public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
			    // The scale cells are passed in the order alpha, beta, and the lambda reads them
			    // as scalars[0] and scalars[1]; the two orders must match.
			    DnnClosures.CallWithScalars<T>(scalars => Alea.cuDNN.Interop.TransformTensor.Value.Invoke(this.@this.handle, scalars[0], this.xDesc.Handle, this.x.handle, scalars[1], this.yDesc.Handle, this.y.handle), this.alpha, this.beta);
			    return null;
			}
		}

		/// <summary>
		/// Computes C = alpha * A + beta * C in place, with A possibly broadcast across C's
		/// dimensions as the library allows. Beta 1 accumulates into C, and beta 0 replaces it.
		/// </summary>
		[Serializable]
		internal class AddTensorClosure<T> : FSharpFunc<Unit, Unit>
		{
			public Dnn @this;

			public TensorDescriptor aDesc;

			public deviceptr<T> A;

			public TensorDescriptor cDesc;

			public deviceptr<T> C;

			public FSharpRef<T> alpha;

			public FSharpRef<T> beta;

			internal AddTensorClosure(Dnn dnn, TensorDescriptor aDesc, deviceptr<T> aData, TensorDescriptor cDesc, deviceptr<T> cData, FSharpRef<T> alpha, FSharpRef<T> beta)
			{
				@this = dnn;
				this.aDesc = aDesc;
				A = aData;
				this.cDesc = cDesc;
				C = cData;
				this.alpha = alpha;
				this.beta = beta;
			}

			/// <summary>
			/// The scale factors are read by the library from host memory, pinned for the call.
			/// </summary>
			public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
			    DnnClosures.CallWithScalars<T>(scalars => Alea.cuDNN.Interop.AddTensor.Value.Invoke(this.@this.handle, scalars[0], this.aDesc.Handle, this.A.handle, scalars[1], this.cDesc.Handle, this.C.handle), this.alpha, this.beta);
			    return null;
			}
		}

		/// <summary>
		/// Applies the operation set in opTensorDesc as C = op(alpha1 * A, alpha2 * B) + beta * C,
		/// so three scale factors are needed.
		/// </summary>
		[Serializable]
		internal class OpTensorClosure<T> : FSharpFunc<Unit, Unit>
		{
			public Dnn @this;

			public OpTensorDescriptor opTensorDesc;

			public TensorDescriptor aDesc;

			public deviceptr<T> A;

			public TensorDescriptor bDesc;

			public deviceptr<T> B;

			public TensorDescriptor cDesc;

			public deviceptr<T> C;

			public FSharpRef<T> alpha1;

			public FSharpRef<T> alpha2;

			public FSharpRef<T> beta;

			internal OpTensorClosure(Dnn dnn, OpTensorDescriptor opTensorDesc, TensorDescriptor aDesc, deviceptr<T> aData, TensorDescriptor bDesc, deviceptr<T> bData, TensorDescriptor cDesc, deviceptr<T> cData, FSharpRef<T> alpha1, FSharpRef<T> alpha2, FSharpRef<T> beta)
			{
				@this = dnn;
				this.opTensorDesc = opTensorDesc;
				this.aDesc = aDesc;
				A = aData;
				this.bDesc = bDesc;
				B = bData;
				this.cDesc = cDesc;
				C = cData;
				this.alpha1 = alpha1;
				this.alpha2 = alpha2;
				this.beta = beta;
			}

			/// <summary>
			/// The scale factors are read by the library from host memory, pinned for the call.
			/// </summary>
			public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
			    // Three cells are passed (alpha1, alpha2, beta), and their indices 0, 1 and 2 line
			    // up with the A, B and C scale positions in the call.
			    DnnClosures.CallWithScalars<T>(scalars => Alea.cuDNN.Interop.OpTensor.Value.Invoke(this.@this.handle, this.opTensorDesc.Handle, scalars[0], this.aDesc.Handle, this.A.handle, scalars[1], this.bDesc.Handle, this.B.handle, scalars[2], this.cDesc.Handle, this.C.handle), this.alpha1, this.alpha2, this.beta);
			    return null;
			}
		}

		/// <summary>
		/// Sets every element of y, as described by yDesc, to the single value held in valuePtr.
		/// </summary>
		[Serializable]
		internal class SetTensorClosure<T> : FSharpFunc<Unit, Unit>
		{
			public Dnn @this;

			public TensorDescriptor yDesc;

			public deviceptr<T> y;

			public FSharpRef<T> valuePtr;

			internal SetTensorClosure(Dnn dnn, TensorDescriptor yDesc, deviceptr<T> y, FSharpRef<T> valuePtr)
			{
				@this = dnn;
				this.yDesc = yDesc;
				this.y = y;
				this.valuePtr = valuePtr;
			}

			/// <summary>
			/// The scale factors are read by the library from host memory, pinned for the call.
			/// </summary>
			public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
			    DnnClosures.CallWithScalars<T>(scalars => Alea.cuDNN.Interop.SetTensor.Value.Invoke(this.@this.handle, this.yDesc.Handle, this.y.handle, scalars[0]), this.valuePtr);
			    return null;
			}
		}

		/// <summary>
		/// Multiplies every element of y by alpha in place; for example, alpha 0.5 turns an element
		/// 8 into 4.
		/// </summary>
		[Serializable]
		internal class ScaleTensorClosure<T> : FSharpFunc<Unit, Unit>
		{
			public Dnn @this;

			public TensorDescriptor yDesc;

			public deviceptr<T> y;

			public FSharpRef<T> alpha;

			internal ScaleTensorClosure(Dnn dnn, TensorDescriptor yDesc, deviceptr<T> y, FSharpRef<T> alpha)
			{
				@this = dnn;
				this.yDesc = yDesc;
				this.y = y;
				this.alpha = alpha;
			}

			/// <summary>
			/// The scale factors are read by the library from host memory, pinned for the call.
			/// </summary>
			public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
			    DnnClosures.CallWithScalars<T>(scalars => Alea.cuDNN.Interop.ScaleTensor.Value.Invoke(this.@this.handle, this.yDesc.Handle, this.y.handle, scalars[0]), this.alpha);
			    return null;
			}
		}

		/// <summary>
		/// Lets the library pick a forward convolution algorithm for these shapes according to
		/// preference, with memoryLimitInBytes bounding the workspace when the preference asks for
		/// a limit. The choice lands in chosenAlgo.
		/// </summary>
		[Serializable]
		internal class ConvolutionAlgorithmClosure : FSharpFunc<Unit, Unit>
		{
			public Dnn @this;

			public TensorDescriptor xDesc;

			public FilterDescriptor wDesc;

			public ConvolutionDescriptor convDesc;

			public TensorDescriptor yDesc;

			public ConvolutionFwdPreference preference;

			public nint memoryLimitInBytes;

			public FSharpRef<ConvolutionFwdAlgo> chosenAlgo;

			internal ConvolutionAlgorithmClosure(Dnn dnn, TensorDescriptor xDesc, FilterDescriptor wDesc, ConvolutionDescriptor convDesc, TensorDescriptor yDesc, ConvolutionFwdPreference preference, nint memoryLimitInBytes, FSharpRef<ConvolutionFwdAlgo> chosenAlgo)
			{
				@this = dnn;
				this.xDesc = xDesc;
				this.wDesc = wDesc;
				this.convDesc = convDesc;
				this.yDesc = yDesc;
				this.preference = preference;
				this.memoryLimitInBytes = memoryLimitInBytes;
				this.chosenAlgo = chosenAlgo;
			}

			/// <summary>
			/// The library writes the result through a local; it is then stored in the caller's cell.
			/// </summary>
			public override unsafe Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
			    Alea.cuDNN.ConvolutionFwdAlgo chosenAlgoValue = default(Alea.cuDNN.ConvolutionFwdAlgo);
			    Alea.cuDNN.Interop.cudnnSafeCall(Alea.cuDNN.Interop.GetConvolutionForwardAlgorithm.Value.Invoke(this.@this.handle, this.xDesc.Handle, this.wDesc.Handle, this.convDesc.Handle, this.yDesc.Handle, this.preference, this.memoryLimitInBytes, new System.IntPtr(&chosenAlgoValue)));
			    this.chosenAlgo.contents = chosenAlgoValue;
			    return null;
			}
		}

		/// <summary>
		/// Asks how many workspace bytes the forward convolution needs for a given algo; the answer
		/// is for that algo only and is meant to size the workspace given to
		/// ConvolutionForwardClosure.
		/// </summary>
		[Serializable]
		internal class ConvolutionWorkspaceSizeClosure : FSharpFunc<Unit, Unit>
		{
			public Dnn @this;

			public TensorDescriptor xDesc;

			public FilterDescriptor wDesc;

			public ConvolutionDescriptor convDesc;

			public TensorDescriptor yDesc;

			/// <summary>
			/// Usually the algorithm chosen by ConvolutionAlgorithmClosure; a size queried for one
			/// algo does not carry over to another.
			/// </summary>
			public ConvolutionFwdAlgo algo;

			public FSharpRef<nint> workSpaceSizeRef;

			internal ConvolutionWorkspaceSizeClosure(Dnn dnn, TensorDescriptor xDesc, FilterDescriptor wDesc, ConvolutionDescriptor convDesc, TensorDescriptor yDesc, ConvolutionFwdAlgo algo, FSharpRef<nint> workSpaceSizeRef)
			{
				@this = dnn;
				this.xDesc = xDesc;
				this.wDesc = wDesc;
				this.convDesc = convDesc;
				this.yDesc = yDesc;
				this.algo = algo;
				this.workSpaceSizeRef = workSpaceSizeRef;
			}

			/// <summary>
			/// The library writes the result through a local; it is then stored in the caller's cell.
			/// </summary>
			public override unsafe Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
			    nint workSpaceSizeRefValue = default(nint);
			    Alea.cuDNN.Interop.cudnnSafeCall(Alea.cuDNN.Interop.GetConvolutionForwardWorkspaceSize.Value.Invoke(this.@this.handle, this.xDesc.Handle, this.wDesc.Handle, this.convDesc.Handle, this.yDesc.Handle, this.algo, new System.IntPtr(&workSpaceSizeRefValue)));
			    this.workSpaceSizeRef.contents = workSpaceSizeRefValue;
			    return null;
			}
		}

		/// <summary>
		/// Runs the forward convolution y = alpha * conv(x, w) + beta * y with the chosen algo. It
		/// needs a device workspace of at least the size reported for that same algo and those same
		/// descriptors.
		/// </summary>
		[Serializable]
		internal class ConvolutionForwardClosure<T> : FSharpFunc<Unit, Unit>
		{
			public Dnn @this;

			public TensorDescriptor xDesc;

			public deviceptr<T> x;

			public FilterDescriptor wDesc;

			public deviceptr<T> w;

			public ConvolutionDescriptor convDesc;

			public ConvolutionFwdAlgo algo;

			/// <summary>
			/// Scratch device memory of workSpaceSizeInBytes bytes; whether an empty buffer is
			/// accepted depends on the algorithm the library is running.
			/// </summary>
			public deviceptr<byte> workSpace;

			public nint workSpaceSizeInBytes;

			public TensorDescriptor yDesc;

			public deviceptr<T> y;

			public FSharpRef<T> alpha;

			public FSharpRef<T> beta;

			internal ConvolutionForwardClosure(Dnn dnn, TensorDescriptor xDesc, deviceptr<T> x, FilterDescriptor wDesc, deviceptr<T> w, ConvolutionDescriptor convDesc, ConvolutionFwdAlgo algo, deviceptr<byte> workSpace, nint workSpaceSizeInBytes, TensorDescriptor yDesc, deviceptr<T> y, FSharpRef<T> alpha, FSharpRef<T> beta)
			{
				@this = dnn;
				this.xDesc = xDesc;
				this.x = x;
				this.wDesc = wDesc;
				this.w = w;
				this.convDesc = convDesc;
				this.algo = algo;
				this.workSpace = workSpace;
				this.workSpaceSizeInBytes = workSpaceSizeInBytes;
				this.yDesc = yDesc;
				this.y = y;
				this.alpha = alpha;
				this.beta = beta;
			}

			/// <summary>
			/// The scale factors are read by the library from host memory, pinned for the call.
			/// </summary>
			public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
			    DnnClosures.CallWithScalars<T>(scalars => Alea.cuDNN.Interop.ConvolutionForward.Value.Invoke(this.@this.handle, scalars[0], this.xDesc.Handle, this.x.handle, this.wDesc.Handle, this.w.handle, this.convDesc.Handle, this.algo, this.workSpace.handle, this.workSpaceSizeInBytes, scalars[1], this.yDesc.Handle, this.y.handle), this.alpha, this.beta);
			    return null;
			}
		}

		/// <summary>
		/// Computes the bias gradient db = alpha * (dy summed over every dimension except channels)
		/// + beta * db. Beta 1 adds this batch's gradient to the existing db, and beta 0 replaces
		/// it.
		/// </summary>
		[Serializable]
		internal class ConvolutionBackwardBiasClosure<T> : FSharpFunc<Unit, Unit>
		{
			public Dnn @this;

			public TensorDescriptor dyDesc;

			public deviceptr<T> dy;

			public TensorDescriptor dbDesc;

			public deviceptr<T> db;

			public FSharpRef<T> alpha;

			public FSharpRef<T> beta;

			internal ConvolutionBackwardBiasClosure(Dnn dnn, TensorDescriptor dyDesc, deviceptr<T> dy, TensorDescriptor dbDesc, deviceptr<T> db, FSharpRef<T> alpha, FSharpRef<T> beta)
			{
				@this = dnn;
				this.dyDesc = dyDesc;
				this.dy = dy;
				this.dbDesc = dbDesc;
				this.db = db;
				this.alpha = alpha;
				this.beta = beta;
			}

			/// <summary>
			/// The scale factors are read by the library from host memory, pinned for the call.
			/// </summary>
			public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
			    DnnClosures.CallWithScalars<T>(scalars => Alea.cuDNN.Interop.ConvolutionBackwardBias.Value.Invoke(this.@this.handle, scalars[0], this.dyDesc.Handle, this.dy.handle, scalars[1], this.dbDesc.Handle, this.db.handle), this.alpha, this.beta);
			    return null;
			}
		}
	}
}
