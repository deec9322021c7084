/*
 * Lowers integer right shift, bitwise and, or and xor into LLVM IR as custom call builders, along
 * with two builders that forward their swapped arguments. Each builder implements
 * Builders.ICustomCallBuilder.Build and receives the call's argument values as an F# list. It
 * accepts only calls with exactly two arguments, and it returns Some of a new IRValue, or null
 * (F#'s None) when it declines. The shift builder alone holds state: three serialized quotations,
 * which ConvertShiftAmount deserializes with the shift amount's expression spliced in and then
 * compiles. This brings the amount to the shifted value's width before the LLVM shift instruction
 * is emitted. The bitwise builders each emit one LLVM instruction on the left operand's type, and
 * the last two hand reversed arguments to BuildMin and BuildMax.
 */
namespace Alea.CUDA
{
    public static partial class Overrides
    {
        public static partial class CustomCallBuilders
        {
            /// <summary>
            /// integer right shift
            /// </summary>
            [System.Serializable]
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            [System.Runtime.CompilerServices.SpecialName]
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
            internal sealed class ShiftRightBuilder : Builders.ICustomCallBuilder
            {
                /// <summary>
                /// Serialized F# quotation, read only by ConvertShiftAmount, used to convert the
                /// shift amount when the shifted value is 8 bits wide; the bytes go unchanged to
                /// FSharpExpr.Deserialize.
                /// </summary>
                private static readonly byte[] SByteShiftQuotation = new byte[]
                {
                    1, 31, 77, 105, 99, 114, 111, 115, 111, 102, 116, 46, 70, 83, 104, 97, 114, 112, 46, 67, 111, 114, 101, 46, 79, 112, 101, 114, 97, 116, 111, 114, 115,
                    1, 78, 70, 83, 104, 97, 114, 112, 46, 67, 111, 114, 101, 44, 32, 86, 101, 114, 115, 105, 111, 110, 61, 52, 46, 51, 46, 48, 46, 48, 44, 32, 67, 117, 108, 116, 117, 114, 101, 61, 110, 101, 117, 116, 114, 97, 108, 44, 32, 80, 117, 98, 108, 105, 99, 75, 101, 121, 84, 111, 107, 101, 110, 61, 98, 48, 51, 102, 53, 102, 55, 102, 49, 49, 100, 53, 48, 97, 51, 97,
                    1, 12, 111, 112, 95, 80, 105, 112, 101, 82, 105, 103, 104, 116,
                    1, 12, 83, 121, 115, 116, 101, 109, 46, 73, 110, 116, 51, 50,
                    1, 0,
                    1, 12, 83, 121, 115, 116, 101, 109, 46, 83, 66, 121, 116, 101,
                    1, 5, 118, 97, 108, 117, 101,
                    1, 44, 77, 105, 99, 114, 111, 115, 111, 102, 116, 46, 70, 83, 104, 97, 114, 112, 46, 67, 111, 114, 101, 46, 69, 120, 116, 114, 97, 84, 111, 112, 76, 101, 118, 101, 108, 79, 112, 101, 114, 97, 116, 111, 114, 115,
                    1, 7, 84, 111, 83, 66, 121, 116, 101,
                    1, 14, 83, 121, 115, 116, 101, 109, 46, 84, 117, 112, 108, 101, 96, 50,
                    1, 13, 83, 121, 115, 116, 101, 109, 46, 83, 116, 114, 105, 110, 103,
                    1, 14, 83, 121, 115, 116, 101, 109, 46, 84, 117, 112, 108, 101, 96, 53,
                    1, 10, 68, 101, 98, 117, 103, 82, 97, 110, 103, 101,
                    1, 65, 67, 58, 92, 85, 115, 101, 114, 115, 92, 90, 111, 114, 118, 105, 92, 68, 111, 99, 117, 109, 101, 110, 116, 115, 92, 80, 114, 111, 106, 101, 99, 116, 115, 92, 97, 108, 101, 97, 92, 115, 114, 99, 92, 65, 108, 101, 97, 46, 67, 85, 68, 65, 92, 79, 118, 101, 114, 114, 105, 100, 101, 115, 46, 102, 115,
                    0, 128, 224, 5, 0, 1, 0, 1, 2, 0, 1, 1, 2, 3, 4, 0, 1, 1, 2, 5, 4, 0, 0, 1, 3, 1, 2, 3, 4, 0, 0, 1, 2, 6, 1, 2, 3, 4, 0, 0, 0, 1, 7, 1, 8, 0, 1, 1, 2, 3, 4, 0, 0, 1, 1, 0, 0, 0,
                    1, 0, 8, 1, 1, 2, 9, 4, 1, 1, 2, 10, 4, 0, 1, 1, 2, 11, 4, 1, 1, 2, 10, 4, 0, 1, 1, 2, 3, 4, 0, 1, 1, 2, 3, 4, 0, 1, 1, 2, 3, 4, 0, 1, 1, 2, 3, 4, 0, 0, 0, 0,
                    1, 0, 12, 12, 1, 1, 2, 10, 4, 0, 0, 0,
                    1, 0, 8, 1, 1, 2, 11, 4, 1, 1, 2, 10, 4, 0, 1, 1, 2, 3, 4, 0, 1, 1, 2, 3, 4, 0, 1, 1, 2, 3, 4, 0, 1, 1, 2, 3, 4, 0, 0, 0,
                    1, 0, 12, 13, 1, 1, 2, 10, 4, 0, 0, 0,
                    1, 0, 20, 131, 223, 1, 1, 2, 3, 4, 0, 0, 0,
                    1, 0, 20, 85, 1, 1, 2, 3, 4, 0, 0, 0,
                    1, 0, 20, 131, 223, 1, 1, 2, 3, 4, 0, 0, 0,
                    1, 0, 20, 103, 1, 1, 2, 3, 4, 0, 0, 0, 0, 0, 0
                };

