/*
 * Lowers a set of F# calls into IR values: integer power through libdevice quotations, the forward
 * and backward pipe operators, reference cells, and 2D array get and set. Each public property
 * hands out a MethodInfo paired with its ICustomCallBuilder, read from BuilderRegistry2. The
 * nested builder classes implement ICustomCallBuilder.Build and return null, which is F#'s None,
 * when the call is an instance call or has the wrong argument count. Power calls pass through
 * BuildLibDeviceIntrinsic, which picks a serialized quotation by the exponent's type, splices in
 * the argument expressions and compiles the result with IRInstructionBuilder. The 2D array methods
 * compute a row-major flat index with LLVM integer instructions and then use the common element
 * accessors. All pipe builders share BuildPipeApplication and differ only in arity and in where
 * the function sits among the arguments.
 */
using System;
using Licensing;

namespace Alea
{
    public static partial class Overrides
    {
        public static partial class CustomCallBuilders
        {
            /// <summary>
            /// Takes the base and the exponent as IR values and returns Some of the compiled
            /// result, or null (None) when no case matches the exponent's type. Every branch
            /// follows the same steps: it fills a Type table and a splice array and copies a byte
            /// block out of EmbeddedData. FSharpExpr.Deserialize40 then rebuilds a quotation with
            /// BuilderRegistry2 as its owning type, and IRInstructionBuilder.BuildExpr lowers it
            /// under ctx. Between branches, only the numeric type named in the table and the data
            /// offsets change.
            /// </summary>
            internal static Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> BuildLibDeviceIntrinsic(IRModuleBuildingContext ctx, Constructs.IRValue value, Constructs.IRValue exponent, Microsoft.FSharp.Core.Unit unit)
            {
                // Only the exponent's type selects the branch; the base's type is not inspected
                // here.
                Constructs.IRType exponentType = exponent.Type;
                Builders.IRInstructionBuilder instructions;
                Microsoft.FSharp.Quotations.FSharpExpr quotation;

                // Integer exponents are handled for exactly two widths, each read from
                // EmbeddedData, and each width has a signed and an unsigned variant.
                if (exponentType.TryInteger != null)
                {
                    int bits = exponentType.Integer.Bits;
                    bool signed = exponentType.Integer.Signed;

                    // First stored width: the signed case builds a quotation whose type table
                    // names int, and the unsigned case builds one naming uint.
                    if (bits == EmbeddedData.ReadInt32(72793))
                    {
                        if (signed)
                        {
                            instructions = Builders.IRInstructionBuilder.Instance;
                            // The array length and each slot position are read from EmbeddedData
                            // rather than written as literals. So the order of entries in the
                            // table is set by that data, not by the order of these lines.
                            Type[] intTypes = new Type[EmbeddedData.ReadInt32(74150)];
                            intTypes[EmbeddedData.ReadInt32(74154)] = typeof(LibDevice);
                            intTypes[EmbeddedData.ReadInt32(74158)] = typeof(int);
                            intTypes[EmbeddedData.ReadInt32(74162)] = typeof(Tuple<,>);
                            intTypes[EmbeddedData.ReadInt32(74166)] = typeof(string);
                            intTypes[EmbeddedData.ReadInt32(74170)] = typeof(Tuple<,,,,>);
                            Type[] intSpliceTypes = new Type[EmbeddedData.ReadInt32(74174)];
                            Microsoft.FSharp.Quotations.FSharpExpr[] intSplices = new Microsoft.FSharp.Quotations.FSharpExpr[EmbeddedData.ReadInt32(74178)];
                            // The exponent's and the base's own quotation expressions fill the
                            // splice slots, so the deserialized quotation is built around the real
                            // call arguments rather than placeholders.
                            intSplices[EmbeddedData.ReadInt32(74182)] = exponent.Properties3.Expr;
                            intSplices[EmbeddedData.ReadInt32(74186)] = value.Properties3.Expr;
                            // The buffer is sized from EmbeddedData and then filled from the
                            // packed block at the paired offset. Deserialize40 reads this buffer
                            // as the serialized quotation, so size and offset belong together.
                            byte[] intData = new byte[EmbeddedData.ReadInt32(74190)];
                            EmbeddedData.CopyPackedBlock(intData, 74194);
                            quotation = Microsoft.FSharp.Quotations.FSharpExpr.Deserialize40(typeof(BuilderRegistry2), intTypes, intSpliceTypes, intSplices, intData);
                            // Some marks the call as handled and carries the IR value that
                            // BuildExpr produced.
                            return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(instructions.BuildExpr(ctx, quotation));
                        }

                        // Unsigned case of the first width: the same steps with uint in place of
                        // int, a sixth table slot holding int, and a separate data block.
                        instructions = Builders.IRInstructionBuilder.Instance;
                        Type[] uintTypes = new Type[EmbeddedData.ReadInt32(74815)];
                        uintTypes[EmbeddedData.ReadInt32(74819)] = typeof(LibDevice);
                        uintTypes[EmbeddedData.ReadInt32(74823)] = typeof(uint);
                        uintTypes[EmbeddedData.ReadInt32(74827)] = typeof(Tuple<,>);
                        uintTypes[EmbeddedData.ReadInt32(74831)] = typeof(string);
                        uintTypes[EmbeddedData.ReadInt32(74835)] = typeof(Tuple<,,,,>);
                        uintTypes[EmbeddedData.ReadInt32(74839)] = typeof(int);
                        Type[] uintSpliceTypes = new Type[EmbeddedData.ReadInt32(74843)];
                        Microsoft.FSharp.Quotations.FSharpExpr[] uintSplices = new Microsoft.FSharp.Quotations.FSharpExpr[EmbeddedData.ReadInt32(74847)];
                        uintSplices[EmbeddedData.ReadInt32(74851)] = exponent.Properties3.Expr;
                        uintSplices[EmbeddedData.ReadInt32(74855)] = value.Properties3.Expr;
                        byte[] uintData = new byte[EmbeddedData.ReadInt32(74859)];
                        EmbeddedData.CopyPackedBlock(uintData, 74863);
                        quotation = Microsoft.FSharp.Quotations.FSharpExpr.Deserialize40(typeof(BuilderRegistry2), uintTypes, uintSpliceTypes, uintSplices, uintData);
                        return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(instructions.BuildExpr(ctx, quotation));
                    }

                    // Second stored width: the table names long in the signed case and ulong in
                    // the unsigned case, again with its own offsets and byte blocks.
                    if (bits == EmbeddedData.ReadInt32(72797))
                    {
                        if (signed)
                        {
                            instructions = Builders.IRInstructionBuilder.Instance;
                            Type[] longTypes = new Type[EmbeddedData.ReadInt32(72801)];
                            longTypes[EmbeddedData.ReadInt32(72805)] = typeof(LibDevice);
                            longTypes[EmbeddedData.ReadInt32(72809)] = typeof(long);
                            longTypes[EmbeddedData.ReadInt32(72813)] = typeof(Tuple<,>);
                            longTypes[EmbeddedData.ReadInt32(72817)] = typeof(string);
                            longTypes[EmbeddedData.ReadInt32(72821)] = typeof(Tuple<,,,,>);
                            longTypes[EmbeddedData.ReadInt32(72825)] = typeof(int);
                            Type[] longSpliceTypes = new Type[EmbeddedData.ReadInt32(72829)];
                            Microsoft.FSharp.Quotations.FSharpExpr[] longSplices = new Microsoft.FSharp.Quotations.FSharpExpr[EmbeddedData.ReadInt32(72833)];
                            longSplices[EmbeddedData.ReadInt32(72837)] = exponent.Properties3.Expr;
                            longSplices[EmbeddedData.ReadInt32(72841)] = value.Properties3.Expr;
                            byte[] longData = new byte[EmbeddedData.ReadInt32(72845)];
                            EmbeddedData.CopyPackedBlock(longData, 72849);
                            quotation = Microsoft.FSharp.Quotations.FSharpExpr.Deserialize40(typeof(BuilderRegistry2), longTypes, longSpliceTypes, longSplices, longData);
                            return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(instructions.BuildExpr(ctx, quotation));
                        }

                        instructions = Builders.IRInstructionBuilder.Instance;
                        Type[] ulongTypes = new Type[EmbeddedData.ReadInt32(73475)];
                        ulongTypes[EmbeddedData.ReadInt32(73479)] = typeof(LibDevice);
                        ulongTypes[EmbeddedData.ReadInt32(73483)] = typeof(ulong);
                        ulongTypes[EmbeddedData.ReadInt32(73487)] = typeof(Tuple<,>);
                        ulongTypes[EmbeddedData.ReadInt32(73491)] = typeof(string);
                        ulongTypes[EmbeddedData.ReadInt32(73495)] = typeof(Tuple<,,,,>);
                        ulongTypes[EmbeddedData.ReadInt32(73499)] = typeof(int);
                        Type[] ulongSpliceTypes = new Type[EmbeddedData.ReadInt32(73503)];
                        Microsoft.FSharp.Quotations.FSharpExpr[] ulongSplices = new Microsoft.FSharp.Quotations.FSharpExpr[EmbeddedData.ReadInt32(73507)];
                        ulongSplices[EmbeddedData.ReadInt32(73511)] = exponent.Properties3.Expr;
                        ulongSplices[EmbeddedData.ReadInt32(73515)] = value.Properties3.Expr;
                        byte[] ulongData = new byte[EmbeddedData.ReadInt32(73519)];
                        EmbeddedData.CopyPackedBlock(ulongData, 73523);
                        quotation = Microsoft.FSharp.Quotations.FSharpExpr.Deserialize40(typeof(BuilderRegistry2), ulongTypes, ulongSpliceTypes, ulongSplices, ulongData);
                        return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(instructions.BuildExpr(ctx, quotation));
                    }

                    // An integer exponent of any other width yields None, and no power IR is
                    // produced for it.
                    return null;
                }

                // Floating-point exponents: one kind is matched by its tag, and every other kind
                // falls through to a single fallback.
                if (exponentType.TryFloatingPoint != null)
                {
                    // If Kind.Tag equals the stored tag, the quotation's table names float. A kind
                    // with any other tag takes the double branch below.
                    if (exponentType.FloatingPoint.Kind.Tag == EmbeddedData.ReadInt32(75488))
                    {
                        instructions = Builders.IRInstructionBuilder.Instance;
                        Type[] singleTypes = new Type[EmbeddedData.ReadInt32(75492)];
                        singleTypes[EmbeddedData.ReadInt32(75496)] = typeof(LibDevice);
                        singleTypes[EmbeddedData.ReadInt32(75500)] = typeof(float);
                        singleTypes[EmbeddedData.ReadInt32(75504)] = typeof(Tuple<,>);
                        singleTypes[EmbeddedData.ReadInt32(75508)] = typeof(string);
                        singleTypes[EmbeddedData.ReadInt32(75512)] = typeof(Tuple<,,,,>);
                        singleTypes[EmbeddedData.ReadInt32(75516)] = typeof(int);
                        Type[] singleSpliceTypes = new Type[EmbeddedData.ReadInt32(75520)];
                        Microsoft.FSharp.Quotations.FSharpExpr[] singleSplices = new Microsoft.FSharp.Quotations.FSharpExpr[EmbeddedData.ReadInt32(75524)];
                        singleSplices[EmbeddedData.ReadInt32(75528)] = exponent.Properties3.Expr;
                        singleSplices[EmbeddedData.ReadInt32(75532)] = value.Properties3.Expr;
                        byte[] singleData = new byte[EmbeddedData.ReadInt32(75536)];
                        EmbeddedData.CopyPackedBlock(singleData, 75540);
                        quotation = Microsoft.FSharp.Quotations.FSharpExpr.Deserialize40(typeof(BuilderRegistry2), singleTypes, singleSpliceTypes, singleSplices, singleData);
                        return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(instructions.BuildExpr(ctx, quotation));
                    }

                    // Fallback for every floating-point kind not matched above, built with double
                    // in the type table.
                    instructions = Builders.IRInstructionBuilder.Instance;
                    Type[] doubleTypes = new Type[EmbeddedData.ReadInt32(76168)];
                    doubleTypes[EmbeddedData.ReadInt32(76172)] = typeof(LibDevice);
                    doubleTypes[EmbeddedData.ReadInt32(76176)] = typeof(double);
                    doubleTypes[EmbeddedData.ReadInt32(76180)] = typeof(Tuple<,>);
                    doubleTypes[EmbeddedData.ReadInt32(76184)] = typeof(string);
                    doubleTypes[EmbeddedData.ReadInt32(76188)] = typeof(Tuple<,,,,>);
                    doubleTypes[EmbeddedData.ReadInt32(76192)] = typeof(int);
                    Type[] doubleSpliceTypes = new Type[EmbeddedData.ReadInt32(76196)];
                    Microsoft.FSharp.Quotations.FSharpExpr[] doubleSplices = new Microsoft.FSharp.Quotations.FSharpExpr[EmbeddedData.ReadInt32(76200)];
                    doubleSplices[EmbeddedData.ReadInt32(76204)] = exponent.Properties3.Expr;
                    doubleSplices[EmbeddedData.ReadInt32(76208)] = value.Properties3.Expr;
                    byte[] doubleData = new byte[EmbeddedData.ReadInt32(76212)];
                    EmbeddedData.CopyPackedBlock(doubleData, 76216);
                    quotation = Microsoft.FSharp.Quotations.FSharpExpr.Deserialize40(typeof(BuilderRegistry2), doubleTypes, doubleSpliceTypes, doubleSplices, doubleData);
                    return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(instructions.BuildExpr(ctx, quotation));
                }

                // Exponents that are neither integer nor floating point give None.
                return null;
            }

