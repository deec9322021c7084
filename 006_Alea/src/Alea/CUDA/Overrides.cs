/*
 * Gathers the custom builders and marshalers of Alea.CUDA, each keyed by the CLR type, F# library
 * method or property it stands in for. The nested Overrides classes expose F#-module values as
 * getters that read static readonly fields of CustomBuilderTables, where every (reflection key,
 * builder) pair and every F# list of pairs is created once, when that class initializes. The
 * marshalers unbox a value and store its bits at a raw pointer, the Array.Length builder turns a
 * length held in an IR array type into a constant, and two helpers emit LLVM casts to float or
 * double. Table fields initialize top to bottom, so shared builders must precede their entries and
 * entries must precede their lists.
 */
namespace Alea.CUDA
{
    public static partial class Overrides
    {
        public static partial class CustomToUnmanagedMarshaler
        {
            /// <summary>
            /// The marshalers of this module, each paired with the CLR type whose values it writes.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::Microsoft.FSharp.Collections.FSharpList<global::System.Tuple<global::System.Type, global::Alea.CUDA.Builders.ICustomToUnmanagedMarshaler>> marshalers
            {
                // Returns the nine-entry ToUnmanagedMarshalerList, keyed by ushort, int, uint,
                // long, ulong, IntPtr, UIntPtr, float and double; no other CLR type gets a
                // marshaler from this module, and every read yields the same list object because
                // the field is static readonly.
                get => global::CudaBuilderRegistry.CustomBuilderTables.ToUnmanagedMarshalerList;
            }

            /// <summary>
            /// Writes a boxed ushort as two bytes at the given address, in the host's byte order,
            /// so on a little-endian host 258 lands as the bytes 02 01.
            /// </summary>
            [global::System.Serializable, global::System.Runtime.CompilerServices.SpecialName, global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure), global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet=global::System.Runtime.InteropServices.CharSet.Auto)]
            internal sealed class UShortMarshaler : global::Alea.CUDA.Builders.ICustomToUnmanagedMarshaler
            {
                /// <summary>
                /// The caller owns the memory at pointer and must size it for a 16-bit value; the
                /// store goes through a raw ushort pointer, so a wrong or too-small address is not
                /// detected here.
                /// </summary>
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                unsafe global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit> global::Alea.CUDA.Builders.ICustomToUnmanagedMarshaler.Marshal(Alea.CUDA.Constructs.IRType irType, object value, global::System.IntPtr pointer)
                {
                    // Unboxing needs the exact boxed type: a boxed int holding 5 throws
                    // InvalidCastException here instead of converting, and a null value throws
                    // NullReferenceException.
                    ushort unboxed = ((ushort) value);
                    ((ushort*) pointer)[0] = unboxed;
                    // Some(null) is F#'s Some (), since unit's only value is represented as null;
                    // this is reached only after the store succeeded, so any failure shows up as
                    // an exception rather than as a different result.
                    return global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>.Some(null);
                }
            }