                /// <summary>
                /// Serialized F# quotation, read only by ConvertShiftAmount, used to convert the
                /// shift amount when the shifted value is 16 bits wide.
                /// </summary>
                private static readonly byte[] Int16ShiftQuotation = new byte[]
                {
                    1, 31, 77, 105, 99, 114, 111, 115, 111, 102, 116, 46, 70, 83, 104, 97, 114, 112, 46, 67, 111, 114, 101, 46, 79, 112, 101, 114, 97, 116, 111, 114, 115,
                    1, 78, 70, 83, 104, 97, 114, 112, 46, 67, 111, 114, 101, 44, 32, 86, 101, 114, 115, 105, 111, 110, 61, 52, 46, 51, 46, 48, 46, 48, 44, 32, 67, 117, 108, 116, 117, 114, 101, 61, 110, 101, 117, 116, 114, 97, 108, 44, 32, 80, 117, 98, 108, 105, 99, 75, 101, 121, 84, 111, 107, 101, 110, 61, 98, 48, 51, 102, 53, 102, 55, 102, 49, 49, 100, 53, 48, 97, 51, 97,
                    1, 12, 111, 112, 95, 80, 105, 112, 101, 82, 105, 103, 104, 116,
                    1, 12, 83, 121, 115, 116, 101, 109, 46, 73, 110, 116, 51, 50,
                    1, 0,
                    1, 12, 83, 121, 115, 116, 101, 109, 46, 73, 110, 116, 49, 54,
                    1, 5, 118, 97, 108, 117, 101,
                    1, 7, 84, 111, 73, 110, 116, 49, 54,
                    1, 14, 83, 121, 115, 116, 101, 109, 46, 84, 117, 112, 108, 101, 96, 50,
                    1, 13, 83, 121, 115, 116, 101, 109, 46, 83, 116, 114, 105, 110, 103,
                    1, 14, 83, 121, 115, 116, 101, 109, 46, 84, 117, 112, 108, 101, 96, 53,
                    1, 10, 68, 101, 98, 117, 103, 82, 97, 110, 103, 101,
                    1, 65, 67, 58, 92, 85, 115, 101, 114, 115, 92, 90, 111, 114, 118, 105, 92, 68, 111, 99, 117, 109, 101, 110, 116, 115, 92, 80, 114, 111, 106, 101, 99, 116, 115, 92, 97, 108, 101, 97, 92, 115, 114, 99, 92, 65, 108, 101, 97, 46, 67, 85, 68, 65, 92, 79, 118, 101, 114, 114, 105, 100, 101, 115, 46, 102, 115,
                    0, 128, 224, 5, 0, 1, 0, 1, 2, 0, 1, 1, 2, 3, 4, 0, 1, 1, 2, 5, 4, 0, 0, 1, 3, 1, 2, 3, 4, 0, 0, 1, 2, 6, 1, 2, 3, 4, 0, 0, 0, 1, 0, 1, 7, 0, 1, 1, 2, 3, 4, 0, 0, 1, 1, 0, 0, 0,
                    1, 0, 8, 1, 1, 2, 8, 4, 1, 1, 2, 9, 4, 0, 1, 1, 2, 10, 4, 1, 1, 2, 9, 4, 0, 1, 1, 2, 3, 4, 0, 1, 1, 2, 3, 4, 0, 1, 1, 2, 3, 4, 0, 1, 1, 2, 3, 4, 0, 0, 0, 0,
                    1, 0, 12, 11, 1, 1, 2, 9, 4, 0, 0, 0,
                    1, 0, 8, 1, 1, 2, 10, 4, 1, 1, 2, 9, 4, 0, 1, 1, 2, 3, 4, 0, 1, 1, 2, 3, 4, 0, 1, 1, 2, 3, 4, 0, 1, 1, 2, 3, 4, 0, 0, 0,
                    1, 0, 12, 12, 1, 1, 2, 9, 4, 0, 0, 0,
                    1, 0, 20, 131, 224, 1, 1, 2, 3, 4, 0, 0, 0,
                    1, 0, 20, 85, 1, 1, 2, 3, 4, 0, 0, 0,
                    1, 0, 20, 131, 224, 1, 1, 2, 3, 4, 0, 0, 0,
                    1, 0, 20, 104, 1, 1, 2, 3, 4, 0, 0, 0, 0, 0, 0
                };

