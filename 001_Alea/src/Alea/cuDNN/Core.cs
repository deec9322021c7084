/*
 * Wraps cuDNN values and native objects for .NET callers. Two value structs each hold one
 * algorithm's measured result: algorithm, status, time and memory. They provide ordering, hashing
 * and equality over those four fields in a fixed order, so results can be sorted or used as keys.
 * Two disposable classes each own one native cuDNN descriptor handle. Each class creates its
 * handle in its constructor, configures it through Set methods that forward to Interop, and
 * destroys it in Dispose.
 */
using System;
using Microsoft.FSharp.Core;

namespace Alea.cuDNN
{
	/// <summary>
	/// Value record for one backward-filter algorithm result. Ordering compares algo, then status,
	/// then time, then memory, so sorting groups entries by algorithm instead of putting the
	/// fastest first. For example, {algo 1, time 5.0} sorts before {algo 2, time 1.0}.
	/// </summary>
	[global::System.Serializable]
	[global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
	[global::Microsoft.FSharp.Core.Struct]
	public struct ConvolutionBwdFilterAlgoPerf : global::System.IEquatable<ConvolutionBwdFilterAlgoPerf>, global::System.Collections.IStructuralEquatable, global::System.IComparable<ConvolutionBwdFilterAlgoPerf>, global::System.IComparable, global::System.Collections.IStructuralComparable
	{
		/// <summary>
		/// First ordering key. CompareTo compares it through its underlying int value, and the hash
		/// uses it as an int.
		/// </summary>
		public ConvolutionBwdFilterAlgo __algo;
		/// <summary>
		/// Second ordering key, consulted only when the algo values match.
		/// </summary>
		public Status __status;
		/// <summary>
		/// Third ordering key. NaN handling differs between members: CompareTo falls through to the
		/// F# generic comparer, Equals(T) treats two NaNs as equal, and Equals(object, comparer)
		/// uses ==, so a NaN time never matches there.
		/// </summary>
		public float __time;
		/// <summary>
		/// Native-sized signed integer and the last ordering key; only its low 32 bits feed the
		/// hash.
		/// </summary>
		public nint __memory;
		/// <summary>
		/// Lexicographic compare that returns -1, 0 or 1 at the first differing field. For example,
		/// with equal algo and status and times 2.5 and 3.0, it returns -1 without looking at
		/// memory.
		/// </summary>
		public int CompareTo(global::Alea.cuDNN.ConvolutionBwdFilterAlgoPerf obj)
		{
			// Used only in the NaN branch below.
			global::System.Collections.IComparer comparer = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
			int result = ((int)__algo < (int)obj.__algo) ? -1 : (((int)__algo > (int)obj.__algo) ? 1 : 0);
			if (result != 0)
			{
				return result;
			}
			result = ((int)__status < (int)obj.__status) ? -1 : (((int)__status > (int)obj.__status) ? 1 : 0);
			if (result != 0)
			{
				return result;
			}
			if (__time < obj.__time)
			{
				result = -1;
			}
			else if (__time > obj.__time)
			{
				result = 1;
			}
			else if (__time == obj.__time)
			{
				result = 0;
			}
			else
			{
				// Reached only when none of <, > or == holds, which happens only when at least one
				// time is NaN; the generic comparer then decides the order.
				result = global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<float>(comparer, __time, obj.__time);
			}
			if (result != 0)
			{
				return result;
			}
			if (__memory < obj.__memory)
			{
				return -1;
			}
			return (__memory > obj.__memory) ? 1 : 0;
		}
		/// <summary>
		/// Unboxes without a type check, so a null or a value of another type throws instead of
		/// returning a result.
		/// </summary>
		public int CompareTo(object obj)
		{
			return this.CompareTo((global::Alea.cuDNN.ConvolutionBwdFilterAlgoPerf)obj);
		}
		/// <summary>
		/// Uses the same field order as CompareTo(T); comp is consulted only when a time is NaN.
		/// </summary>
		public int CompareTo(object obj, global::System.Collections.IComparer comp)
		{
			global::Alea.cuDNN.ConvolutionBwdFilterAlgoPerf other = (global::Alea.cuDNN.ConvolutionBwdFilterAlgoPerf)obj;
			int result = ((int)__algo < (int)other.__algo) ? -1 : (((int)__algo > (int)other.__algo) ? 1 : 0);
			if (result != 0)
			{
				return result;
			}
			result = ((int)__status < (int)other.__status) ? -1 : (((int)__status > (int)other.__status) ? 1 : 0);
			if (result != 0)
			{
				return result;
			}
			if (__time < other.__time)
			{
				result = -1;
			}
			else if (__time > other.__time)
			{
				result = 1;
			}
			else if (__time == other.__time)
			{
				result = 0;
			}
			else
			{
				result = global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<float>(comp, __time, other.__time);
			}
			if (result != 0)
			{
				return result;
			}
			if (__memory < other.__memory)
			{
				return -1;
			}
			return (__memory > other.__memory) ? 1 : 0;
		}
		/// <summary>
		/// Folds the fields in reverse order (memory, time, status, algo). Each step computes num =
		/// C + (field + (num &lt;&lt; 6) + (num &gt;&gt; 2)) with the same constant C, so the
		/// result depends on position and swapping two field values changes the hash.
		/// </summary>
		public int GetHashCode(global::System.Collections.IEqualityComparer comp)
		{
			int num = 0;
			int num2 = -1640531527;
			nint value = __memory;
			// The nuint/ulong/int casts keep only the low 32 bits of memory, so 0x1_0000_0005 and
			// 5 contribute the same amount. Because num starts at 0, this first step reduces to C
			// plus that value.
			num = num2 + ((int)(ulong)(nuint)value + ((num << 6) + (num >> 2)));
			// The float's hash comes from comp, so the hash of time follows whichever comparer the
			// caller supplies.
			num = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<float>(comp, __time) + ((num << 6) + (num >> 2)));
			num = -1640531527 + ((int)__status + ((num << 6) + (num >> 2)));
			num = -1640531527 + ((int)__algo + ((num << 6) + (num >> 2)));
			return num;
		}
		/// <summary>
		/// Delegates to the structural overload with the F# generic equality comparer.
		/// </summary>
		public override int GetHashCode()
		{
			return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
		}
		/// <summary>
		/// Never uses comp. Returns false for anything that is not a boxed
		/// ConvolutionBwdFilterAlgoPerf.
		/// </summary>
		public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
		{
			if (!global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<global::Alea.cuDNN.ConvolutionBwdFilterAlgoPerf>(obj))
			{
				return false;
			}
			global::Alea.cuDNN.ConvolutionBwdFilterAlgoPerf convolutionBwdFilterAlgoPerf = (global::Alea.cuDNN.ConvolutionBwdFilterAlgoPerf)obj;
			ref ConvolutionBwdFilterAlgoPerf obj2 = ref convolutionBwdFilterAlgoPerf;
			if (__algo == obj2.__algo)
			{
				if (__status == obj2.__status)
				{
					if (__time == obj2.__time)
					{
						return __memory == obj2.__memory;
					}
					return false;
				}
				return false;
			}
			return false;
		}
		public global::Alea.cuDNN.ConvolutionBwdFilterAlgo algo
		{
			get
			{
				return __algo;
			}
			set
			{
				__algo = value;
			}
		}
		public global::Alea.cuDNN.Status status
		{
			get
			{
				return __status;
			}
			set
			{
				__status = value;
			}
		}
		public float time
		{
			get
			{
				return __time;
			}
			set
			{
				__time = value;
			}
		}
		public nint memory
		{
			get
			{
				return __memory;
			}
			set
			{
				__memory = value;
			}
		}
		/// <summary>
		/// Field-by-field equality that stops at the first mismatch.
		/// </summary>
		public bool Equals(global::Alea.cuDNN.ConvolutionBwdFilterAlgoPerf obj)
		{
			ref ConvolutionBwdFilterAlgoPerf obj2 = ref obj;
			if (__algo == obj2.__algo)
			{
				if (__status == obj2.__status)
				{
					float num = __time;
					float num2 = obj2.__time;
					int num3;
					// num != num is true only for NaN, so num3 becomes 1 only when both times are
					// NaN.
					if (num != num)
					{
						num3 = ((num2 != num2) ? 1 : 0);
					}
					else
					{
						num3 = 0;
					}
					int num4;
					// When the times are not both NaN, falls back to ordinary ==, which is false
					// if only one side is NaN.
					if (num3 == 0)
					{
						num4 = ((num == num2) ? 1 : 0);
					}
					else
					{
						num4 = 1;
					}
					if (num4 != 0)
					{
						return __memory == obj2.__memory;
					}
					return false;
				}
				return false;
			}
			return false;
		}
		/// <summary>
		/// Type-tests before unboxing, so a null or foreign object yields false rather than an
		/// exception.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (!global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<global::Alea.cuDNN.ConvolutionBwdFilterAlgoPerf>(obj))
			{
				return false;
			}
			return this.Equals((global::Alea.cuDNN.ConvolutionBwdFilterAlgoPerf)obj);
		}
	}
	/// <summary>
	/// Same layout and the same comparison, hash and equality rules as
	/// ConvolutionBwdFilterAlgoPerf, with a ConvolutionBwdDataAlgo as the first key.
	/// </summary>
	[global::System.Serializable]
	[global::Microsoft.FSharp.Core.Struct]
	[global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
	public struct ConvolutionBwdDataAlgoPerf : global::System.IEquatable<ConvolutionBwdDataAlgoPerf>, global::System.Collections.IStructuralEquatable, global::System.IComparable<ConvolutionBwdDataAlgoPerf>, global::System.IComparable, global::System.Collections.IStructuralComparable
	{
		/// <summary>
		/// First ordering key, compared and hashed through its int value.
		/// </summary>
		public ConvolutionBwdDataAlgo __algo;
		public Status __status;
		/// <summary>
		/// For NaN times, CompareTo defers to the generic comparer, Equals(T) counts two NaNs as
		/// equal, and Equals(object, comparer) does not.
		/// </summary>
		public float __time;
		public nint __memory;
		/// <summary>
		/// For example, {algo 0, time 9.0} sorts before {algo 1, time 0.5}, because time is
		/// compared only once algo and status tie.
		/// </summary>
		public int CompareTo(global::Alea.cuDNN.ConvolutionBwdDataAlgoPerf obj)
		{
			global::System.Collections.IComparer comparer = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
			int result = ((int)__algo < (int)obj.__algo) ? -1 : (((int)__algo > (int)obj.__algo) ? 1 : 0);
			if (result != 0)
			{
				return result;
			}
			result = ((int)__status < (int)obj.__status) ? -1 : (((int)__status > (int)obj.__status) ? 1 : 0);
			if (result != 0)
			{
				return result;
			}
			if (__time < obj.__time)
			{
				result = -1;
			}
			else if (__time > obj.__time)
			{
				result = 1;
			}
			else if (__time == obj.__time)
			{
				result = 0;
			}
			else
			{
				// Reached only when at least one time is NaN.
				result = global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<float>(comparer, __time, obj.__time);
			}
			if (result != 0)
			{
				return result;
			}
			if (__memory < obj.__memory)
			{
				return -1;
			}
			return (__memory > obj.__memory) ? 1 : 0;
		}
		public int CompareTo(object obj)
		{
			// Direct unbox: a null or another type throws.
			return this.CompareTo((global::Alea.cuDNN.ConvolutionBwdDataAlgoPerf)obj);
		}
		public int CompareTo(object obj, global::System.Collections.IComparer comp)
		{
			global::Alea.cuDNN.ConvolutionBwdDataAlgoPerf other = (global::Alea.cuDNN.ConvolutionBwdDataAlgoPerf)obj;
			int result = ((int)__algo < (int)other.__algo) ? -1 : (((int)__algo > (int)other.__algo) ? 1 : 0);
			if (result != 0)
			{
				return result;
			}
			result = ((int)__status < (int)other.__status) ? -1 : (((int)__status > (int)other.__status) ? 1 : 0);
			if (result != 0)
			{
				return result;
			}
			if (__time < other.__time)
			{
				result = -1;
			}
			else if (__time > other.__time)
			{
				result = 1;
			}
			else if (__time == other.__time)
			{
				result = 0;
			}
			else
			{
				result = global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<float>(comp, __time, other.__time);
			}
			if (result != 0)
			{
				return result;
			}
			if (__memory < other.__memory)
			{
				return -1;
			}
			return (__memory > other.__memory) ? 1 : 0;
		}
		/// <summary>
		/// Same reverse-order fold as the backward-filter hash, using only memory's low 32 bits.
		/// </summary>
		public int GetHashCode(global::System.Collections.IEqualityComparer comp)
		{
			int num = 0;
			int num2 = -1640531527;
			nint value = __memory;
			num = num2 + ((int)(ulong)(nuint)value + ((num << 6) + (num >> 2)));
			num = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<float>(comp, __time) + ((num << 6) + (num >> 2)));
			num = -1640531527 + ((int)__status + ((num << 6) + (num >> 2)));
			num = -1640531527 + ((int)__algo + ((num << 6) + (num >> 2)));
			return num;
		}
		public override int GetHashCode()
		{
			return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
		}
		/// <summary>
		/// comp is ignored, and == on time means a NaN time never matches.
		/// </summary>
		public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
		{
			if (!global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<global::Alea.cuDNN.ConvolutionBwdDataAlgoPerf>(obj))
			{
				return false;
			}
			global::Alea.cuDNN.ConvolutionBwdDataAlgoPerf convolutionBwdDataAlgoPerf = (global::Alea.cuDNN.ConvolutionBwdDataAlgoPerf)obj;
			ref ConvolutionBwdDataAlgoPerf obj2 = ref convolutionBwdDataAlgoPerf;
			if (__algo == obj2.__algo)
			{
				if (__status == obj2.__status)
				{
					if (__time == obj2.__time)
					{
						return __memory == obj2.__memory;
					}
					return false;
				}
				return false;
			}
			return false;
		}
		public global::Alea.cuDNN.ConvolutionBwdDataAlgo algo
		{
			get
			{
				return __algo;
			}
			set
			{
				__algo = value;
			}
		}
		public global::Alea.cuDNN.Status status
		{
			get
			{
				return __status;
			}
			set
			{
				__status = value;
			}
		}
		public float time
		{
			get
			{
				return __time;
			}
			set
			{
				__time = value;
			}
		}
		public nint memory
		{
			get
			{
				return __memory;
			}
			set
			{
				__memory = value;
			}
		}
		public bool Equals(global::Alea.cuDNN.ConvolutionBwdDataAlgoPerf obj)
		{
			ref ConvolutionBwdDataAlgoPerf obj2 = ref obj;
			if (__algo == obj2.__algo)
			{
				if (__status == obj2.__status)
				{
					// Two NaN times count as equal; one NaN against a number does not.
					float num = __time;
					float num2 = obj2.__time;
					int num3;
					if (num != num)
					{
						num3 = ((num2 != num2) ? 1 : 0);
					}
					else
					{
						num3 = 0;
					}
					int num4;
					if (num3 == 0)
					{
						num4 = ((num == num2) ? 1 : 0);
					}
					else
					{
						num4 = 1;
					}
					if (num4 != 0)
					{
						return __memory == obj2.__memory;
					}
					return false;
				}
				return false;
			}
			return false;
		}
		public override bool Equals(object obj)
		{
			if (!global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<global::Alea.cuDNN.ConvolutionBwdDataAlgoPerf>(obj))
			{
				return false;
			}
			return this.Equals((global::Alea.cuDNN.ConvolutionBwdDataAlgoPerf)obj);
		}
	}
	/// <summary>
	/// Owns one native op-tensor descriptor handle and exposes it through Handle for passing to
	/// other Interop calls.
	/// </summary>
	[global::System.Serializable]
	[global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
	public class OpTensorDescriptor : global::Alea.DisposableObject
	{
		/// <summary>
		/// Filled through a pointer by the native create call in the constructor. A value of 0
		/// means no descriptor was stored, and Dispose then skips destruction.
		/// </summary>
		internal nint handle;
		/// <summary>
		/// Pins handle with fixed so the native create call can write the new descriptor straight
		/// into the field.
		/// </summary>
		public unsafe OpTensorDescriptor()
		{
			// Creates the native descriptor that Dispose releases.
			fixed (nint* h = &handle) global::Alea.cuDNN.Interop.cudnnSafeCall(global::Alea.cuDNN.Interop.CreateOpTensorDescriptor.Value.Invoke((global::System.IntPtr)h));
		}
		public override void Dispose(bool disposing)
		{
			// Skips the native destroy when no handle was ever stored.
			if (handle != 0)
			{
				// Destruction failures never escape Dispose. A non-success status is printed to
				// standard output with %A, and any exception is swallowed.
				try
				{
					Status status = global::Alea.cuDNN.Interop.DestroyOpTensorDescriptor.Value.Invoke(handle);
					if (status != Status.Success)
					{
						global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.cuDNN.Status, global::Microsoft.FSharp.Core.Unit>, global::System.IO.TextWriter, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, global::Alea.cuDNN.Status> arg = new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.cuDNN.Status, global::Microsoft.FSharp.Core.Unit>, global::System.IO.TextWriter, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, global::Alea.cuDNN.Status>("%A");
						global::Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.cuDNN.Status, global::Microsoft.FSharp.Core.Unit>>(global::System.Console.Out, arg).Invoke(status);
					}
				}
				catch (global::System.Exception)
				{
				}
			}
			// Runs whether or not the native destroy succeeded.
			base.Dispose(disposing);
		}
		public nint Handle
		{
			get
			{
				return handle;
			}
		}
		/// <summary>
		/// Writes op, compType and nanOpt into the existing descriptor through
		/// Interop.SetOpTensorDescriptor, passing the returned status to cudnnSafeCall.
		/// </summary>
		public void Set(OpTensorOp op, DataType compType, NanPropagation nanOpt)
		{
			nint a = handle;
			global::Alea.cuDNN.Interop.cudnnSafeCall(global::Alea.cuDNN.Interop.SetOpTensorDescriptor.Value.Invoke(a, op, compType, nanOpt));
		}
	}
	[global::System.Serializable]
	[global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
	public partial class TensorDescriptor : global::Alea.DisposableObject
	{
		/// <summary>
		/// Native tensor descriptor handle written by the constructor; 0 means Dispose has nothing
		/// to destroy.
		/// </summary>
		internal nint handle;
		/// <summary>
		/// Pins handle so the create call can store the new descriptor directly into it.
		/// </summary>
		public unsafe TensorDescriptor()
		{
			// Creates the native descriptor that Dispose releases.
			fixed (nint* h = &handle) global::Alea.cuDNN.Interop.cudnnSafeCall(global::Alea.cuDNN.Interop.CreateTensorDescriptor.Value.Invoke((global::System.IntPtr)h));
		}
		public override void Dispose(bool disposing)
		{
			// Same guarded, non-throwing destroy as OpTensorDescriptor: errors are printed,
			// exceptions are swallowed, and base.Dispose still runs.
			if (handle != 0)
			{
				try
				{
					Status status = global::Alea.cuDNN.Interop.DestroyTensorDescriptor.Value.Invoke(handle);
					if (status != Status.Success)
					{
						global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.cuDNN.Status, global::Microsoft.FSharp.Core.Unit>, global::System.IO.TextWriter, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, global::Alea.cuDNN.Status> arg = new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.cuDNN.Status, global::Microsoft.FSharp.Core.Unit>, global::System.IO.TextWriter, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, global::Alea.cuDNN.Status>("%A");
						global::Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.cuDNN.Status, global::Microsoft.FSharp.Core.Unit>>(global::System.Console.Out, arg).Invoke(status);
					}
				}
				catch (global::System.Exception)
				{
				}
			}
			base.Dispose(disposing);
		}
		public nint Handle
		{
			get
			{
				return handle;
			}
		}
		/// <summary>
		/// Packed 4-D layout in which format decides the dimension order in memory. The Interop
		/// call takes format before dataType, the reverse of this method's parameter order.
		/// </summary>
		public void Set4D(DataType dataType, TensorFormat format, int n, int c, int h, int w)
		{
			global::Alea.cuDNN.Interop.cudnnSafeCall(global::Alea.cuDNN.Interop.cudnnSetTensor4dDescriptor(handle, format, dataType, n, c, h, w));
		}
		/// <summary>
		/// Explicit-stride 4-D layout where each stride is the element step between neighbours
		/// along n, c, h or w. For example, a packed NCHW tensor with c=3, h=4 and w=5 has wStride
		/// 1, hStride 5, cStride 20 and nStride 60.
		/// </summary>
		public void Set4D(DataType dataType, int n, int c, int h, int w, int nStride, int cStride, int hStride, int wStride)
		{
			global::Alea.cuDNN.Interop.cudnnSafeCall(global::Alea.cuDNN.Interop.cudnnSetTensor4dDescriptorEx(handle, dataType, n, c, h, w, nStride, cStride, hStride, wStride));
		}
		/// <summary>
		/// Takes the rank from dimA.Length, so strideA needs at least that many entries. A null
		/// dimA throws here, before any native call.
		/// </summary>
		public void SetND(DataType dataType, int[] dimA, int[] strideA)
		{
			this.SetND(dataType, dimA.Length, dimA, strideA);
		}
		/// <summary>
		/// Explicit-rank form: nbDims entries of dimA and strideA are read.
		/// </summary>
		public unsafe void SetND(global::Alea.cuDNN.DataType dataType, int nbDims, int[] dimA, int[] strideA)
		{
			// fixed pins both arrays only for the duration of the native call. A null or empty
			// array is passed as a null pointer.
			fixed (int* dims = dimA)
			fixed (int* strides = strideA)
				global::Alea.cuDNN.Interop.cudnnSafeCall(global::Alea.cuDNN.Interop.SetTensorNdDescriptor.Value.Invoke(handle, dataType, nbDims, (global::System.IntPtr)dims, (global::System.IntPtr)strides));
		}
	}
}