            /// <summary>
            /// Writes a boxed int as four bytes in the host's byte order; on a little-endian host 1
            /// becomes 01 00 00 00 and -1 becomes FF FF FF FF.
            /// </summary>
            [global::System.Serializable, global::System.Runtime.CompilerServices.SpecialName, global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure), global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet=global::System.Runtime.InteropServices.CharSet.Auto)]
            internal sealed class Int32Marshaler : global::Alea.CUDA.Builders.ICustomToUnmanagedMarshaler
            {
                /// <summary>
                /// Expects pointer to address at least four writable bytes that the caller has set
                /// aside for this value.
                /// </summary>
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                unsafe global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit> global::Alea.CUDA.Builders.ICustomToUnmanagedMarshaler.Marshal(Alea.CUDA.Constructs.IRType irType, object value, global::System.IntPtr pointer)
                {
                    // A boxed uint or long, even one holding a small number such as 3, throws
                    // InvalidCastException here, because unboxing to int requires the boxed object
                    // to be an int.
                    int unboxed = ((int) value);
                    ((int*) pointer)[0] = unboxed;
                    // Every marshaler in this class ends with this same Some () after its single
                    // store.
                    return global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>.Some(null);
                }
            }

            /// <summary>
            /// Writes a boxed uint as four bytes through an int pointer; the memory receives the
            /// uint's bit pattern, not its numeric value converted to int.
            /// </summary>
            [global::System.Serializable, global::System.Runtime.CompilerServices.SpecialName, global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure), global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet=global::System.Runtime.InteropServices.CharSet.Auto)]
            internal sealed class UInt32Marshaler : global::Alea.CUDA.Builders.ICustomToUnmanagedMarshaler
            {
                /// <summary>
                /// Needs four writable bytes at pointer, the same slot size as the Int32 marshaler.
                /// </summary>
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                unsafe global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit> global::Alea.CUDA.Builders.ICustomToUnmanagedMarshaler.Marshal(Alea.CUDA.Constructs.IRType irType, object value, global::System.IntPtr pointer)
                {
                    // Only an exact boxed uint unboxes here. The store that follows reinterprets
                    // with unchecked: 4294967295u becomes -1 and both are the bytes FF FF FF FF,
                    // so the written memory matches a direct uint store; without unchecked, a
                    // checked context would throw OverflowException for any value above
                    // 2147483647.
                    uint unboxed = ((uint) value);
                    ((int*) pointer)[0] = unchecked((int) unboxed);
                    // Returned once the four bytes are in place.
                    return global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>.Some(null);
                }
            }

            /// <summary>
            /// Writes a boxed long as eight bytes at the given address in host byte order.
            /// </summary>
            [global::System.Serializable, global::System.Runtime.CompilerServices.SpecialName, global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure), global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet=global::System.Runtime.InteropServices.CharSet.Auto)]
            internal sealed class Int64Marshaler : global::Alea.CUDA.Builders.ICustomToUnmanagedMarshaler
            {
                /// <summary>
                /// pointer must address eight writable bytes reserved by the caller.
                /// </summary>
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                unsafe global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit> global::Alea.CUDA.Builders.ICustomToUnmanagedMarshaler.Marshal(Alea.CUDA.Constructs.IRType irType, object value, global::System.IntPtr pointer)
                {
                    // Unboxing requires a boxed long; a boxed int such as 7 throws
                    // InvalidCastException instead of widening to 7L.
                    long unboxed = ((long) value);
                    ((long*) pointer)[0] = unboxed;
                    // Same Some () as the other marshalers, returned after the eight-byte store.
                    return global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>.Some(null);
                }
            }

            /// <summary>
            /// Writes a boxed ulong as eight bytes through a long pointer, keeping its bit pattern.
            /// </summary>
            [global::System.Serializable, global::System.Runtime.CompilerServices.SpecialName, global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure), global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet=global::System.Runtime.InteropServices.CharSet.Auto)]
            internal sealed class UInt64Marshaler : global::Alea.CUDA.Builders.ICustomToUnmanagedMarshaler
            {
                /// <summary>
                /// Needs eight writable bytes at pointer, as for the long marshaler.
                /// </summary>
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                unsafe global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit> global::Alea.CUDA.Builders.ICustomToUnmanagedMarshaler.Marshal(Alea.CUDA.Constructs.IRType irType, object value, global::System.IntPtr pointer)
                {
                    // The unchecked cast that follows keeps all 64 bits: 18446744073709551615
                    // becomes -1L and 9223372036854775808 becomes -9223372036854775808, each with
                    // unchanged bytes in memory.
                    ulong unboxed = ((ulong) value);
                    ((long*) pointer)[0] = unchecked((long) unboxed);
                    // Returned after the store; the reinterpretation cannot fail because it is
                    // unchecked.
                    return global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>.Some(null);
                }
            }

            /// <summary>
            /// Writes a boxed IntPtr at native width, four bytes in a 32-bit process and eight in a
            /// 64-bit one, so the slot size at pointer follows the bitness of the running process.
            /// </summary>
            [global::System.Serializable, global::System.Runtime.CompilerServices.SpecialName, global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure), global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet=global::System.Runtime.InteropServices.CharSet.Auto)]
            internal sealed class IntPtrMarshaler : global::Alea.CUDA.Builders.ICustomToUnmanagedMarshaler
            {
                /// <summary>
                /// The caller must reserve IntPtr.Size bytes at pointer for this store.
                /// </summary>
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                unsafe global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit> global::Alea.CUDA.Builders.ICustomToUnmanagedMarshaler.Marshal(Alea.CUDA.Constructs.IRType irType, object value, global::System.IntPtr pointer)
                {
                    // Unboxes exactly an IntPtr; a boxed long holding the same address throws
                    // InvalidCastException.
                    global::System.IntPtr unboxed = ((global::System.IntPtr) value);
                    ((global::System.IntPtr*) pointer)[0] = unboxed;
                    // Returned after the native-width store.
                    return global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>.Some(null);
                }
            }

            /// <summary>
            /// Writes a boxed UIntPtr at native width through an IntPtr pointer, so its slot is the
            /// same size as the IntPtr marshaler's.
            /// </summary>
            [global::System.Serializable, global::System.Runtime.CompilerServices.SpecialName, global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure), global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet=global::System.Runtime.InteropServices.CharSet.Auto)]
            internal sealed class UIntPtrMarshaler : global::Alea.CUDA.Builders.ICustomToUnmanagedMarshaler
            {
                /// <summary>
                /// As with IntPtr, pointer must have IntPtr.Size writable bytes.
                /// </summary>
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                unsafe global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit> global::Alea.CUDA.Builders.ICustomToUnmanagedMarshaler.Marshal(Alea.CUDA.Constructs.IRType irType, object value, global::System.IntPtr pointer)
                {
                    // ToPointer gives the same address bits as a void pointer and the cast to
                    // IntPtr keeps them, so in a 32-bit process a UIntPtr of 2147483648 is stored
                    // as the same four bytes even though IntPtr would read them as negative.
                    global::System.UIntPtr unboxed = ((global::System.UIntPtr) value);
                    ((global::System.IntPtr*) pointer)[0] = (global::System.IntPtr) unboxed.ToPointer();
                    // Returned after the native-width store, with no range check on the value.
                    return global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>.Some(null);
                }
            }

            /// <summary>
            /// Writes a boxed float as its four IEEE 754 bytes, so infinities and -0.0f arrive with
            /// their bit patterns intact.
            /// </summary>
            [global::System.Serializable, global::System.Runtime.CompilerServices.SpecialName, global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure), global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet=global::System.Runtime.InteropServices.CharSet.Auto)]
            internal sealed class SingleMarshaler : global::Alea.CUDA.Builders.ICustomToUnmanagedMarshaler
            {
                /// <summary>
                /// Needs four writable bytes at pointer.
                /// </summary>
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                unsafe global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit> global::Alea.CUDA.Builders.ICustomToUnmanagedMarshaler.Marshal(Alea.CUDA.Constructs.IRType irType, object value, global::System.IntPtr pointer)
                {
                    // A boxed double such as 1.5 throws InvalidCastException here rather than
                    // narrowing to 1.5f; the boxed object must already be a float.
                    float unboxed = ((float) value);
                    ((float*) pointer)[0] = unboxed;
                    // Returned after the four-byte float store.
                    return global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>.Some(null);
                }
            }

            /// <summary>
            /// Writes a boxed double as its eight IEEE 754 bytes.
            /// </summary>
            [global::System.Serializable, global::System.Runtime.CompilerServices.SpecialName, global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure), global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet=global::System.Runtime.InteropServices.CharSet.Auto)]
            internal sealed class DoubleMarshaler : global::Alea.CUDA.Builders.ICustomToUnmanagedMarshaler
            {
                /// <summary>
                /// Needs eight writable bytes at pointer.
                /// </summary>
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                unsafe global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit> global::Alea.CUDA.Builders.ICustomToUnmanagedMarshaler.Marshal(Alea.CUDA.Constructs.IRType irType, object value, global::System.IntPtr pointer)
                {
                    // Only a boxed double unboxes here; a boxed float 1.5f would have to be
                    // widened to a double before it reaches this marshaler.
                    double unboxed = ((double) value);
                    ((double*) pointer)[0] = unboxed;
                    // Returned after the eight-byte double store.
                    return global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>.Some(null);
                }
            }
        }

        /// <summary>
        /// Registers the single property-get override, for System.Array.Length, as an F# module of
        /// values; both members read CustomBuilderTables, where that one pair is built.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
        public static class CustomPropertyGetBuilders
        {
            /// <summary>
            /// The pair of Array.Length's PropertyInfo and an ArrayLengthPropertyGetBuilder
            /// instance.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.PropertyInfo, global::Alea.CUDA.Builders.ICustomPropertyGetBuilder> ArrayLength
            {
                // Reads ArrayLengthPropertyEntry, the same tuple object that
                // ArrayLengthPropertyList holds, so both values of this module expose one builder
                // instance.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.ArrayLengthPropertyEntry;
            }

            /// <summary>
            /// A one-element list holding that same pair.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::Microsoft.FSharp.Collections.FSharpList<global::System.Tuple<global::System.Reflection.PropertyInfo, global::Alea.CUDA.Builders.ICustomPropertyGetBuilder>> builders
            {
                // Reads ArrayLengthPropertyList from the shared tables.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.ArrayLengthPropertyList;
            }

            /// <summary>
            /// Compiles an Array.Length read into a constant taken from the IR type of the array,
            /// so the length comes from the type and no runtime read of the array is emitted.
            /// </summary>
            [global::System.Serializable, global::System.Runtime.CompilerServices.SpecialName, global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure), global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet=global::System.Runtime.InteropServices.CharSet.Auto)]
            internal sealed class ArrayLengthPropertyGetBuilder : global::Alea.CUDA.Builders.ICustomPropertyGetBuilder
            {
                /// <summary>
                /// Returns Some constant only for an instance read with an empty argument list; a
                /// call with no instance (None) or with any arguments falls through to None.
                /// </summary>
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> global::Alea.CUDA.Builders.ICustomPropertyGetBuilder.Build(global::Alea.CUDA.Contexts.IRModuleBuildingContext context, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> instance, global::System.Reflection.PropertyInfo property, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.CUDA.Constructs.IRValue> arguments)
                {
                    // FSharpOption's None is represented as null, so this tests that an instance
                    // value was supplied.
                    if (instance != null)
                    {
                        var someInstance = instance;
                        // TailOrNull is null only on the empty F# list, so this tests that no
                        // arguments were given; a list with one argument has a non-null, empty
                        // tail and fails the test.
                        if (arguments.TailOrNull == null)
                        {
                            // Unwraps the IRValue of the array instance.
                            var arrayValue = someInstance.Value;
                            // Type.Array views the value's IR type as an array type, which carries
                            // the length.
                            var arrayType = arrayValue.Type.Array;
                            var length = arrayType.Length;
                            // Example: an instance whose IR array type has Length 16 yields Some
                            // of the IR constant 16, built through the shared common instruction
                            // builder in this context.
                            return global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>.Some(Alea.CUDA.Builders.IRCommonInstructionBuilder.Instance.BuildConstant(context, length));
                        }
                    }
                    // None for every other shape of access.
                    return null;
                }
            }
        }

        /// <summary>
        /// Marshalers that read values back from unmanaged memory. The overrides bring none of
        /// their own; the types' own attributes (Primitive.PointerAttribute and others) do that.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
        public static class CustomFromUnmanagedMarshaler
        {
            /// <summary>
            /// The module's marshaler list; unlike the to-unmanaged side it is not backed by
            /// CustomBuilderTables.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::Microsoft.FSharp.Collections.FSharpList<global::System.Tuple<global::System.Type, global::Alea.CUDA.Builders.ICustomFromUnmanagedMarshaler>> marshalers
            {
                // Each read returns the empty F# list, so a lookup in it finds no marshaler for
                // any type.
                get => global::Microsoft.FSharp.Collections.FSharpList<global::System.Tuple<global::System.Type, global::Alea.CUDA.Builders.ICustomFromUnmanagedMarshaler>>.Empty;
            }
        }

        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
        public static partial class CustomCallBuilders
        {
            /// <summary>
            /// Every call builder of this module with the F# function it builds calls of.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::Microsoft.FSharp.Collections.FSharpList<global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder>> builders
            {
                // Returns CallBuilderList, 53 pairs: the named entries exposed below, seven
                // trigonometric and hyperbolic libdevice entries, the arithmetic, comparison,
                // shift and bitwise operators, Min, Max and a GenericOne entry held only inside
                // the list.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.CallBuilderList;
            }

            /// <summary>
            /// F#'s op_UnaryPlus paired with a UnaryOperatorCallBuilder set to its Plus mode.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorUnaryPlus
            {
                // Reads the shared OperatorUnaryPlusEntry, which is also an element of
                // CallBuilderList.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorUnaryPlusEntry;
            }

            /// <summary>
            /// F#'s op_UnaryNegation paired with the Negation mode of the same builder class.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorUnaryNegation
            {
                // Reads OperatorUnaryNegationEntry from the shared tables.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorUnaryNegationEntry;
            }

            /// <summary>
            /// op_LogicalNot is the compiled name of F#'s ~~~ operator, which is why this entry
            /// uses the BitwiseNot mode rather than a boolean one.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorLogicalNot
            {
                // Reads OperatorLogicalNotEntry from the shared tables.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorLogicalNotEntry;
            }

            /// <summary>
            /// Operators.Not is F#'s not function on bool, paired with the BooleanNot mode; it
            /// stays separate from the ~~~ entry above.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorNot
            {
                // Reads OperatorNotEntry from the shared tables.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorNotEntry;
            }

            /// <summary>
            /// Makes a fresh IntegerConversionCallBuilder for a target width in bits and a
            /// signedness on every call, so each conversion entry owns its own instance;
            /// CompilationArgumentCounts(1, 1) lets F# code call it curried, as
            /// OperatorToIntBuilder bits signed.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::Microsoft.FSharp.Core.CompilationArgumentCounts(new int[] {1, 1})]
            public static global::Alea.CUDA.Builders.ICustomCallBuilder OperatorToIntBuilder(int bits, bool signed) => new IntegerConversionCallBuilder(bits, signed);

            /// <summary>
            /// Operators.ToSByte, F#'s sbyte function, paired with the builder for 8 bits, signed.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorToSByte
            {
                // Reads OperatorToSByteEntry from the shared tables.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorToSByteEntry;
            }

            /// <summary>
            /// ExtraTopLevelOperators.ToSByte is F#'s int8, a different MethodInfo from
            /// Operators.ToSByte, so it needs its own entry, with the same 8-bit signed settings.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorToInt8
            {
                // Reads OperatorToInt8Entry from the shared tables.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorToInt8Entry;
            }

            /// <summary>
            /// Operators.ToInt16, F#'s int16, with the 16-bit signed builder.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorToInt16
            {
                // Reads OperatorToInt16Entry from the shared tables.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorToInt16Entry;
            }

            /// <summary>
            /// Operators.ToInt is F#'s int function, converted with 32 bits, signed.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorToInt
            {
                // Reads OperatorToIntEntry from the shared tables.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorToIntEntry;
            }

            /// <summary>
            /// Operators.ToInt64, F#'s int64, with the 64-bit signed builder.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorToInt64
            {
                // Reads OperatorToInt64Entry from the shared tables.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorToInt64Entry;
            }

            /// <summary>
            /// Operators.ToByte, F#'s byte function, with the builder for 8 bits, unsigned.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorToByte
            {
                // Reads OperatorToByteEntry from the shared tables.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorToByteEntry;
            }

            /// <summary>
            /// ExtraTopLevelOperators.ToByte is F#'s uint8, a second MethodInfo for the same 8-bit
            /// unsigned conversion, so it gets its own entry.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorToUInt8
            {
                // Reads OperatorToUInt8Entry from the shared tables.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorToUInt8Entry;
            }

            /// <summary>
            /// Operators.ToUInt16 with the 16-bit unsigned builder.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorToUInt16
            {
                // Reads OperatorToUInt16Entry from the shared tables.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorToUInt16Entry;
            }

            /// <summary>
            /// Operators.ToUInt32 with the 32-bit unsigned builder.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorToUInt32
            {
                // Reads OperatorToUInt32Entry from the shared tables.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorToUInt32Entry;
            }

            /// <summary>
            /// Operators.ToUInt64 with the 64-bit unsigned builder.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorToUInt64
            {
                // Reads OperatorToUInt64Entry from the shared tables.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorToUInt64Entry;
            }

            /// <summary>
            /// Operators.ToSingle is paired with a FloatingPointConversionCallBuilder, not with the
            /// integer conversion builder used above.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorToSingle
            {
                // Reads OperatorToSingleEntry from the shared tables.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorToSingleEntry;
            }

            /// <summary>
            /// Emits the conversion of an IR value to the float type given as targetType; the
            /// source IR type picks the instruction: a float cast for floating-point sources, a
            /// signed or unsigned integer-to-float conversion for integers, and None for anything
            /// else.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> BuildConvertToSingle(global::Alea.CUDA.Contexts.IRModuleBuildingContext context, global::Alea.CUDA.Constructs.IRType targetType, global::Alea.CUDA.Constructs.IRValue value, global::Microsoft.FSharp.Core.Unit unit)
            {
                // The instruction choice depends only on the source type; targetType is used just
                // for the result type.
                var sourceType = value.Type;
                // TryFloatingPoint is None, represented as null, unless the source is a
                // floating-point IR type.
                if (sourceType.TryFloatingPoint != null)
                {
                    // Any floating kind other than Double is passed through unchanged, so a float
                    // source costs no instruction; only a Double source is narrowed.
                    if (sourceType.FloatingPoint.Kind.Tag != global::Alea.CUDA.Common.FloatingPointKind.Tags.Double)
                    {
                        // Returns the same IRValue with its own type; only the cast paths produce
                        // a value typed as targetType.
                        return global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>.Some(value);
                    }
                    // FPCast lets LLVM choose the cast between the two floating widths, here a
                    // narrowing from double to the float target, built at the current insertion
                    // point of the context's IR builder.
                    return global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>.Some(new global::Alea.CUDA.Constructs.IRValue(global::LLVMInterop.LLVMBuildFPCast(context.IRBuilder.LLVM, value.LLVM, targetType.LLVM, ""), targetType));
                }
                // Integer sources: signedness, not width, picks the LLVM instruction.
                if (sourceType.TryInteger != null)
                {
                    // The Signed flag of the source integer type decides how its bits are read.
                    if (sourceType.Integer.Signed)
                    {
                        // SIToFP reads the bits as two's complement, so a 32-bit -1 becomes -1.0f.
                        return global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>.Some(new global::Alea.CUDA.Constructs.IRValue(global::LLVMInterop.LLVMBuildSIToFP(context.IRBuilder.LLVM, value.LLVM, targetType.LLVM, ""), targetType));
                    }
                    else
                    {
                        // UIToFP reads the same bits as unsigned, so a 32-bit all-ones value is
                        // 4294967295, which rounds to 4294967296f in float.
                        return global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>.Some(new global::Alea.CUDA.Constructs.IRValue(global::LLVMInterop.LLVMBuildUIToFP(context.IRBuilder.LLVM, value.LLVM, targetType.LLVM, ""), targetType));
                    }
                }
                // Sources that are neither floating point nor integer give None.
                return null;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorToDouble
            {
                // Reads OperatorToDoubleEntry from the shared tables.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorToDoubleEntry;
            }

            /// <summary>
            /// Works like the float conversion above with Single as the kind that needs a cast: a
            /// float source is widened, other floating kinds pass through, and integers go through
            /// SIToFP or UIToFP according to their sign.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> BuildConvertToDouble(global::Alea.CUDA.Contexts.IRModuleBuildingContext context, global::Alea.CUDA.Constructs.IRType targetType, global::Alea.CUDA.Constructs.IRValue value, global::Microsoft.FSharp.Core.Unit unit)
            {
                // As above, only the source type decides the instruction.
                var sourceType = value.Type;
                // Null here means the source is not a floating-point type.
                if (sourceType.TryFloatingPoint != null)
                {
                    // Every floating kind except Single is returned as is.
                    if (sourceType.FloatingPoint.Kind.Tag != global::Alea.CUDA.Common.FloatingPointKind.Tags.Single)
                    {
                        // A Double source comes back as the same IRValue, with no instruction
                        // emitted.
                        return global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>.Some(value);
                    }
                    // Widening float to double is exact: 1.5f becomes exactly 1.5, and 0.1f keeps
                    // its float value rather than becoming 0.1.
                    return global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>.Some(new global::Alea.CUDA.Constructs.IRValue(global::LLVMInterop.LLVMBuildFPCast(context.IRBuilder.LLVM, value.LLVM, targetType.LLVM, ""), targetType));
                }
                // Integer sources again split on signedness.
                if (sourceType.TryInteger != null)
                {
                    // The Signed flag picks between the two integer-to-float instructions.
                    if (sourceType.Integer.Signed)
                    {
                        // A signed 64-bit -1 becomes exactly -1.0.
                        return global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>.Some(new global::Alea.CUDA.Constructs.IRValue(global::LLVMInterop.LLVMBuildSIToFP(context.IRBuilder.LLVM, value.LLVM, targetType.LLVM, ""), targetType));
                    }
                    else
                    {
                        // The unsigned 64-bit all-ones value, 18446744073709551615, rounds to
                        // 18446744073709551616.0 because a double carries 53 significand bits.
                        return global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>.Some(new global::Alea.CUDA.Constructs.IRValue(global::LLVMInterop.LLVMBuildUIToFP(context.IRBuilder.LLVM, value.LLVM, targetType.LLVM, ""), targetType));
                    }
                }
                // Any other source type gives None.
                return null;
            }

            /// <summary>
            /// Operators.ToEnum paired with an EnumConversionCallBuilder.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorEnum
            {
                // Reads OperatorEnumEntry from the shared tables.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorEnumEntry;
            }

            /// <summary>
            /// Operators.Abs paired with an AbsCallBuilder rather than a libdevice call.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorAbs
            {
                // Reads OperatorAbsEntry from the shared tables.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorAbsEntry;
            }

            /// <summary>
            /// Operators.Floor, backed by libdevice's __nv_floorf and __nv_floor; every
            /// LibDeviceUnaryCallBuilder in this file takes the single-precision name first.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorFloor
            {
                // Reads OperatorFloorEntry from the shared tables.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorFloorEntry;
            }

            /// <summary>
            /// Operators.Ceiling, backed by __nv_ceilf and __nv_ceil.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorCeiling
            {
                // Reads OperatorCeilingEntry from the shared tables.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorCeilingEntry;
            }

            /// <summary>
            /// Operators.Truncate, backed by __nv_truncf and __nv_trunc.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorTruncate
            {
                // Reads OperatorTruncateEntry from the shared tables.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorTruncateEntry;
            }

            /// <summary>
            /// Operators.Sqrt, backed by __nv_sqrtf and __nv_sqrt.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorSqrt
            {
                // Reads OperatorSqrtEntry from the shared tables.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorSqrtEntry;
            }

            /// <summary>
            /// Operators.Exp, backed by __nv_expf and __nv_exp.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorExp
            {
                // Reads OperatorExpEntry from the shared tables.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorExpEntry;
            }

            /// <summary>
            /// Operators.Log, the natural logarithm, backed by __nv_logf and __nv_log.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorLog
            {
                // Reads OperatorLogEntry from the shared tables.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorLogEntry;
            }

            /// <summary>
            /// Operators.Log10, backed by __nv_log10f and __nv_log10.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorLog10
            {
                // Reads OperatorLog10Entry from the shared tables.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorLog10Entry;
            }

            /// <summary>
            /// Operators.Sin, backed by __nv_sinf and __nv_sin.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorSin
            {
                // Reads OperatorSinEntry from the shared tables.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorSinEntry;
            }

            /// <summary>
            /// Operators.Sinh, backed by __nv_sinhf and __nv_sinh.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder> OperatorSinh
            {
                // Reads OperatorSinhEntry, the last named call entry; the libdevice trigonometric
                // entries before the arithmetic operators are reached only through
                // CallBuilderList.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => global::CudaBuilderRegistry.CustomBuilderTables.OperatorSinhEntry;
            }
        }
    }
}