            /// <summary>
            /// Each property below exposes a MethodInfo paired with the ICustomCallBuilder that
            /// lowers it, read from a BuilderRegistry2 field. The CompilationMapping Value
            /// attribute marks each one as an F# module value rather than a method.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static System.Tuple<System.Reflection.MethodInfo, Builders.ICustomCallBuilder> OperatorPowInteger
            {
                get { return BuilderRegistry2.CallBuilderPair59; }
            }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static System.Tuple<System.Reflection.MethodInfo, Builders.ICustomCallBuilder> OperatorPipeRight
            {
                get { return BuilderRegistry2.CallBuilderPair60; }
            }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static System.Tuple<System.Reflection.MethodInfo, Builders.ICustomCallBuilder> OperatorPipeRight2
            {
                get { return BuilderRegistry2.CallBuilderPair61; }
            }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static System.Tuple<System.Reflection.MethodInfo, Builders.ICustomCallBuilder> OperatorPipeRight3
            {
                get { return BuilderRegistry2.CallBuilderPair62; }
            }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static System.Tuple<System.Reflection.MethodInfo, Builders.ICustomCallBuilder> OperatorPipeLeft
            {
                get { return BuilderRegistry2.CallBuilderPair63; }
            }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static System.Tuple<System.Reflection.MethodInfo, Builders.ICustomCallBuilder> OperatorPipeLeft2
            {
                get { return BuilderRegistry2.CallBuilderPair64; }
            }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static System.Tuple<System.Reflection.MethodInfo, Builders.ICustomCallBuilder> OperatorPipeLeft3
            {
                get { return BuilderRegistry2.CallBuilderPair65; }
            }