                /// <summary>
                /// Serialized F# quotation, read only by ConvertShiftAmount, used to convert the
                /// shift amount when the shifted value is 64 bits wide.
                /// </summary>
                private static readonly byte[] Int64ShiftQuotation = new byte[]
                {
                    1, 31, 77, 105, 99, 114, 111, 115, 111, 102, 116, 46, 70, 83, 104, 97, 114, 112, 46, 67, 111, 114, 101, 46, 79, 112, 101, 114, 97, 116, 111, 114, 115,
                    1, 78, 70, 83, 104, 97, 114, 112, 46, 67, 111, 114, 101, 44, 32, 86, 101, 114, 115, 105, 111, 110, 61, 52, 46, 51, 46, 48, 46, 48, 44, 32, 67, 117, 108, 116, 117, 114, 101, 61, 110, 101, 117, 116, 114, 97, 108, 44, 32, 80, 117, 98, 108, 105, 99, 75, 101, 121, 84, 111, 107, 101, 110, 61, 98, 48, 51, 102, 53, 102, 55, 102, 49, 49, 100, 53, 48, 97, 51, 97,
                    1, 12, 111, 112, 95, 80, 105, 112, 101, 82, 105, 103, 104, 116,
                    1, 12, 83, 121, 115, 116, 101, 109, 46, 73, 110, 116, 51, 50,
                    1, 0,
                    1, 12, 83, 121, 115, 116, 101, 109, 46, 73, 110, 116, 54, 52,
                    1, 5, 118, 97, 108, 117, 101,
                    1, 7, 84, 111, 73, 110, 116, 54, 52,
                    1, 14, 83, 121, 115, 116, 101, 109, 46, 84, 117, 112, 108, 101, 96, 50,
                    1, 13, 83, 121, 115, 116, 101, 109, 46, 83, 116, 114, 105, 110, 103,
                    1, 14, 83, 121, 115, 116, 101, 109, 46, 84, 117, 112, 108, 101, 96, 53,
                    1, 10, 68, 101, 98, 117, 103, 82, 97, 110, 103, 101,
                    1, 65, 67, 58, 92, 85, 115, 101, 114, 115, 92, 90, 111, 114, 118, 105, 92, 68, 111, 99, 117, 109, 101, 110, 116, 115, 92, 80, 114, 111, 106, 101, 99, 116, 115, 92, 97, 108, 101, 97, 92, 115, 114, 99, 92, 65, 108, 101, 97, 46, 67, 85, 68, 65, 92, 79, 118, 101, 114, 114, 105, 100, 101, 115, 46, 102, 115,
                    0, 128, 224, 5, 0, 1, 0, 1, 2, 0, 1, 1, 2, 3, 4, 0, 1, 1, 2, 5, 4, 0, 0, 1, 3, 1, 2, 3, 4, 0, 0, 1, 2, 6, 1, 2, 3, 4, 0, 0, 0, 1, 0, 1, 7, 0, 1, 1, 2, 3, 4, 0, 0, 1, 1, 0, 0, 0,
                    1, 0, 8, 1, 1, 2, 8, 4, 1, 1, 2, 9, 4, 0, 1, 1, 2, 10, 4, 1, 1, 2, 9, 4, 0, 1, 1, 2, 3, 4, 0, 1, 1, 2, 3, 4, 0, 1, 1, 2, 3, 4, 0, 1, 1, 2, 3, 4, 0, 0, 0, 0,
                    1, 0, 12, 11, 1, 1, 2, 9, 4, 0, 0, 0,
                    1, 0, 8, 1, 1, 2, 10, 4, 1, 1, 2, 9, 4, 0, 1, 1, 2, 3, 4, 0, 1, 1, 2, 3, 4, 0, 1, 1, 2, 3, 4, 0, 1, 1, 2, 3, 4, 0, 0, 0,
                    1, 0, 12, 12, 1, 1, 2, 9, 4, 0, 0, 0,
                    1, 0, 20, 131, 225, 1, 1, 2, 3, 4, 0, 0, 0,
                    1, 0, 20, 85, 1, 1, 2, 3, 4, 0, 0, 0,
                    1, 0, 20, 131, 225, 1, 1, 2, 3, 4, 0, 0, 0,
                    1, 0, 20, 104, 1, 1, 2, 3, 4, 0, 0, 0, 0, 0, 0
                };