namespace CudaBuilderRegistry
{
    using System;
    using System.Reflection;
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Core;

    /// <summary>
    /// The values of the Overrides modules: each (CLR member, builder) pair that Compilation
    /// registers with the IR builders, and the lists it registers. Each field holds what the
    /// Overrides member that reads it is named for; several field names are shifted against their
    /// readers (SInt8TypeEntry is read by CustomTypeBuilders.Bool, for example).
    /// </summary>
    internal static class CustomBuilderTables
    {
        /// <summary>The generic definition of the F# library function compiled as name.</summary>
        private static MethodInfo Operator(Type module, string name)
        {
            // GetMethod with Public and Static throws AmbiguousMatchException when several
            // overloads share the name and returns null when none does, which makes the next line
            // throw; because these calls run in field initializers, either failure surfaces as a
            // TypeInitializationException on the first use of any table.
            MethodInfo method = module.GetMethod(name, BindingFlags.Public | BindingFlags.Static);
            // Generic library functions such as Sin are keyed by their open generic definition, so
            // one entry covers every instantiation; non-generic methods are returned as found.
            return method.IsGenericMethod ? method.GetGenericMethodDefinition() : method;
        }

        /// <summary>
        /// Wraps a params array so each list field can name its entries directly.
        /// </summary>
        private static FSharpList<T> ListOf<T>(params T[] items)
        {
            // ListModule.OfArray keeps array order, so every list has its entries in the order
            // they are written.
            return ListModule.OfArray(items);
        }

