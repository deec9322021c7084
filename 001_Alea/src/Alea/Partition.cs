/*
 * Three method attributes build IR for receiverless generic calls that create function-local
 * storage. Each takes the element type from the method's first generic argument, checks the
 * argument shape, allocates stack memory with its qualifier, and returns None when the call shape
 * doesn't match. The array builders require constant sizes, read as zero-extended integers, and
 * wrap the allocation as the method's return type. The variable builder returns the raw
 * allocation.
 */
using System;
using System.Linq;
using System.Reflection;
using static Alea.Builders;
using static Alea.Constructs;
using Licensing;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Alea
{
    /// <summary>
    /// Custom local array creator
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    internal class LocalArrayCreatorAttribute : Attribute, ICustomCallBuilder
    {
        /// <summary>
        /// Qualifier attached to every alloca this builder emits.
        /// </summary>
        internal TypeQualifier qualifier;

        FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<IRValue> objectRepr, MethodInfo methodInfo, FSharpList<IRValue> argReprs)
        {
            // The element's IR type supplies both the array element type and the minimum alignment
            // checked below.
            var elementType = methodInfo.GetGenericArguments()[0];
            var rawType = IRTypeBuilder.Instance.Build(context, elementType);

            // Methods custom build with ICustomCallBuilder are not related to object
            if (objectRepr == null)
            {
                if (!argReprs.IsEmpty)
                {
                    // I have no overloads with 3 parameters
                    if (!argReprs.Tail.IsEmpty && argReprs.Tail.Tail.IsEmpty)
                    {
                        var lengthRepr = argReprs.Head;
                        var alignmentRepr = argReprs.Tail.Head; // In bytes

                        // Both values must be LLVM constants because they fix the array type and
                        // the alloca's alignment at build time.
                        if (!lengthRepr.IsConstantLLVM) throw new Exception("Length argument for DArray.CreateLocal is not a constant LLVM");
                        if (!alignmentRepr.IsConstantLLVM) throw new Exception("Alignment argument for DArray.CreateLocal is not a constant LLVM");

                        // The constants are read zero-extended, that is as unsigned, and the
                        // length is later narrowed to int for the array type.
                        var length = LLVMInterop.ConstIntGetZExtValue.Value.Invoke(lengthRepr.LLVM);
                        var alignment = (int)LLVMInterop.ConstIntGetZExtValue.Value.Invoke(alignmentRepr.LLVM);

						// The alignment must appear in PlatformInterop.ReservedCodes, or the call
						// fails before any IR is emitted.
						if (!PlatformInterop.ReservedCodes.Contains(alignment)) throw new Exception(string.Format("Alignment (in bytes) {0} is not one of the allowed alignments", alignment));

                        // A requested alignment below the element's own is rejected: for an
                        // element aligned to 8, alignment 4 throws, while 8 passes if it is
                        // allowed.
                        if (alignment < rawType.SizeInfo.alignment)
                        {
                            throw new Exception(string.Format("You specified alignment {0}, but the element's powered alignment is {1}, if you don't know what it's going on, we recommend you to specify alignment as {1}", alignment, rawType.SizeInfo.alignment));
                        }

                        var arrayType = IRArrayType.Create(context.IRContext, rawType, (int)length, null);

                        // Allocates the fixed-length array with the qualifier and the explicit
                        // alignment, then views that storage as the method's return type.
                        var value = IRCommonInstructionBuilder.Instance.BuildAlloca(context, arrayType, FSharpOption<TypeQualifier>.Some(qualifier), FSharpOption<int>.Some(alignment));

                        var arrayValue = IRCommonInstructionBuilder.Instance.BuildArrayFromStaticArray(context, value, methodInfo.ReturnType);

                        return FSharpOption<IRValue>.Some(arrayValue);
                    }
                }

                // The single-argument form takes only the length and leaves the alloca's alignment
                // as None; calls with no arguments or three or more arguments skip both branches.
                if (!argReprs.IsEmpty && argReprs.Tail.IsEmpty)
                {
                    var lengthRepr = argReprs.Head;

                    if (!lengthRepr.IsConstantLLVM) throw new Exception("Length argument for DArray.CreateLocal is not a constant LLVM");

                    var length = LLVMInterop.ConstIntGetZExtValue.Value.Invoke(lengthRepr.LLVM);

                    var arrayType = IRArrayType.Create(context.IRContext, rawType, (int)length, null);

                    var value = IRCommonInstructionBuilder.Instance.BuildAlloca(context, arrayType, FSharpOption<TypeQualifier>.Some(qualifier), null);

                    var arrayValue = IRCommonInstructionBuilder.Instance.BuildArrayFromStaticArray(context, value, methodInfo.ReturnType);

                    return FSharpOption<IRValue>.Some(arrayValue);
                }
            }
			
            // null is F# None, returned for a receiver or for an unmatched argument count.
            return null;
        }
    }

    /// <summary>
    /// Custom local array 2d creator
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    internal class LocalArray2DCreatorAttribute : Attribute, ICustomCallBuilder
    {
        internal TypeQualifier qualifier;
        internal MatrixStorageOrder order;

        /// <summary>
        /// Storage order defaults to row-major, so the 2D type below is laid out row by row unless
        /// the order field is changed.
        /// </summary>
        public LocalArray2DCreatorAttribute()
        {
            this.order = MatrixStorageOrder.RowMajor;
        }

        FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<IRValue> objectRepr, MethodInfo methodInfo, FSharpList<IRValue> argReprs)
        {
            var elementType = methodInfo.GetGenericArguments()[0];
            var rawType = IRTypeBuilder.Instance.Build(context, elementType);

            // Only receiverless calls with exactly two arguments, rows then columns, are built;
            // every other shape returns None.
            if (objectRepr != null)
                return null;

            if (argReprs.IsEmpty)
                return null;

            if (argReprs.Tail.IsEmpty || !argReprs.Tail.Tail.IsEmpty)
                return null;

            var rowRepr = argReprs.Head;
            var columnRepr = argReprs.Tail.Head;

            // Both extents must be LLVM constants because they define the static 2D array type.
            if (!rowRepr.IsConstantLLVM) throw new Exception("Row argument for DArray.CreateLocal is not a constant LLVM");
            if (!columnRepr.IsConstantLLVM) throw new Exception("Column argument for DArray.CreateLocal is not a constant LLVM");

            var rowLength = LLVMInterop.ConstIntGetZExtValue.Value.Invoke(rowRepr.LLVM);
            var columnLength = LLVMInterop.ConstIntGetZExtValue.Value.Invoke(columnRepr.LLVM);

            // Both extents are narrowed to int and combined with the storage order: rows 4 and
            // columns 8 give a 4 x 8 array, row-major by default.
            var arrayType = IRArray2DType.Create(context.IRContext, rawType, (int)rowLength, (int)columnLength, order, null);

            var value = IRCommonInstructionBuilder.Instance.BuildAlloca(context, arrayType, FSharpOption<TypeQualifier>.Some(qualifier), null);

            var arrayValue = IRCommonInstructionBuilder.Instance.BuildArrayFromStaticArray(context, value, methodInfo.ReturnType);

            return FSharpOption<IRValue>.Some(arrayValue);
        }
    }

	/// <summary>
	/// Custom local variable creator
	/// </summary>
	[Serializable]
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
	internal class LocalVariableCreatorAttribute : Attribute, ICustomCallBuilder
	{
	    internal TypeQualifier qualifier;

	    FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<IRValue> objectRepr, MethodInfo methodInfo, FSharpList<IRValue> argReprs)
	    {
	        var elementType = methodInfo.GetGenericArguments()[0];
	        var rawType = IRTypeBuilder.Instance.Build(context, elementType);

	        if (objectRepr == null)
	        {
	            // With one argument, a slot of the element type is allocated and the argument is
	            // stored into it as its initial value. The slot's address is returned, not the
	            // value.
	            if (!argReprs.IsEmpty && argReprs.Tail.IsEmpty)
	            {
	                var repr = argReprs.Head;
	                var memRepr = IRCommonInstructionBuilder.Instance.BuildAlloca(context, rawType, FSharpOption<TypeQualifier>.Some(qualifier), null);
	                var storeRepr = IRCommonInstructionBuilder.Instance.BuildStore(context, memRepr, repr, FSharpOption<bool>.Some(false));
	                return FSharpOption<IRValue>.Some(memRepr);
	            }

	            // With no arguments, the slot is allocated but not initialized; any other argument
	            // count falls through to None.
	            if (argReprs.IsEmpty)
	                return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildAlloca(context, rawType, FSharpOption<TypeQualifier>.Some(qualifier), null));
	        }
	        return null;
	    }
	}
}
