namespace Alea.CUDA
{
    public static partial class Overrides
    {
        public static partial class CustomToUnmanagedMarshaler
        {
            [global::System.Serializable, global::System.Runtime.CompilerServices.SpecialName, global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure), global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet=global::System.Runtime.InteropServices.CharSet.Auto)]
            internal sealed class UShortMarshaler : global::Alea.CUDA.Builders.ICustomToUnmanagedMarshaler
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                unsafe global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit> global::Alea.CUDA.Builders.ICustomToUnmanagedMarshaler.Marshal(Alea.CUDA.Constructs.IRType irType, object value, global::System.IntPtr pointer)
                {
                    // Unboxing needs the exact boxed type. A boxed value of another type throws
                    // InvalidCastException, and a null value throws NullReferenceException.
                    ushort unboxed = ((ushort) value);
                    var address = pointer;
                    ((ushort*) address)[0] = unboxed;
                    // Some(null) is Some of unit, which reports that the value was written. The
                    // caller must have reserved at least two bytes at pointer.
                    return global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>.Some(null);
                }
            }

            [global::System.Serializable, global::System.Runtime.CompilerServices.SpecialName, global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure), global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet=global::System.Runtime.InteropServices.CharSet.Auto)]
            internal sealed class Int32Marshaler : global::Alea.CUDA.Builders.ICustomToUnmanagedMarshaler
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                unsafe global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit> global::Alea.CUDA.Builders.ICustomToUnmanagedMarshaler.Marshal(Alea.CUDA.Constructs.IRType irType, object value, global::System.IntPtr pointer)
                {
                    // The boxed value must be exactly an int, and pointer must address at least
                    // four writable bytes.
                    int unboxed = ((int) value);
                    var address = pointer;
                    ((int*) address)[0] = unboxed;
                    // Returning Some reports that this marshaler handled the value, so no other
                    // marshaler runs.
                    return global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>.Some(null);
                }
            }

            [global::System.Serializable, global::System.Runtime.CompilerServices.SpecialName, global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure), global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet=global::System.Runtime.InteropServices.CharSet.Auto)]
            internal sealed class UInt32Marshaler : global::Alea.CUDA.Builders.ICustomToUnmanagedMarshaler
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                unsafe global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit> global::Alea.CUDA.Builders.ICustomToUnmanagedMarshaler.Marshal(Alea.CUDA.Constructs.IRType irType, object value, global::System.IntPtr pointer)
                {
                    uint unboxed = ((uint) value);
                    var address = pointer;
                    ((int*) address)[0] = unchecked((int) unboxed);
                    return global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>.Some(null);
                }
            }

            [global::System.Serializable, global::System.Runtime.CompilerServices.SpecialName, global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure), global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet=global::System.Runtime.InteropServices.CharSet.Auto)]
            internal sealed class Int64Marshaler : global::Alea.CUDA.Builders.ICustomToUnmanagedMarshaler
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                unsafe global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit> global::Alea.CUDA.Builders.ICustomToUnmanagedMarshaler.Marshal(Alea.CUDA.Constructs.IRType irType, object value, global::System.IntPtr pointer)
                {
                    // The boxed value must be exactly a long, and pointer must address at least
                    // eight writable bytes.
                    long unboxed = ((long) value);
                    var address = pointer;
                    ((long*) address)[0] = unboxed;
                    return global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>.Some(null);
                }
            }

            [global::System.Serializable, global::System.Runtime.CompilerServices.SpecialName, global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure), global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet=global::System.Runtime.InteropServices.CharSet.Auto)]
            internal sealed class UInt64Marshaler : global::Alea.CUDA.Builders.ICustomToUnmanagedMarshaler
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                unsafe global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit> global::Alea.CUDA.Builders.ICustomToUnmanagedMarshaler.Marshal(Alea.CUDA.Constructs.IRType irType, object value, global::System.IntPtr pointer)
                {
                    ulong unboxed = ((ulong) value);
                    var address = pointer;
                    ((long*) address)[0] = unchecked((long) unboxed);
                    return global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>.Some(null);
                }
            }

            [global::System.Serializable, global::System.Runtime.CompilerServices.SpecialName, global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure), global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet=global::System.Runtime.InteropServices.CharSet.Auto)]
            internal sealed class IntPtrMarshaler : global::Alea.CUDA.Builders.ICustomToUnmanagedMarshaler
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                unsafe global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit> global::Alea.CUDA.Builders.ICustomToUnmanagedMarshaler.Marshal(Alea.CUDA.Constructs.IRType irType, object value, global::System.IntPtr pointer)
                {
                    // The boxed value must be exactly an IntPtr. The write uses the pointer width
                    // of the current process.
                    global::System.IntPtr unboxed = ((global::System.IntPtr) value);
                    var address = pointer;
                    ((global::System.IntPtr*) address)[0] = unboxed;
                    return global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>.Some(null);
                }
            }

            [global::System.Serializable, global::System.Runtime.CompilerServices.SpecialName, global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure), global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet=global::System.Runtime.InteropServices.CharSet.Auto)]
            internal sealed class UIntPtrMarshaler : global::Alea.CUDA.Builders.ICustomToUnmanagedMarshaler
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                unsafe global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit> global::Alea.CUDA.Builders.ICustomToUnmanagedMarshaler.Marshal(Alea.CUDA.Constructs.IRType irType, object value, global::System.IntPtr pointer)
                {
                    // The boxed value must be exactly a UIntPtr, or the unbox throws.
                    global::System.UIntPtr unboxed = ((global::System.UIntPtr) value);
                    var address = pointer;
                    ((global::System.IntPtr*) address)[0] = (global::System.IntPtr) unboxed.ToPointer();
                    return global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>.Some(null);
                }
            }

            [global::System.Serializable, global::System.Runtime.CompilerServices.SpecialName, global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure), global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet=global::System.Runtime.InteropServices.CharSet.Auto)]
            internal sealed class SingleMarshaler : global::Alea.CUDA.Builders.ICustomToUnmanagedMarshaler
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                unsafe global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit> global::Alea.CUDA.Builders.ICustomToUnmanagedMarshaler.Marshal(Alea.CUDA.Constructs.IRType irType, object value, global::System.IntPtr pointer)
                {
                    // The boxed value must be exactly a float. A boxed double is not converted and
                    // throws instead.
                    float unboxed = ((float) value);
                    var address = pointer;
                    ((float*) address)[0] = unboxed;
                    return global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>.Some(null);
                }
            }

            [global::System.Serializable, global::System.Runtime.CompilerServices.SpecialName, global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure), global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet=global::System.Runtime.InteropServices.CharSet.Auto)]
            internal sealed class DoubleMarshaler : global::Alea.CUDA.Builders.ICustomToUnmanagedMarshaler
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                unsafe global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit> global::Alea.CUDA.Builders.ICustomToUnmanagedMarshaler.Marshal(Alea.CUDA.Constructs.IRType irType, object value, global::System.IntPtr pointer)
                {
                    // The boxed value must be exactly a double, and pointer must address at least
                    // eight writable bytes.
                    double unboxed = ((double) value);
                    var address = pointer;
                    ((double*) address)[0] = unboxed;
                    return global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>.Some(null);
                }
            }
        }

        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
        public static class CustomPropertyGetBuilders
        {
            /// <summary>
            /// Pairs the array Length property with its builder, which lowers the read to a
            /// constant.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.PropertyInfo, global::Alea.CUDA.Builders.ICustomPropertyGetBuilder> ArrayLength
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.ArrayLengthPropertyEntry;
            }

            /// <summary>
            /// Lists the property builders for this module. Each entry pairs a reflected property
            /// with the builder that lowers it.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::Microsoft.FSharp.Collections.FSharpList<global::System.Tuple<global::System.Reflection.PropertyInfo, global::Alea.CUDA.Builders.ICustomPropertyGetBuilder>> builders
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.ArrayLengthPropertyList;
            }

            /// <summary>
            /// Lowers the Length property of a fixed-size IR array to a constant value.
            /// </summary>
            [global::System.Serializable, global::System.Runtime.CompilerServices.SpecialName, global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure), global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet=global::System.Runtime.InteropServices.CharSet.Auto)]
            internal sealed class ArrayLengthPropertyGetBuilder : global::Alea.CUDA.Builders.ICustomPropertyGetBuilder
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> global::Alea.CUDA.Builders.ICustomPropertyGetBuilder.Build(global::Alea.CUDA.Contexts.IRModuleBuildingContext context, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> instance, global::System.Reflection.PropertyInfo property, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.CUDA.Constructs.IRValue> arguments)
                {
                    // A null option is None in F#. A call with no instance cannot be an array
                    // length read, so it falls through to return None.
                    if (instance != null)
                    {
                        var someInstance = instance;
                        // In an F# list, TailOrNull is null only for the empty list. The length is
                        // therefore built only when the property is read with no arguments.
                        if (arguments.TailOrNull == null)
                        {
                            var arrayValue = someInstance.Value;
                            var arrayType = arrayValue.Type.Array;
                            // The length is taken from the IR array type, not read at run time, so
                            // it becomes a compile-time constant in the kernel.
                            var length = arrayType.Length;
                            // The constant is emitted at the length's own type, as passed to
                            // BuildConstant.
                            return global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>.Some(Alea.CUDA.Builders.IRCommonInstructionBuilder.Instance.BuildConstant(context, length));
                        }
                    }
                    // None lets other builders or the default property lowering handle this case.
                    return null;
                }
            }
        }

        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
        public static partial class CustomCallBuilders
        {
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorUnaryPlus
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorUnaryPlusEntry;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorUnaryNegation
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorUnaryNegationEntry;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorLogicalNot
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorLogicalNotEntry;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorNot
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorNotEntry;
            }

            /// <summary>
            /// Each call creates a new builder for the given bit width and signedness, so callers
            /// do not share one instance.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::Microsoft.FSharp.Core.CompilationArgumentCounts(new int[] {1, 1})]
            public static global::Alea.CUDA.Builders.ICustomCallBuilder OperatorToIntBuilder(int bits, bool signed) => new IntegerConversionCallBuilder(bits, signed);

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorToSByte
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorToSByteEntry;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorToInt8
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorToInt8Entry;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorToInt16
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorToInt16Entry;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorToInt
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorToIntEntry;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorToInt64
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorToInt64Entry;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorToByte
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorToByteEntry;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorToUInt8
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorToUInt8Entry;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorToUInt16
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorToUInt16Entry;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorToUInt32
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorToUInt32Entry;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorToUInt64
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorToUInt64Entry;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorToSingle
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorToSingleEntry;
            }

            /// <summary>
            /// Converts an integer or floating-point IR value to the single-precision targetType.
            /// It returns None for any other source type.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> BuildConvertToSingle(global::Alea.CUDA.Contexts.IRModuleBuildingContext context, global::Alea.CUDA.Constructs.IRType targetType, global::Alea.CUDA.Constructs.IRValue value, global::Microsoft.FSharp.Core.Unit unit)
            {
                var sourceType = value.Type;
                // Floating-point sources are handled before integers, so a value that is already
                // floating-point never reaches the integer conversions below.
                if (sourceType.TryFloatingPoint != null)
                {
                    // Any floating-point kind other than Double comes back unchanged, with its own
                    // IR type. It is not recast to targetType.
                    if (sourceType.FloatingPoint.Kind.Tag != global::Alea.CUDA.Common.FloatingPointKind.Tags.Double)
                    {
                        return global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>.Some(value);
                    }
                    // Only a Double source is narrowed here. The cast can lose precision, and
                    // values beyond the single-precision range become infinities.
                    return global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>.Some(new global::Alea.CUDA.Constructs.IRValue(global::LLVMInterop.LLVMBuildFPCast(context.IRBuilder.LLVM, value.LLVM, targetType.LLVM, ""), targetType));
                }
                if (sourceType.TryInteger != null)
                {
                    // Signedness picks the instruction. For example, an 8-bit pattern of all ones
                    // converts to -1.0 when signed but to 255.0 when unsigned.
                    if (sourceType.Integer.Signed)
                    {
                        return global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>.Some(new global::Alea.CUDA.Constructs.IRValue(global::LLVMInterop.LLVMBuildSIToFP(context.IRBuilder.LLVM, value.LLVM, targetType.LLVM, ""), targetType));
                    }
                    else
                    {
                        return global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>.Some(new global::Alea.CUDA.Constructs.IRValue(global::LLVMInterop.LLVMBuildUIToFP(context.IRBuilder.LLVM, value.LLVM, targetType.LLVM, ""), targetType));
                    }
                }
                // None tells the caller that this builder does not handle the source type, for
                // example a type that is neither integer nor floating-point.
                return null;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorToDouble
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorToDoubleEntry;
            }

            /// <summary>
            /// Converts an integer or floating-point IR value to the double-precision targetType.
            /// It returns None for any other source type.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> BuildConvertToDouble(global::Alea.CUDA.Contexts.IRModuleBuildingContext context, global::Alea.CUDA.Constructs.IRType targetType, global::Alea.CUDA.Constructs.IRValue value, global::Microsoft.FSharp.Core.Unit unit)
            {
                var sourceType = value.Type;
                if (sourceType.TryFloatingPoint != null)
                {
                    // Any floating-point kind other than Single comes back unchanged, with its own
                    // IR type. It is not recast to targetType.
                    if (sourceType.FloatingPoint.Kind.Tag != global::Alea.CUDA.Common.FloatingPointKind.Tags.Single)
                    {
                        return global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>.Some(value);
                    }
                    // Only a Single source is widened here. Every single-precision value has an
                    // exact double-precision form, so this step loses no value.
                    return global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>.Some(new global::Alea.CUDA.Constructs.IRValue(global::LLVMInterop.LLVMBuildFPCast(context.IRBuilder.LLVM, value.LLVM, targetType.LLVM, ""), targetType));
                }
                if (sourceType.TryInteger != null)
                {
                    // Signed sources use SIToFP and unsigned ones use UIToFP, so the same bit
                    // pattern can give different doubles. For example, a 32-bit all-ones value
                    // gives -1.0 or 4294967295.0.
                    if (sourceType.Integer.Signed)
                    {
                        return global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>.Some(new global::Alea.CUDA.Constructs.IRValue(global::LLVMInterop.LLVMBuildSIToFP(context.IRBuilder.LLVM, value.LLVM, targetType.LLVM, ""), targetType));
                    }
                    else
                    {
                        return global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>.Some(new global::Alea.CUDA.Constructs.IRValue(global::LLVMInterop.LLVMBuildUIToFP(context.IRBuilder.LLVM, value.LLVM, targetType.LLVM, ""), targetType));
                    }
                }
                // None means this source type is not handled here, and the caller has to fall back
                // to another path.
                return null;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorEnum
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorEnumEntry;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorAbs
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorAbsEntry;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorFloor
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorFloorEntry;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorCeiling
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorCeilingEntry;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorTruncate
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorTruncateEntry;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorSqrt
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorSqrtEntry;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorExp
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorExpEntry;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorLog
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorLogEntry;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorLog10
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorLog10Entry;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorSin
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorSinEntry;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorSinh
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorSinhEntry;
            }
        }
    }
}