        /// <summary>
        /// Each call entry pairs the MethodInfo of an F# Operators function with a new builder
        /// instance; here asin maps to libdevice's __nv_asinf for single precision and __nv_asin
        /// for double.
        /// </summary>
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorAsin = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "Asin"), new Alea.CUDA.Overrides.CustomCallBuilders.LibDeviceUnaryCallBuilder("__nv_asinf", "__nv_asin"));
        /// <summary>
        /// cos, through __nv_cosf and __nv_cos.
        /// </summary>
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorCos = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "Cos"), new Alea.CUDA.Overrides.CustomCallBuilders.LibDeviceUnaryCallBuilder("__nv_cosf", "__nv_cos"));
        /// <summary>
        /// cosh, through __nv_coshf and __nv_cosh.
        /// </summary>
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorCosh = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "Cosh"), new Alea.CUDA.Overrides.CustomCallBuilders.LibDeviceUnaryCallBuilder("__nv_coshf", "__nv_cosh"));
        /// <summary>
        /// acos, through __nv_acosf and __nv_acos.
        /// </summary>
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorAcos = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "Acos"), new Alea.CUDA.Overrides.CustomCallBuilders.LibDeviceUnaryCallBuilder("__nv_acosf", "__nv_acos"));
        /// <summary>
        /// tan, through __nv_tanf and __nv_tan.
        /// </summary>
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorTan = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "Tan"), new Alea.CUDA.Overrides.CustomCallBuilders.LibDeviceUnaryCallBuilder("__nv_tanf", "__nv_tan"));
        /// <summary>
        /// tanh, through __nv_tanhf and __nv_tanh.
        /// </summary>
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorTanh = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "Tanh"), new Alea.CUDA.Overrides.CustomCallBuilders.LibDeviceUnaryCallBuilder("__nv_tanhf", "__nv_tanh"));
        /// <summary>
        /// atan, the last of the seven trigonometric and hyperbolic libdevice entries at the head
        /// of CallBuilderList.
        /// </summary>
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorAtan = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "Atan"), new Alea.CUDA.Overrides.CustomCallBuilders.LibDeviceUnaryCallBuilder("__nv_atanf", "__nv_atan"));
        /// <summary>
        /// op_Addition, F#'s + operator, keyed by its generic definition and paired with an
        /// IntegerAddCallBuilder.
        /// </summary>
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorAddition = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "op_Addition"), new Alea.CUDA.Overrides.CustomCallBuilders.IntegerAddCallBuilder());
        /// <summary>
        /// op_Subtraction, F#'s binary - operator, paired with an IntegerSubtractCallBuilder.
        /// </summary>
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorSubtraction = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "op_Subtraction"), new Alea.CUDA.Overrides.CustomCallBuilders.IntegerSubtractCallBuilder());
        /// <summary>
        /// op_Multiply with a MultiplyCallBuilder.
        /// </summary>
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorMultiply = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "op_Multiply"), new Alea.CUDA.Overrides.CustomCallBuilders.MultiplyCallBuilder());
        /// <summary>
        /// op_Division with a DivisionCallBuilder.
        /// </summary>
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorDivision = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "op_Division"), new Alea.CUDA.Overrides.CustomCallBuilders.DivisionCallBuilder());
        /// <summary>
        /// op_Modulus, F#'s % operator, with a ModulusCallBuilder.
        /// </summary>
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorModulus = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "op_Modulus"), new Alea.CUDA.Overrides.CustomCallBuilders.ModulusCallBuilder());
        /// <summary>
        /// The six comparison operators each get their own builder class, starting with op_Equality
        /// for =.
        /// </summary>
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorEquality = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "op_Equality"), new Alea.CUDA.Overrides.CustomCallBuilders.EqualityCallBuilder());
        /// <summary>
        /// op_Inequality is F#'s &lt;&gt; operator.
        /// </summary>
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorInequality = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "op_Inequality"), new Alea.CUDA.Overrides.CustomCallBuilders.InequalityCallBuilder());
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorGreaterThan = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "op_GreaterThan"), new Alea.CUDA.Overrides.CustomCallBuilders.GreaterThanCallBuilder());
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorGreaterThanOrEqual = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "op_GreaterThanOrEqual"), new Alea.CUDA.Overrides.CustomCallBuilders.GreaterThanOrEqualCallBuilder());
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorLessThan = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "op_LessThan"), new Alea.CUDA.Overrides.CustomCallBuilders.LessThanCallBuilder());
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorLessThanOrEqual = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "op_LessThanOrEqual"), new Alea.CUDA.Overrides.CustomCallBuilders.LessThanOrEqualCallBuilder());
        /// <summary>
        /// op_LeftShift and op_RightShift are F#'s &lt;&lt;&lt; and &gt;&gt;&gt; operators.
        /// </summary>
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorLeftShift = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "op_LeftShift"), new Alea.CUDA.Overrides.CustomCallBuilders.ShiftLeftBuilder());
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorRightShift = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "op_RightShift"), new Alea.CUDA.Overrides.CustomCallBuilders.ShiftRightBuilder());
        /// <summary>
        /// op_BitwiseAnd, op_BitwiseOr and op_ExclusiveOr are F#'s &amp;&amp;&amp;, ||| and ^^^
        /// operators.
        /// </summary>
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorBitwiseAnd = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "op_BitwiseAnd"), new Alea.CUDA.Overrides.CustomCallBuilders.AndBuilder());
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorBitwiseOr = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "op_BitwiseOr"), new Alea.CUDA.Overrides.CustomCallBuilders.OrBuilder());
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorExclusiveOr = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "op_ExclusiveOr"), new Alea.CUDA.Overrides.CustomCallBuilders.XorBuilder());
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorMin = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "Min"), new Alea.CUDA.Overrides.CustomCallBuilders.PipeLeftBuilder());
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorMax = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "Max"), new Alea.CUDA.Overrides.CustomCallBuilders.PipeRightBuilder());
        /// <summary>
        /// Type-builder pairs begin here; read the typeof argument of each pair for its key, not
        /// the field name.
        /// </summary>
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder> UnitTypeEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder>(typeof(Unit), new Alea.CUDA.Overrides.CustomTypeBuilders.UnitTypeBuilder());
        /// <summary>
        /// typeof(void) is a valid Type key even though no value of it exists.
        /// </summary>
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder> VoidTypeEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder>(typeof(void), new Alea.CUDA.Overrides.CustomTypeBuilders.VoidTypeBuilder());
        /// <summary>
        /// bool paired with a BoolTypeBuilder.
        /// </summary>
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder> SInt8TypeEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder>(typeof(bool), new Alea.CUDA.Overrides.CustomTypeBuilders.BoolTypeBuilder());
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder> SInt16TypeEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder>(typeof(sbyte), new Alea.CUDA.Overrides.CustomTypeBuilders.SByteTypeBuilder());
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder> ByteTypeEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder>(typeof(byte), new Alea.CUDA.Overrides.CustomTypeBuilders.ByteTypeBuilder());
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder> SInt64TypeEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder>(typeof(short), new Alea.CUDA.Overrides.CustomTypeBuilders.Int16TypeBuilder());
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder> UInt8TypeEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder>(typeof(ushort), new Alea.CUDA.Overrides.CustomTypeBuilders.UInt16TypeBuilder());
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder> UInt16TypeEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder>(typeof(int), new Alea.CUDA.Overrides.CustomTypeBuilders.Int32TypeBuilder());
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder> UInt32TypeEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder>(typeof(uint), new Alea.CUDA.Overrides.CustomTypeBuilders.UInt32TypeBuilder());
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder> UInt64TypeEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder>(typeof(long), new Alea.CUDA.Overrides.CustomTypeBuilders.Int64TypeBuilder());
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder> SIntPtrTypeEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder>(typeof(ulong), new Alea.CUDA.Overrides.CustomTypeBuilders.UInt64TypeBuilder());
        /// <summary>
        /// IntPtr and UIntPtr get the native-int type builders, matching the native-width
        /// marshalers.
        /// </summary>
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder> UIntPtrTypeEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder>(typeof(IntPtr), new Alea.CUDA.Overrides.CustomTypeBuilders.NativeIntTypeBuilder());
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder> BoolTypeEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder>(typeof(UIntPtr), new Alea.CUDA.Overrides.CustomTypeBuilders.NativeUIntTypeBuilder());
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder> SingleTypeEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder>(typeof(float), new Alea.CUDA.Overrides.CustomTypeBuilders.SingleTypeBuilder());
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder> DoubleTypeEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder>(typeof(double), new Alea.CUDA.Overrides.CustomTypeBuilders.DoubleTypeBuilder());
        /// <summary>
        /// string is paired with a BytePointerTypeBuilder.
        /// </summary>
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder> StringTypeEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder>(typeof(string), new Alea.CUDA.Overrides.CustomTypeBuilders.BytePointerTypeBuilder());
        /// <summary>
        /// Keyed by the open generic FSharpRef&lt;&gt;, the definition rather than a constructed
        /// type such as FSharpRef&lt;int&gt;.
        /// </summary>
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder> FSharpRefTypeEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder>(typeof(FSharpRef<>), new Alea.CUDA.Overrides.CustomTypeBuilders.PointerTypeBuilder());
        internal static readonly Type FSharpRefType = typeof(FSharpRef<>);
        /// <summary>
        /// FSharpFunc&lt;,&gt;, the type of F# function values, keyed by its open definition and
        /// paired with a LambdaTypeBuilder.
        /// </summary>
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder> FSharpFuncTypeEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder>(typeof(FSharpFunc<,>), new Alea.CUDA.Overrides.CustomTypeBuilders.LambdaTypeBuilder());
        internal static readonly Type FSharpFuncType = typeof(Tuple<>);
        /// <summary>
        /// One StructTypeBuilder shared by all eight tuple entries; it must stay above them,
        /// because static field initializers run top to bottom and an entry built before it would
        /// capture null.
        /// </summary>
        internal static readonly Alea.CUDA.Builders.ICustomTypeBuilder OpaqueTypeBuilder = new Alea.CUDA.Overrides.CustomTypeBuilders.StructTypeBuilder();
        /// <summary>
        /// Tuple arities one through eight each get an entry keyed by the open generic definition;
        /// Tuple&lt;,,,,,,,&gt; is the eight-parameter form whose last slot is TRest.
        /// </summary>
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder> Tuple1TypeEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder>(typeof(Tuple<>), OpaqueTypeBuilder);
        internal static readonly Type Tuple1Type = typeof(Tuple<,>);
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder> Tuple2TypeEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder>(typeof(Tuple<,>), OpaqueTypeBuilder);
        internal static readonly Type Tuple2Type = typeof(Tuple<,,>);
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder> Tuple3TypeEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder>(typeof(Tuple<,,>), OpaqueTypeBuilder);
        internal static readonly Type Tuple3Type = typeof(Tuple<,,,>);
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder> Tuple4TypeEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder>(typeof(Tuple<,,,>), OpaqueTypeBuilder);
        internal static readonly Type Tuple4Type = typeof(Tuple<,,,,>);
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder> Tuple5TypeEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder>(typeof(Tuple<,,,,>), OpaqueTypeBuilder);
        internal static readonly Type Tuple5Type = typeof(Tuple<,,,,,>);
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder> Tuple6TypeEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder>(typeof(Tuple<,,,,,>), OpaqueTypeBuilder);
        internal static readonly Type Tuple6Type = typeof(Tuple<,,,,,,>);
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder> Tuple7TypeEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder>(typeof(Tuple<,,,,,,>), OpaqueTypeBuilder);
        internal static readonly Type Tuple7Type = typeof(Tuple<,,,,,,,>);
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder> Tuple8TypeEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder>(typeof(Tuple<,,,,,,,>), OpaqueTypeBuilder);
        internal static readonly Type Tuple8Type = typeof(Tuple<,,,,,,,>);
        /// <summary>
        /// GetProperty finds the public instance property Length declared on System.Array, which
        /// serves as the key for every array's length read.
        /// </summary>
        internal static readonly Tuple<PropertyInfo, Alea.CUDA.Builders.ICustomPropertyGetBuilder> ArrayLengthPropertyEntry = new Tuple<PropertyInfo, Alea.CUDA.Builders.ICustomPropertyGetBuilder>(typeof(Array).GetProperty("Length"), new Alea.CUDA.Overrides.CustomPropertyGetBuilders.ArrayLengthPropertyGetBuilder());
        /// <summary>
        /// The four unary entries share the UnaryOperatorCallBuilder class, each built with a
        /// different mode value read from that class.
        /// </summary>
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorUnaryPlusEntry = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "op_UnaryPlus"), new Alea.CUDA.Overrides.CustomCallBuilders.UnaryOperatorCallBuilder(Alea.CUDA.Overrides.CustomCallBuilders.UnaryOperatorCallBuilder.Plus));
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorUnaryNegationEntry = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "op_UnaryNegation"), new Alea.CUDA.Overrides.CustomCallBuilders.UnaryOperatorCallBuilder(Alea.CUDA.Overrides.CustomCallBuilders.UnaryOperatorCallBuilder.Negation));
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorLogicalNotEntry = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "op_LogicalNot"), new Alea.CUDA.Overrides.CustomCallBuilders.UnaryOperatorCallBuilder(Alea.CUDA.Overrides.CustomCallBuilders.UnaryOperatorCallBuilder.BitwiseNot));
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorNotEntry = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "Not"), new Alea.CUDA.Overrides.CustomCallBuilders.UnaryOperatorCallBuilder(Alea.CUDA.Overrides.CustomCallBuilders.UnaryOperatorCallBuilder.BooleanNot));
        /// <summary>
        /// OperatorToIntBuilder runs here during type initialization, so each conversion entry
        /// holds a distinct builder made from its own width and sign.
        /// </summary>
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorToSByteEntry = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "ToSByte"), Alea.CUDA.Overrides.CustomCallBuilders.OperatorToIntBuilder(8, true));
        /// <summary>
        /// The int8 and uint8 entries use ExtraTopLevelOperators, where those F# functions live
        /// under the names ToSByte and ToByte.
        /// </summary>
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorToInt8Entry = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(ExtraTopLevelOperators), "ToSByte"), Alea.CUDA.Overrides.CustomCallBuilders.OperatorToIntBuilder(8, true));
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorToInt16Entry = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "ToInt16"), Alea.CUDA.Overrides.CustomCallBuilders.OperatorToIntBuilder(16, true));
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorToIntEntry = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "ToInt"), Alea.CUDA.Overrides.CustomCallBuilders.OperatorToIntBuilder(32, true));
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorToInt64Entry = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "ToInt64"), Alea.CUDA.Overrides.CustomCallBuilders.OperatorToIntBuilder(64, true));
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorToByteEntry = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "ToByte"), Alea.CUDA.Overrides.CustomCallBuilders.OperatorToIntBuilder(8, false));
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorToUInt8Entry = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(ExtraTopLevelOperators), "ToByte"), Alea.CUDA.Overrides.CustomCallBuilders.OperatorToIntBuilder(8, false));
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorToUInt16Entry = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "ToUInt16"), Alea.CUDA.Overrides.CustomCallBuilders.OperatorToIntBuilder(16, false));
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorToUInt32Entry = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "ToUInt32"), Alea.CUDA.Overrides.CustomCallBuilders.OperatorToIntBuilder(32, false));
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorToUInt64Entry = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "ToUInt64"), Alea.CUDA.Overrides.CustomCallBuilders.OperatorToIntBuilder(64, false));
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorToSingleEntry = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "ToSingle"), new Alea.CUDA.Overrides.CustomCallBuilders.FloatingPointConversionCallBuilder());
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorToDoubleEntry = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "ToDouble"), new Alea.CUDA.Overrides.CustomCallBuilders.FloatingPointConversionCallBuilder());
        /// <summary>
        /// ToEnum is keyed by its generic definition, so one entry covers every enum type.
        /// </summary>
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorEnumEntry = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "ToEnum"), new Alea.CUDA.Overrides.CustomCallBuilders.EnumConversionCallBuilder());
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorAbsEntry = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "Abs"), new Alea.CUDA.Overrides.CustomCallBuilders.AbsCallBuilder());
        /// <summary>
        /// The libdevice unary entries from here on are also exposed as named values of
        /// CustomCallBuilders.
        /// </summary>
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorFloorEntry = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "Floor"), new Alea.CUDA.Overrides.CustomCallBuilders.LibDeviceUnaryCallBuilder("__nv_floorf", "__nv_floor"));
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorCeilingEntry = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "Ceiling"), new Alea.CUDA.Overrides.CustomCallBuilders.LibDeviceUnaryCallBuilder("__nv_ceilf", "__nv_ceil"));
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorTruncateEntry = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "Truncate"), new Alea.CUDA.Overrides.CustomCallBuilders.LibDeviceUnaryCallBuilder("__nv_truncf", "__nv_trunc"));
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorSqrtEntry = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "Sqrt"), new Alea.CUDA.Overrides.CustomCallBuilders.LibDeviceUnaryCallBuilder("__nv_sqrtf", "__nv_sqrt"));
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorExpEntry = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "Exp"), new Alea.CUDA.Overrides.CustomCallBuilders.LibDeviceUnaryCallBuilder("__nv_expf", "__nv_exp"));
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorLogEntry = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "Log"), new Alea.CUDA.Overrides.CustomCallBuilders.LibDeviceUnaryCallBuilder("__nv_logf", "__nv_log"));
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorLog10Entry = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "Log10"), new Alea.CUDA.Overrides.CustomCallBuilders.LibDeviceUnaryCallBuilder("__nv_log10f", "__nv_log10"));
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorSinEntry = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "Sin"), new Alea.CUDA.Overrides.CustomCallBuilders.LibDeviceUnaryCallBuilder("__nv_sinf", "__nv_sin"));
        internal static readonly Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder> OperatorSinhEntry = new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(Operators), "Sinh"), new Alea.CUDA.Overrides.CustomCallBuilders.LibDeviceUnaryCallBuilder("__nv_sinhf", "__nv_sinh"));
        /// <summary>
        /// Constant-builder pairs begin here; unit gets a NopConstantBuilder.
        /// </summary>
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder> UnitConstantEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder>(typeof(Unit), new Alea.CUDA.Overrides.CustomConstantBuilders.NopConstantBuilder());
        /// <summary>
        /// bool is paired with BoolConstantBuilder; as with the type entries, the typeof argument
        /// is the key.
        /// </summary>
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder> SInt8ConstantEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder>(typeof(bool), new Alea.CUDA.Overrides.CustomConstantBuilders.BoolConstantBuilder());
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder> SInt16ConstantEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder>(typeof(sbyte), new Alea.CUDA.Overrides.CustomConstantBuilders.SInt8ConstantBuilder());
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder> SInt32ConstantEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder>(typeof(byte), new Alea.CUDA.Overrides.CustomConstantBuilders.UInt8ConstantBuilder());
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder> SInt64ConstantEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder>(typeof(short), new Alea.CUDA.Overrides.CustomConstantBuilders.SInt16ConstantBuilder());
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder> UInt8ConstantEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder>(typeof(ushort), new Alea.CUDA.Overrides.CustomConstantBuilders.UInt16ConstantBuilder());
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder> UInt16ConstantEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder>(typeof(int), new Alea.CUDA.Overrides.CustomConstantBuilders.SInt32ConstantBuilder());
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder> UInt32ConstantEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder>(typeof(uint), new Alea.CUDA.Overrides.CustomConstantBuilders.UInt32ConstantBuilder());
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder> UInt64ConstantEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder>(typeof(long), new Alea.CUDA.Overrides.CustomConstantBuilders.Int64ConstantBuilder());
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder> SIntPtrConstantEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder>(typeof(ulong), new Alea.CUDA.Overrides.CustomConstantBuilders.UInt64ConstantBuilder());
        /// <summary>
        /// float and double constants get their own builders.
        /// </summary>
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder> SingleConstantEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder>(typeof(float), new Alea.CUDA.Overrides.CustomConstantBuilders.SingleConstantBuilder());
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder> DoubleConstantEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder>(typeof(double), new Alea.CUDA.Overrides.CustomConstantBuilders.DoubleConstantBuilder());
        /// <summary>
        /// string constants get a StringConstantBuilder, while the string type is paired with the
        /// byte-pointer type builder.
        /// </summary>
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder> StringConstantEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder>(typeof(string), new Alea.CUDA.Overrides.CustomConstantBuilders.StringConstantBuilder());
        /// <summary>
        /// One TupleConstantBuilder shared by the eight tuple constant entries, declared above them
        /// for the same initialization-order reason as OpaqueTypeBuilder.
        /// </summary>
        internal static readonly Alea.CUDA.Builders.ICustomConstantBuilder OpaqueConstantBuilder = new Alea.CUDA.Overrides.CustomConstantBuilders.TupleConstantBuilder();
        /// <summary>
        /// Tuple constant entries are keyed by open generic definitions, arity one through eight.
        /// </summary>
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder> Tuple1ConstantEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder>(typeof(Tuple<>), OpaqueConstantBuilder);
        internal static readonly Type Tuple1ConstantType = typeof(Tuple<>);
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder> Tuple2ConstantEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder>(typeof(Tuple<,>), OpaqueConstantBuilder);
        internal static readonly Type Tuple2ConstantType = typeof(Tuple<,>);
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder> Tuple3ConstantEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder>(typeof(Tuple<,,>), OpaqueConstantBuilder);
        internal static readonly Type Tuple3ConstantType = typeof(Tuple<,,>);
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder> Tuple4ConstantEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder>(typeof(Tuple<,,,>), OpaqueConstantBuilder);
        internal static readonly Type Tuple4ConstantType = typeof(Tuple<,,,>);
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder> Tuple5ConstantEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder>(typeof(Tuple<,,,,>), OpaqueConstantBuilder);
        internal static readonly Type Tuple5ConstantType = typeof(Tuple<,,,,>);
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder> Tuple6ConstantEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder>(typeof(Tuple<,,,,,>), OpaqueConstantBuilder);
        internal static readonly Type Tuple6ConstantType = typeof(Tuple<,,,,,>);
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder> Tuple7ConstantEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder>(typeof(Tuple<,,,,,,>), OpaqueConstantBuilder);
        internal static readonly Type Tuple7ConstantType = typeof(Tuple<,,,,,,>);
        internal static readonly Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder> Tuple8ConstantEntry = new Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder>(typeof(Tuple<,,,,,,,>), OpaqueConstantBuilder);
        internal static readonly Type Tuple8ConstantType = typeof(Tuple<,,,,,,,>);

        /// <summary>
        /// 26 type pairs: unit, void, bool, sbyte, byte, short, ushort, int, uint, long, ulong,
        /// IntPtr, UIntPtr, float, double, string, FSharpRef&lt;&gt;, FSharpFunc&lt;,&gt; and tuple
        /// arities one to eight; this and the other lists sit below all their entries, since placed
        /// above they would be built from still-null fields.
        /// </summary>
        internal static readonly FSharpList<Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder>> PrimitiveTypeBuilderList = ListOf<Tuple<Type, Alea.CUDA.Builders.ICustomTypeBuilder>>(
            UnitTypeEntry,
            VoidTypeEntry,
            SInt8TypeEntry,
            SInt16TypeEntry,
            ByteTypeEntry,
            SInt64TypeEntry,
            UInt8TypeEntry,
            UInt16TypeEntry,
            UInt32TypeEntry,
            UInt64TypeEntry,
            SIntPtrTypeEntry,
            UIntPtrTypeEntry,
            BoolTypeEntry,
            SingleTypeEntry,
            DoubleTypeEntry,
            StringTypeEntry,
            FSharpRefTypeEntry,
            FSharpFuncTypeEntry,
            Tuple1TypeEntry,
            Tuple2TypeEntry,
            Tuple3TypeEntry,
            Tuple4TypeEntry,
            Tuple5TypeEntry,
            Tuple6TypeEntry,
            Tuple7TypeEntry,
            Tuple8TypeEntry);
        /// <summary>
        /// A one-element list with the Array.Length pair, shared with the ArrayLength value.
        /// </summary>
        internal static readonly FSharpList<Tuple<PropertyInfo, Alea.CUDA.Builders.ICustomPropertyGetBuilder>> ArrayLengthPropertyList = ListOf<Tuple<PropertyInfo, Alea.CUDA.Builders.ICustomPropertyGetBuilder>>(
            ArrayLengthPropertyEntry);
        /// <summary>
        /// 21 constant pairs: unit, bool, sbyte, byte, short, ushort, int, uint, long, ulong,
        /// float, double, string and tuple arities one to eight, with no entries for void, IntPtr,
        /// UIntPtr, FSharpRef&lt;&gt; or FSharpFunc&lt;,&gt;.
        /// </summary>
        internal static readonly FSharpList<Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder>> PrimitiveConstantBuilderList = ListOf<Tuple<Type, Alea.CUDA.Builders.ICustomConstantBuilder>>(
            UnitConstantEntry,
            SInt8ConstantEntry,
            SInt16ConstantEntry,
            SInt32ConstantEntry,
            SInt64ConstantEntry,
            UInt8ConstantEntry,
            UInt16ConstantEntry,
            UInt32ConstantEntry,
            UInt64ConstantEntry,
            SIntPtrConstantEntry,
            SingleConstantEntry,
            DoubleConstantEntry,
            StringConstantEntry,
            Tuple1ConstantEntry,
            Tuple2ConstantEntry,
            Tuple3ConstantEntry,
            Tuple4ConstantEntry,
            Tuple5ConstantEntry,
            Tuple6ConstantEntry,
            Tuple7ConstantEntry,
            Tuple8ConstantEntry);

        /// <summary>
        /// 53 call pairs in written order; the final LanguagePrimitives.GenericOne pair with a
        /// OneConstantCallBuilder is built inline and held by no separate field.
        /// </summary>
        internal static readonly FSharpList<Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>> CallBuilderList = ListOf<Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>>(
            OperatorAsin,
            OperatorCos,
            OperatorCosh,
            OperatorAcos,
            OperatorTan,
            OperatorTanh,
            OperatorAtan,
            OperatorAddition,
            OperatorSubtraction,
            OperatorMultiply,
            OperatorDivision,
            OperatorModulus,
            OperatorEquality,
            OperatorInequality,
            OperatorGreaterThan,
            OperatorGreaterThanOrEqual,
            OperatorLessThan,
            OperatorLessThanOrEqual,
            OperatorLeftShift,
            OperatorRightShift,
            OperatorBitwiseAnd,
            OperatorBitwiseOr,
            OperatorExclusiveOr,
            OperatorMin,
            OperatorMax,
            OperatorUnaryPlusEntry,
            OperatorUnaryNegationEntry,
            OperatorLogicalNotEntry,
            OperatorNotEntry,
            OperatorToSByteEntry,
            OperatorToInt8Entry,
            OperatorToInt16Entry,
            OperatorToIntEntry,
            OperatorToInt64Entry,
            OperatorToByteEntry,
            OperatorToUInt8Entry,
            OperatorToUInt16Entry,
            OperatorToUInt32Entry,
            OperatorToUInt64Entry,
            OperatorToSingleEntry,
            OperatorToDoubleEntry,
            OperatorEnumEntry,
            OperatorAbsEntry,
            OperatorFloorEntry,
            OperatorCeilingEntry,
            OperatorTruncateEntry,
            OperatorSqrtEntry,
            OperatorExpEntry,
            OperatorLogEntry,
            OperatorLog10Entry,
            OperatorSinEntry,
            OperatorSinhEntry,
            new Tuple<MethodInfo, Alea.CUDA.Builders.ICustomCallBuilder>(Operator(typeof(LanguagePrimitives), "GenericOne"), new Alea.CUDA.Overrides.CustomCallBuilders.OneConstantCallBuilder()));

        /// <summary>
        /// Nine marshaler pairs, each with a fresh instance; the typeof key of each must be the
        /// exact type its marshaler unboxes, or that unbox throws InvalidCastException.
        /// </summary>
        internal static readonly FSharpList<Tuple<Type, Alea.CUDA.Builders.ICustomToUnmanagedMarshaler>> ToUnmanagedMarshalerList = ListOf<Tuple<Type, Alea.CUDA.Builders.ICustomToUnmanagedMarshaler>>(
            new Tuple<Type, Alea.CUDA.Builders.ICustomToUnmanagedMarshaler>(typeof(ushort), new Alea.CUDA.Overrides.CustomToUnmanagedMarshaler.UShortMarshaler()),
            new Tuple<Type, Alea.CUDA.Builders.ICustomToUnmanagedMarshaler>(typeof(int), new Alea.CUDA.Overrides.CustomToUnmanagedMarshaler.Int32Marshaler()),
            new Tuple<Type, Alea.CUDA.Builders.ICustomToUnmanagedMarshaler>(typeof(uint), new Alea.CUDA.Overrides.CustomToUnmanagedMarshaler.UInt32Marshaler()),
            new Tuple<Type, Alea.CUDA.Builders.ICustomToUnmanagedMarshaler>(typeof(long), new Alea.CUDA.Overrides.CustomToUnmanagedMarshaler.Int64Marshaler()),
            new Tuple<Type, Alea.CUDA.Builders.ICustomToUnmanagedMarshaler>(typeof(ulong), new Alea.CUDA.Overrides.CustomToUnmanagedMarshaler.UInt64Marshaler()),
            new Tuple<Type, Alea.CUDA.Builders.ICustomToUnmanagedMarshaler>(typeof(IntPtr), new Alea.CUDA.Overrides.CustomToUnmanagedMarshaler.IntPtrMarshaler()),
            new Tuple<Type, Alea.CUDA.Builders.ICustomToUnmanagedMarshaler>(typeof(UIntPtr), new Alea.CUDA.Overrides.CustomToUnmanagedMarshaler.UIntPtrMarshaler()),
            new Tuple<Type, Alea.CUDA.Builders.ICustomToUnmanagedMarshaler>(typeof(float), new Alea.CUDA.Overrides.CustomToUnmanagedMarshaler.SingleMarshaler()),
            new Tuple<Type, Alea.CUDA.Builders.ICustomToUnmanagedMarshaler>(typeof(double), new Alea.CUDA.Overrides.CustomToUnmanagedMarshaler.DoubleMarshaler()));
    }
}