                /// <summary>
                /// Builds a new value for the shift amount from one of the quotations above. The
                /// quotation is deserialized with Overrides as its qualifying type, with no splice
                /// types, and with a one-element splice list holding the amount's own F#
                /// expression, so that expression is spliced into it. IRInstructionBuilder then
                /// compiles the result in moduleBuilder, which adds the conversion's IR ahead of
                /// the shift that uses it.
                /// </summary>
                private static Constructs.IRValue ConvertShiftAmount(
                    Contexts.IRModuleBuildingContext moduleBuilder,
                    Constructs.IRValue shift,
                    byte[] quotation)
                {
                    // Nothing is cached here, so every 8, 16 or 64-bit shift deserializes its
                    // quotation again.
                    return Builders.IRInstructionBuilder.Instance.Build(
                        moduleBuilder,
                        global::Microsoft.FSharp.Quotations.FSharpExpr.Deserialize(
                            typeof(global::Alea.CUDA.Overrides),
                            global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>.Empty,
                            global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>.Cons(
                                shift.Properties.Expr,
                                global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Quotations.FSharpExpr>.Empty),
                            quotation));
                }

                /// <summary>
                /// Emits an LLVM right shift for a two-argument call whose first argument is the
                /// value and second the amount, returning Some of the new IRValue, or null when the
                /// call's shape or type does not fit.
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(
                    Contexts.IRModuleBuildingContext moduleBuilder,
                    global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> retValue,
                    global::System.Reflection.MethodInfo methodInfo,
                    global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                {
                    // In an F# list TailOrNull is null only on the empty list, so this test passes
                    // for two or more elements: for [a; b], args.TailOrNull is [b] and its
                    // TailOrNull is the empty list, not null; for [a] the second test meets null
                    // and control falls to the final null.
                    if (args.TailOrNull != null && args.TailOrNull.TailOrNull != null)
                    {
                        // The tail holds every argument after the first, so its head is the second
                        // argument.
                        var tail = args.TailOrNull;

                        // Rules out three or more: for [a; b; c] the tail [b; c] has a non-empty
                        // tail whose TailOrNull is not null, so only a list of length two gets
                        // past here.
                        if (tail.TailOrNull.TailOrNull == null)
                        {
                            // The shift amount is the second argument.
                            var shift = tail.HeadOrDefault;

                            // The value being shifted is the first argument.
                            var value = args.HeadOrDefault;

                            // This type decides both the conversion applied to the amount and,
                            // through its signedness, which shift is emitted; it is also the
                            // result's type.
                            var type = value.Type;

                            // A null TryInteger means the value is not an integer type, and the
                            // builder declines with null instead of throwing.
                            if (type.TryInteger != null)
                            {
                                // Assigned in every case that does not throw, so it always holds a
                                // value before the shift is built.
                                Constructs.IRValue convertedShift;
                                // LLVM shift instructions require both operands to have the same
                                // integer type, so the amount passes through unchanged for 32-bit
                                // values and goes through the matching quotation for 8, 16 and 64
                                // bits.
                                switch (type.Integer.Bits)
                                {
                                    case 8:
                                        // The 8-bit case converts the amount through
                                        // SByteShiftQuotation, emitting that conversion before the
                                        // shift.
                                        convertedShift = ConvertShiftAmount(moduleBuilder, shift, SByteShiftQuotation);
                                        break;
                                    case 16:
                                        // The 16-bit case converts the amount through
                                        // Int16ShiftQuotation.
                                        convertedShift = ConvertShiftAmount(moduleBuilder, shift, Int16ShiftQuotation);
                                        break;
                                    case 32:
                                        // The amount's IRValue is reused as is, and no conversion
                                        // instructions are emitted.
                                        convertedShift = shift;
                                        break;
                                    case 64:
                                        // The 64-bit case converts the amount through
                                        // Int64ShiftQuotation.
                                        convertedShift = ConvertShiftAmount(moduleBuilder, shift, Int64ShiftQuotation);
                                        break;
                                    default:
                                        // Any other integer width, such as 1 or 128 bits, has no
                                        // quotation and ends the build with an exception whose
                                        // message comes from the string table.
                                        throw new global::System.Exception(global::Resources2.StringTable.GetString2(286458));
                                }

                                // Signed values get an arithmetic shift, which copies the sign bit
                                // in from the left, and unsigned ones get a logical shift, which
                                // fills with zeros: for the 8-bit pattern 0xF0 shifted by 2, AShr
                                // gives 0xFC (-4 as sbyte) while LShr gives 0x3C (60).
                                if (type.Integer.Signed)
                                {
                                    // The result keeps the shifted value's type, so the output
                                    // width matches the input and not the amount.
                                    return global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(LLVMInterop.LLVMBuildAShr(moduleBuilder.IRBuilder.LLVM, value.LLVM, convertedShift.LLVM, ""), type));
                                }

                                else
                                {
                                    // Logical shift: the vacated high bits are zero, so for
                                    // unsigned 16-bit 0x8000 shifted by 15 the result is 1.
                                    return global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(LLVMInterop.LLVMBuildLShr(moduleBuilder.IRBuilder.LLVM, value.LLVM, convertedShift.LLVM, ""), type));
                                }
                            }

                            else
                            {
                                // Null here is F#'s None: this builder produces no value for a
                                // non-integer operand.
                                return null;
                            }
                        }
                    }