            /// <summary>
            /// OperatorRef, OperatorDereference and OperatorColonEquals cover reference-cell
            /// creation, reading and assignment. Which builder each pair holds is decided inside
            /// BuilderRegistry2.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static System.Tuple<System.Reflection.MethodInfo, Builders.ICustomCallBuilder> OperatorRef
            {
                get { return BuilderRegistry2.CallBuilderPair66; }
            }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static System.Tuple<System.Reflection.MethodInfo, Builders.ICustomCallBuilder> OperatorDereference
            {
                get { return BuilderRegistry2.CallBuilderPair67; }
            }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static System.Tuple<System.Reflection.MethodInfo, Builders.ICustomCallBuilder> OperatorColonEquals
            {
                get { return BuilderRegistry2.CallBuilderPair68; }
            }

            /// <summary>
            /// Array intrinsic pairs; the 2D get and set pairs sit next to the lowering methods
            /// below.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static System.Tuple<System.Reflection.MethodInfo, Builders.ICustomCallBuilder> IntrinsicGetArray
            {
                get { return BuilderRegistry2.CallBuilderPair69; }
            }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static System.Tuple<System.Reflection.MethodInfo, Builders.ICustomCallBuilder> IntrinsicSetArray
            {
                get { return BuilderRegistry2.CallBuilderPair70; }
            }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static System.Tuple<System.Reflection.MethodInfo, Builders.ICustomCallBuilder> IntrinsicGetArray2D
            {
                get { return BuilderRegistry2.CallBuilderPair71; }
            }

