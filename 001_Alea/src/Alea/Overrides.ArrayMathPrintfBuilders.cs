/*
 * Lowers selected .NET and F# library calls to LLVM IR for device code, and exposes each
 * replacement as a pair of a reflected method and its custom call builder. Two-dimensional array
 * reads and writes are flattened: row times a length read from the array value, plus column, gives
 * one linear element index. Type layout queries become 64-bit constants computed from the target
 * data layout. A composite formatting regex and a typed failure helper support the print builders.
 */
using System;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Alea
{
    /// <summary>This module contains implementations of intrinsic or common functions and associated custom call builders for the
    /// .NET static library and the compiler.</summary>
    public static partial class Overrides
    {
        /// <summary>This module contains the custom call builders that are used in place of the given <c>MethodInfo</c> when it is called in device code.</summary>
        public static partial class CustomCallBuilders
        {
            /// <summary>
            /// Emits a load from a two-dimensional array by turning the two indices into one linear
            /// index into the array's flat storage. For example, index0 = 2, index1 = 3 and a
            /// loaded length of 5 give 2 * 5 + 3 = 13.
            /// </summary>
            internal static FSharpOption<Constructs.IRValue> BuildGetArray2D(IRModuleBuildingContext moduleContext, Constructs.IRValue index0, Constructs.IRValue index1, Constructs.IRValue array, Unit unit)
            {
                // Reads a field of the array value that is indexed below as a sequence of lengths.
                // The constant on the next line chooses which element of it becomes the row
                // stride.
                Constructs.IRValue lengths = Emit.FieldValue(CodeGenerator.Current(), moduleContext, array, EncodedStrings.Get(52588));
                Constructs.IRValue dimension = Emit.ConstInt32(CodeGenerator.Current(), moduleContext, EncodedConstants.Int32(46620));
                Constructs.IRValue length = Emit.LoadElement(CodeGenerator.Current(), moduleContext, lengths, dimension);
                Constructs.IRType int64Type = TypeMapper.OfType(TypeMapper.Current(), moduleContext, typeof(long));
                // Both indices are sign-extended to the 64-bit IR type before the arithmetic, so
                // negative 32-bit indices keep their sign. Each step asks the current function
                // context for its builder again.
                IntPtr row = Llvm.BuildSExt.Value.Invoke(Llvm.BuilderOf(Llvm.FunctionContextOf(moduleContext)), Llvm.ValueOf(index0), Llvm.TypeOf(int64Type), "");
                IntPtr column = Llvm.BuildSExt.Value.Invoke(Llvm.BuilderOf(Llvm.FunctionContextOf(moduleContext)), Llvm.ValueOf(index1), Llvm.TypeOf(int64Type), "");
                // Row offset times length, then plus column, is the row-major position; the two
                // steps must run in this order.
                IntPtr rowOffset = Llvm.BuildMul.Value.Invoke(Llvm.BuilderOf(Llvm.FunctionContextOf(moduleContext)), row, Llvm.ValueOf(length), "");
                IntPtr linear = Llvm.BuildAdd.Value.Invoke(Llvm.BuilderOf(Llvm.FunctionContextOf(moduleContext)), rowOffset, column, "");
                // Wraps the raw LLVM value as an IR value that takes the length's IR type, so
                // LoadElement receives the index as a typed value.
                Constructs.IRValue linearIndex = IRValues.Create(linear, IRValues.TypeOf(length));
                return FSharpOption<Constructs.IRValue>.Some(Emit.LoadElement(CodeGenerator.Current(), moduleContext, array, linearIndex));
            }

            /// <summary>
            /// Each of these tuple properties pairs a reflected method with the builder that stands
            /// in for it in device code. The getter only returns the stored pair and builds nothing
            /// itself.
            /// </summary>
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> IntrinsicSetArray2D
            {
                get { return intrinsicSetArray2D; }
            }

            /// <summary>
            /// Mirrors BuildGetArray2D with the same row * length + column index, but ends in
            /// StoreElement with the given value. It reads its length from the lengths field using
            /// its own constant.
            /// </summary>
            internal static FSharpOption<Constructs.IRValue> BuildSetArray2D(IRModuleBuildingContext moduleContext, Constructs.IRValue value, Constructs.IRValue index0, Constructs.IRValue index1, Constructs.IRValue array, Unit unit)
            {
                Constructs.IRValue lengths = Emit.FieldValue(CodeGenerator.Current(), moduleContext, array, EncodedStrings.Get(52588));
                Constructs.IRValue dimension = Emit.ConstInt32(CodeGenerator.Current(), moduleContext, EncodedConstants.Int32(46624));
                Constructs.IRValue length = Emit.LoadElement(CodeGenerator.Current(), moduleContext, lengths, dimension);
                Constructs.IRType int64Type = TypeMapper.OfType(TypeMapper.Current(), moduleContext, typeof(long));
                IntPtr row = Llvm.BuildSExt.Value.Invoke(Llvm.BuilderOf(Llvm.FunctionContextOf(moduleContext)), Llvm.ValueOf(index0), Llvm.TypeOf(int64Type), "");
                IntPtr column = Llvm.BuildSExt.Value.Invoke(Llvm.BuilderOf(Llvm.FunctionContextOf(moduleContext)), Llvm.ValueOf(index1), Llvm.TypeOf(int64Type), "");
                IntPtr rowOffset = Llvm.BuildMul.Value.Invoke(Llvm.BuilderOf(Llvm.FunctionContextOf(moduleContext)), row, Llvm.ValueOf(length), "");
                IntPtr linear = Llvm.BuildAdd.Value.Invoke(Llvm.BuilderOf(Llvm.FunctionContextOf(moduleContext)), rowOffset, column, "");
                Constructs.IRValue linearIndex = IRValues.Create(linear, IRValues.TypeOf(length));
                return FSharpOption<Constructs.IRValue>.Some(Emit.StoreElement(CodeGenerator.Current(), moduleContext, array, linearIndex, value));
            }

            /// <summary>
            /// Answers layout queries at compile time, so no call is emitted. It applies only to
            /// static calls, where instance is None, represented here as null. It returns None for
            /// any call it does not handle, and the caller then uses some other lowering.
            /// </summary>
            internal static FSharpOption<Constructs.IRValue> BuildTypeLayoutCall(FSharpList<Constructs.IRValue> arguments, FSharpOption<Constructs.IRValue> instance, IRModuleBuildingContext moduleContext, string name, Unit unit)
            {
                // The first two cases match exact names and require exactly one argument. An empty
                // list is rejected before Tail is read, and a non-empty Tail means two or more
                // arguments.
                if (instance == null && string.Equals(name, EncodedStrings.Get(52628)) && !arguments.IsEmpty)
                {
                    if (arguments.Tail.IsEmpty)
                    {
                        Constructs.IRType argumentType = IRValues.TypeOf(arguments.Head);
                        // Only scalar IR types get a constant here. A non-scalar argument falls
                        // through to the later checks and, unless the prefix case matches, ends in
                        // None.
                        if (IRTypes.TryGetScalar(argumentType) != null)
                        {
                            // Takes the size from the target data layout of the LLVM type, so the
                            // result matches the device target and not the host runtime.
                            long size = TargetData.SizeOf(IRTypes.ToLLVM(IRValues.TypeOf(arguments.Head)));
                            return FSharpOption<Constructs.IRValue>.Some(Emit.ConstInt64(CodeGenerator.Current(), moduleContext, size));
                        }
                    }
                }
                if (instance == null && string.Equals(name, EncodedStrings.Get(52685)) && !arguments.IsEmpty)
                {
                    if (arguments.Tail.IsEmpty)
                    {
                        Constructs.IRType argumentType = IRValues.TypeOf(arguments.Head);
                        if (IRTypes.TryGetScalar(argumentType) != null)
                        {
                            long alignment = TargetData.AlignmentOf(IRTypes.ToLLVM(IRValues.TypeOf(arguments.Head)));
                            return FSharpOption<Constructs.IRValue>.Some(Emit.ConstInt64(CodeGenerator.Current(), moduleContext, alignment));
                        }
                    }
                }
                // The prefix test comes after the exact-name tests, so a name that passes those
                // with a scalar argument returns before it reaches this branch. Calls matched here
                // ignore their arguments and all get the same fixed 64-bit constant.
                if (instance == null && name.StartsWith(EncodedStrings.Get(44413)))
                {
                    return FSharpOption<Constructs.IRValue>.Some(Emit.ConstInt64(CodeGenerator.Current(), moduleContext, EncodedConstants.Int64(46628)));
                }
                // Returning null yields FSharpOption None, which means this builder declines the
                // call.
                return null;
            }

            /// <summary>
            /// The array length entries pair a method with a builder. The plain MethodInfo getters
            /// next to them expose the reflected methods alone.
            /// </summary>
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> ArrayGetLongLength
            {
                get { return arrayGetLongLength; }
            }

            internal static MethodInfo ArrayGetLongLengthMethod
            {
                get { return arrayGetLongLengthMethod; }
            }

            internal static MethodInfo ArrayLongLengthMethod
            {
                get { return arrayLongLengthMethod; }
            }

            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> ArrayGetLength
            {
                get { return arrayGetLength; }
            }

            internal static MethodInfo ArrayGetLengthMethod
            {
                get { return arrayGetLengthMethod; }
            }

            internal static MethodInfo ArrayLengthMethod
            {
                get { return arrayLengthMethod; }
            }

            /// <summary>
            /// GenericZero and GenericOne are builders for the generic zero and one values, kept
            /// apart from the numeric entries below.
            /// </summary>
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> GenericZero
            {
                get { return genericZero; }
            }

            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> GenericOne
            {
                get { return genericOne; }
            }

            /// <summary>
            /// The float and double forms of each math function are separate entries, since each
            /// reflected MethodInfo matches one overload only.
            /// </summary>
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> SystemMathRoundFloat
            {
                get { return systemMathRoundFloat; }
            }

            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> SystemMathSinFloat
            {
                get { return systemMathSinFloat; }
            }

            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> SystemMathCosFloat
            {
                get { return systemMathCosFloat; }
            }

            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> SystemMathLogFloat
            {
                get { return systemMathLogFloat; }
            }

            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> SystemMathExpFloat
            {
                get { return systemMathExpFloat; }
            }

            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> SystemMathSqrtFloat
            {
                get { return systemMathSqrtFloat; }
            }

            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> SystemMathRoundDouble
            {
                get { return systemMathRoundDouble; }
            }

            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> SystemMathSinDouble
            {
                get { return systemMathSinDouble; }
            }

            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> SystemMathCosDouble
            {
                get { return systemMathCosDouble; }
            }

            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> SystemMathLogDouble
            {
                get { return systemMathLogDouble; }
            }

            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> SystemMathExpDouble
            {
                get { return systemMathExpDouble; }
            }

            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> SystemMathSqrtDouble
            {
                get { return systemMathSqrtDouble; }
            }

            /// <summary>
            /// The two print entries map the line and non-line F# formatted print calls to their
            /// own builders.
            /// </summary>
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> FSharpPrintFormatLine
            {
                get { return fsharpPrintFormatLine; }
            }

            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> FSharpPrintFormat
            {
                get { return fsharpPrintFormat; }
            }

            /// <summary>This regex identifies the composite formatting items of a format string.</summary>
            private static readonly Regex compositeFormattingRegex =
                new Regex(@"(?<=(^|[^\{])(\{\{)*)\{(?<arg>\d+)(,(?<pad>-?\d+))?(:(?<fmt>[^\r\n}]+))?\}");

            /// <summary>
            /// Matches a format item {index[,alignment][:format]} that is not escaped. The
            /// lookbehind accepts a brace only after the start or a non-brace character followed by
            /// an even number of braces. In "{{0}}" nothing matches, but in "{{{0}" the item {0}
            /// does. "{0,-5:F2}" captures arg 0, pad -5 and fmt F2. The format part stops at a
            /// closing brace or a line break.
            /// </summary>
            public static Regex regexCompositeFormatting
            {
                get { return compositeFormattingRegex; }
            }

            /// <summary>
            /// Raises a failure whose message is formatted from a name and an IR type. Its generic
            /// return type lets callers use it wherever a value of any type is expected, but it
            /// never returns normally.
            /// </summary>
            internal static T FailWithType<T>(string name, Constructs.IRType type, Unit unit)
            {
                // Builds a curried F# printf function that takes the name and then the type, and
                // passes the finished string to FailWith instead of returning it.
                FSharpFunc<string, FSharpFunc<Constructs.IRType, T>> format =
                    PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, FSharpFunc<Constructs.IRType, T>>>(
                        FSharpFunc<string, T>.FromConverter(new Converter<string, T>(message => Operators.FailWith<T>(message))),
                        new PrintfFormat<FSharpFunc<string, FSharpFunc<Constructs.IRType, T>>, Unit, string, T, Tuple<string, Constructs.IRType>>(EncodedStrings.Get(52742)));
                // InvokeFast applies both curried arguments in one call, and FailWith then throws
                // with the formatted message.
                return FSharpFunc<string, Constructs.IRType>.InvokeFast<T>(format, name, type);
            }
        }
    }
}