                    // Reached for any argument count other than two; null means this builder
                    // produced no value.
                    return null;
                }
            }

            /// <summary>
            /// integer bitwise and
            /// </summary>
            [System.Serializable]
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            [System.Runtime.CompilerServices.SpecialName]
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
            internal sealed class AndBuilder : Builders.ICustomCallBuilder
            {
                /// <summary>
                /// Emits one LLVM and for a two-argument integer call; for example 12 and 10 (1100
                /// and 1010) give 8 (1000).
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(
                    Contexts.IRModuleBuildingContext moduleBuilder,
                    global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> retValue,
                    global::System.Reflection.MethodInfo methodInfo,
                    global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                {
                    // Same length-two test as in ShiftRightBuilder: [a; b] passes, while [a] and
                    // [a; b; c] fall through to the final null.
                    if (args.TailOrNull != null && args.TailOrNull.TailOrNull != null)
                    {
                        var tail = args.TailOrNull;

                        if (tail.TailOrNull.TailOrNull == null)
                        {
                            // For and, the operand order does not change the result, but the
                            // result's type is taken from left.
                            var right = tail.HeadOrDefault;

                            var left = args.HeadOrDefault;

                            var type = left.Type;

                            // Only the left operand's type is tested; right goes to LLVM as it
                            // comes, and LLVM expects both operands of an and to share one integer
                            // type.
                            if (type.TryInteger != null)
                            {
                                // The new value wraps the instruction built at the IR builder's
                                // current insertion point and carries left's type.
                                return global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(LLVMInterop.LLVMBuildAnd(moduleBuilder.IRBuilder.LLVM, left.LLVM, right.LLVM, ""), left.Type));
                            }

                            else
                            {
                                // Declines with None when the left operand is not an integer.
                                return null;
                            }
                        }
                    }

                    // Declines with None for any argument count other than two.
                    return null;
                }
            }