            /// <summary>
            /// Lowers array.[row, column] on an array addressed as one flat buffer, using the flat
            /// index row * rowLength + column, where rowLength comes from the array's lengths
            /// field. For example, row 2 and column 3 with a stored row length of 5 give 2*5+3 =
            /// 13, the element at flat position 13.
            /// </summary>
            internal static Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> BuildArray2DGet(IRModuleBuildingContext ctx, Constructs.IRValue row, Constructs.IRValue column, Constructs.IRValue array, Microsoft.FSharp.Core.Unit unit)
            {
                Builders.IRCommonInstructionBuilder common = Builders.IRCommonInstructionBuilder.Instance;
                // The struct field named by the pooled string holds the per-dimension lengths. The
                // element at the stored dimension index is the one used as the row stride.
                Constructs.IRValue lengths = common.BuildStructFieldGet(ctx, array, StringPool.ReadString(58388));
                Constructs.IRValue dimension = common.BuildConstant(ctx, EmbeddedData.ReadInt32(76843));
                Constructs.IRValue rowLength = common.BuildArrayElementGet(ctx, lengths, dimension);
                // The index type is built from long, and both coordinates are cast to it, so the
                // multiply and add run at one width whatever width the caller's indices had.
                Constructs.IRType indexType = Builders.IRTypeBuilder.Instance.Build(ctx, typeof(long));

                IntPtr rowIndex = LLVMInterop.BuildIntCast.Value.Invoke(ctx.IRBuilder.LLVM, row.LLVM, indexType.LLVM, "");
                IntPtr columnIndex = LLVMInterop.BuildIntCast.Value.Invoke(ctx.IRBuilder.LLVM, column.LLVM, indexType.LLVM, "");
                // The multiply comes before the add: rowOffset skips whole rows, and the column
                // then moves within that row.
                IntPtr rowOffset = LLVMInterop.BuildMul.Value.Invoke(ctx.IRBuilder.LLVM, rowIndex, rowLength.LLVM, "");
                IntPtr flatIndex = LLVMInterop.BuildAdd.Value.Invoke(ctx.IRBuilder.LLVM, rowOffset, columnIndex, "");
                // The raw LLVM value is wrapped again as an IRValue carrying rowLength's type, not
                // indexType, before it goes to the element accessor.
                Constructs.IRValue index = new Constructs.IRValue(flatIndex, rowLength.Type);

                // This method always wraps its result in Some; it has no path that returns None.
                return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(common.BuildArrayElementGet(ctx, array, index));
            }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static System.Tuple<System.Reflection.MethodInfo, Builders.ICustomCallBuilder> IntrinsicSetArray2D
            {
                get { return BuilderRegistry2.CallBuilderPair72; }
            }