            /// <summary>
            /// integer bitwise or
            /// </summary>
            [System.Serializable]
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            [System.Runtime.CompilerServices.SpecialName]
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
            internal sealed class OrBuilder : Builders.ICustomCallBuilder
            {
                /// <summary>
                /// Emits one LLVM or for a two-argument integer call; for example 12 or 10 (1100 or
                /// 1010) give 14 (1110).
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(
                    Contexts.IRModuleBuildingContext moduleBuilder,
                    global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> retValue,
                    global::System.Reflection.MethodInfo methodInfo,
                    global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                {
                    // Passes only for exactly two arguments, by the same TailOrNull tests as the
                    // other builders.
                    if (args.TailOrNull != null && args.TailOrNull.TailOrNull != null)
                    {
                        var tail = args.TailOrNull;

                        if (tail.TailOrNull.TailOrNull == null)
                        {
                            var right = tail.HeadOrDefault;

                            var left = args.HeadOrDefault;

                            var type = left.Type;

                            // As with and, only the left operand's type is tested, and the result
                            // takes that type.
                            if (type.TryInteger != null)
                            {
                                return global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(LLVMInterop.LLVMBuildOr(moduleBuilder.IRBuilder.LLVM, left.LLVM, right.LLVM, ""), left.Type));
                            }

                            else
                            {
                                // Declines with None when the left operand is not an integer.
                                return null;
                            }
                        }
                    }

                    // Declines with None for any argument count other than two.
                    return null;
                }
            }

            /// <summary>
            /// integer bitwise xor
            /// </summary>
            [System.Serializable]
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            [System.Runtime.CompilerServices.SpecialName]
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
            internal sealed class XorBuilder : Builders.ICustomCallBuilder
            {
                /// <summary>
                /// Emits one LLVM xor for a two-argument integer call; for example 12 xor 10 (1100
                /// and 1010) give 6 (0110), and any value xored with itself gives 0.
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(
                    Contexts.IRModuleBuildingContext moduleBuilder,
                    global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> retValue,
                    global::System.Reflection.MethodInfo methodInfo,
                    global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                {
                    // Passes only for exactly two arguments, by the same TailOrNull tests as the
                    // other builders.
                    if (args.TailOrNull != null && args.TailOrNull.TailOrNull != null)
                    {
                        var tail = args.TailOrNull;

                        if (tail.TailOrNull.TailOrNull == null)
                        {
                            var right = tail.HeadOrDefault;

                            var left = args.HeadOrDefault;

                            var type = left.Type;

                            // Only the left operand's type is tested, and the result takes that
                            // type.
                            if (type.TryInteger != null)
                            {
                                return global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(LLVMInterop.LLVMBuildXor(moduleBuilder.IRBuilder.LLVM, left.LLVM, right.LLVM, ""), left.Type));
                            }

                            else
                            {
                                // Declines with None when the left operand is not an integer.
                                return null;
                            }
                        }
                    }

                    // Declines with None for any argument count other than two.
                    return null;
                }
            }

            /// <summary>
            /// Custom call builder that forwards a two-argument call to BuildMin with its arguments
            /// reversed, declining whenever a return value is supplied.
            /// </summary>
            [System.Serializable]
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            [System.Runtime.CompilerServices.SpecialName]
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
            internal sealed class PipeLeftBuilder : Builders.ICustomCallBuilder
            {
                /// <summary>
                /// Returns whatever BuildMin returns for the swapped pair, or null when the call
                /// already has a return value or has other than two arguments.
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(
                    Contexts.IRModuleBuildingContext moduleBuilder,
                    global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> retValue,
                    global::System.Reflection.MethodInfo methodInfo,
                    global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                {
                    // retValue must be null (None); any Some here makes this builder return null,
                    // before the argument count is even checked.
                    if (retValue == null && args.TailOrNull != null && args.TailOrNull.TailOrNull != null)
                    {
                        var tail = args.TailOrNull;

                        // Rules out three or more arguments, so the list here is exactly [first;
                        // second].
                        if (tail.TailOrNull.TailOrNull == null)
                        {
                            // BuildMin receives the second argument first: for args [a; b] the
                            // call is BuildMin(moduleBuilder, b, a, null).
                            var second = tail.HeadOrDefault;

                            var first = args.HeadOrDefault;

                            // The last argument is passed as null, and BuildMin's option is
                            // returned as is, so its Some or null becomes this builder's result.
                            return Overrides.CustomCallBuilders.BuildMin(moduleBuilder, second, first, null);
                        }
                    }

                    // Null (None) for a supplied return value or an argument count other than two.
                    return null;
                }
            }

            /// <summary>
            /// Custom call builder that hands a two-argument call to BuildMax, as PipeLeftBuilder
            /// hands it to BuildMin.
            /// </summary>
            [System.Serializable]
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            [System.Runtime.CompilerServices.SpecialName]
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
            internal sealed class PipeRightBuilder : Builders.ICustomCallBuilder
            {
                /// <summary>
                /// Same shape checks as in PipeLeftBuilder: no return value and exactly two
                /// arguments.
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(
                    Contexts.IRModuleBuildingContext moduleBuilder,
                    global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> retValue,
                    global::System.Reflection.MethodInfo methodInfo,
                    global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                {
                    // Any Some in retValue makes this builder return null.
                    if (retValue == null && args.TailOrNull != null && args.TailOrNull.TailOrNull != null)
                    {
                        var tail = args.TailOrNull;

                        if (tail.TailOrNull.TailOrNull == null)
                        {
                            var second = tail.HeadOrDefault;

                            var first = args.HeadOrDefault;

                            // For args [a; b] this calls BuildMax(moduleBuilder, b, a, null) and
                            // returns its option unchanged.
                            return Overrides.CustomCallBuilders.BuildMax(moduleBuilder, second, first, null);
                        }
                    }

                    // Null (None) for a supplied return value or an argument count other than two.
                    return null;
                }
            }
        }
    }
}