            /// <summary>
            /// Does the same flat-index computation as BuildArray2DGet, with the value to store as
            /// an extra first parameter. Any change to the indexing must be made in both methods so
            /// that reads and writes land on the same element.
            /// </summary>
            internal static Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> BuildArray2DSet(IRModuleBuildingContext ctx, Constructs.IRValue value, Constructs.IRValue row, Constructs.IRValue column, Constructs.IRValue array, Microsoft.FSharp.Core.Unit unit)
            {
                Builders.IRCommonInstructionBuilder common = Builders.IRCommonInstructionBuilder.Instance;
                Constructs.IRValue lengths = common.BuildStructFieldGet(ctx, array, StringPool.ReadString(58388));
                // The dimension index comes from a different EmbeddedData offset than the
                // getter's. Both must select the same length, or a get and a set with the same
                // coordinates would address different elements.
                Constructs.IRValue dimension = common.BuildConstant(ctx, EmbeddedData.ReadInt32(76847));
                Constructs.IRValue rowLength = common.BuildArrayElementGet(ctx, lengths, dimension);
                Constructs.IRType indexType = Builders.IRTypeBuilder.Instance.Build(ctx, typeof(long));

                IntPtr rowIndex = LLVMInterop.BuildIntCast.Value.Invoke(ctx.IRBuilder.LLVM, row.LLVM, indexType.LLVM, "");
                IntPtr columnIndex = LLVMInterop.BuildIntCast.Value.Invoke(ctx.IRBuilder.LLVM, column.LLVM, indexType.LLVM, "");
                IntPtr rowOffset = LLVMInterop.BuildMul.Value.Invoke(ctx.IRBuilder.LLVM, rowIndex, rowLength.LLVM, "");
                IntPtr flatIndex = LLVMInterop.BuildAdd.Value.Invoke(ctx.IRBuilder.LLVM, rowOffset, columnIndex, "");
                Constructs.IRValue index = new Constructs.IRValue(flatIndex, rowLength.Type);

                // Returns Some wrapping whatever BuildArrayElementSet produces.
                return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(common.BuildArrayElementSet(ctx, array, index, value));
            }
    
            /// <summary>Builds pown x n through the libdevice power routine of the exponent's type.</summary>
            [System.Serializable]
            internal sealed class LibDeviceMathCallBuilder : Builders.ICustomCallBuilder
            {
                /// <summary>
                /// Accepts only static calls with two arguments: args[0] goes in as the base and
                /// args[1] as the exponent. For pown x n the list is [x; n], so n's type picks the
                /// branch in BuildLibDeviceIntrinsic.
                /// </summary>
                Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                {
                    if (instance == null && args.Length == 2)
                        return BuildLibDeviceIntrinsic(ctx, args[0], args[1], null);
                    // Instance calls and any other argument count give None; an unsupported
                    // exponent type also yields None, from inside BuildLibDeviceIntrinsic.
                    return null;
                }
            }

            /// <summary>
            /// Applies the lambda found at position funcIndex of the arguments to the other
            /// arguments, one curried group each, in their order.
            /// </summary>
            internal static Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> BuildPipeApplication(IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args, int count, int funcIndex)
            {
                // Rejects instance calls and wrong arities with None, so funcIndex is never
                // applied to an argument list of the wrong length.
                if (instance != null || args.Length != count)
                    return null;
                // Groups are built by prepending with Cons, so the loop runs from the last index
                // down, which keeps the remaining arguments in call order.
                var groups = Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>>.Empty;
                // For example, with count 3, funcIndex 2 and args [a; b; f], i=2 is skipped, i=1
                // gives [[b]], and i=0 gives [[a]; [b]]. With funcIndex 0 and args [f; a; b] the
                // groups come out the same.
                for (int i = count - 1; i >= 0; i--)
                    if (i != funcIndex)
                        groups = Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>>.Cons(Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>.Cons(args[i], Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>.Empty), groups);
                // Each argument is its own single-element group, so BuildApplication applies the
                // function one curried argument at a time.
                return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildApplication(ctx, args[funcIndex], groups));
            }

            /// <summary>x |> f</summary>
            [System.Serializable]
            internal sealed class SwappedApplicationCallBuilder : Builders.ICustomCallBuilder
            {
                Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                {
                    // Arguments arrive as [x; f]: count 2, with the function at index 1.
                    return BuildPipeApplication(ctx, instance, args, 2, 1);
                }
            }

            /// <summary>(a, b) ||> f</summary>
            [System.Serializable]
            internal sealed class CurriedApplicationCallBuilder : Builders.ICustomCallBuilder
            {
                Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                {
                    // Arguments arrive as [a; b; f]: count 3, with the function last at index 2.
                    return BuildPipeApplication(ctx, instance, args, 3, 2);
                }
            }

            /// <summary>(a, b, c) |||> f</summary>
            [System.Serializable]
            internal sealed class CurriedQuaternaryApplicationCallBuilder : Builders.ICustomCallBuilder
            {
                Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                {
                    // Arguments arrive as [a; b; c; f]: three values plus the function at index 3.
                    return BuildPipeApplication(ctx, instance, args, 4, 3);
                }
            }

            /// <summary>f &lt;| x</summary>
            [System.Serializable]
            internal sealed class DirectApplicationCallBuilder : Builders.ICustomCallBuilder
            {
                Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                {
                    // Arguments arrive as [f; x]: count 2, with the function first.
                    return BuildPipeApplication(ctx, instance, args, 2, 0);
                }
            }

            /// <summary>f &lt;|| (a, b)</summary>
            [System.Serializable]
            internal sealed class CurriedBinaryApplicationCallBuilder : Builders.ICustomCallBuilder
            {
                Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                {
                    // Arguments arrive as [f; a; b]: count 3, with the function at index 0.
                    return BuildPipeApplication(ctx, instance, args, 3, 0);
                }
            }

            /// <summary>f &lt;||| (a, b, c)</summary>
            [System.Serializable]
            internal sealed class ReversedQuaternaryApplicationCallBuilder : Builders.ICustomCallBuilder
            {
                Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                {
                    // Arguments arrive as [f; a; b; c]: count 4, with the function at index 0 and
                    // three values after it.
                    return BuildPipeApplication(ctx, instance, args, 4, 0);
                }
            }

            /// <summary>ref x: a reference cell is a pointer to a stack slot holding x.</summary>
            [System.Serializable]
            internal sealed class AllocaStoreCallBuilder : Builders.ICustomCallBuilder
            {
                Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                {
                    // Only a static call with a single argument, the initial contents, is handled.
                    if (instance != null || args.Length != 1)
                        return null;
                    var builder = Builders.IRCommonInstructionBuilder.Instance;
                    // The argument is frozen first, and the slot is sized from the frozen value's
                    // type, so the slot's type matches what is stored in it.
                    var value = builder.BuildValueFreeze(ctx, args[0]);
                    var slot = builder.BuildAlloca(ctx, value.Type, null, null);
                    // The store passes Some(true) as its option, while StoreCallBuilder passes
                    // None for the same parameter.
                    builder.BuildStore(ctx, slot, value, Microsoft.FSharp.Core.FSharpOption<bool>.Some(true));
                    // The result is the slot pointer, not the stored value; the dereference and
                    // assignment builders below treat their args[0] as such a pointer.
                    return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(slot);
                }
            }

            /// <summary>!r: loads the value the reference cell points to.</summary>
            [System.Serializable]
            internal sealed class ReferenceCallBuilder : Builders.ICustomCallBuilder
            {
                Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                {
                    // Only a static call with a single argument, the cell, is handled.
                    if (instance != null || args.Length != 1)
                        return null;
                    var builder = Builders.IRCommonInstructionBuilder.Instance;
                    // Freezes the cell argument, then loads through it; the loaded value is the
                    // result.
                    return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(builder.BuildLoad(ctx, builder.BuildValueFreeze(ctx, args[0])));
                }
            }

            /// <summary>r := v: stores v where the reference cell points.</summary>
            [System.Serializable]
            internal sealed class StoreCallBuilder : Builders.ICustomCallBuilder
            {
                Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                {
                    // Needs exactly two arguments: the cell and the new value.
                    if (instance != null || args.Length != 2)
                        return null;
                    var builder = Builders.IRCommonInstructionBuilder.Instance;
                    // args[0] is the cell pointer and args[1] the value, and each is frozen before
                    // the store. The store's option is None, and the result is whatever BuildStore
                    // returns.
                    return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(builder.BuildStore(ctx, builder.BuildValueFreeze(ctx, args[0]), builder.BuildValueFreeze(ctx, args[1]), null));
                }
            }
        }
    }
}
