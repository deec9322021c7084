/*
 * Lowers calls on .NET array methods into IR for the module being built. BuildArrayCall first
 * checks that the reflected type is an array. It then picks a case by method name (read from a
 * string pool), the instance's IR type and the argument count. Struct-backed arrays read a lengths
 * field and flatten several indices into one 64-bit offset for an element read or write, using the
 * two static helpers. Arrays with an Array2D type compute the offset from compile-time row and
 * column counts and a storage order, and two single-argument cases read one dimension length.
 * TryBuildCustomCall instead hands the call to an ICustomCallBuilder found in the compile options'
 * extensions, and a null result is an empty F# option.
 */
using System;
using static Alea.LLVMInterop;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

namespace Alea
{
    public static partial class Builders
    {
        #region IRCallBuilder

        public sealed partial class IRCallBuilder : OverloadableBuilder<System.Reflection.MethodInfo, ICustomCallBuilder>
        {
            /// <summary>The length of dimension dim, read from the array's lengths field.</summary>
            internal static Constructs.IRValue LoadDimensionLength(IRModuleBuildingContext ctx, Constructs.IRValue lengths, int dim)
            {
                // Reads slot dim of the lengths value, then passes the loaded length through
                // BuildValueFreeze before it is used in the offset products.
                return IRCommonInstructionBuilder.Instance.BuildValueFreeze(ctx, IRCommonInstructionBuilder.Instance.BuildArrayElementGet(ctx, lengths, dim));
            }

            /// <summary>An index brought to the 64-bit index type of the flattened offset.</summary>
            internal static Constructs.IRValue ConvertIndexToInt64(IRModuleBuildingContext ctx, Constructs.IRType indexType, Constructs.IRValue index)
            {
                // The index is frozen first and then converted to indexType; callers pass the IR
                // type built for long, so indices of any integer width share one type before
                // multiplication.
                return IRCommonInstructionBuilder.Instance.BuildNumericConvert(ctx, IRCommonInstructionBuilder.Instance.BuildValueFreeze(ctx, index), indexType);
            }

            /// <summary>
            /// Returns Some with the built IR when the call matches one of the array cases,
            /// otherwise null, which F# reads as None. Cases are tried in order, and the first
            /// whose name, instance type and argument shape match wins.
            /// </summary>
            internal FSharpOption<Constructs.IRValue> BuildArrayCall(FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr, IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> instance, System.Reflection.MethodInfo method, FSharpList<Constructs.IRValue> args)
            {
                var arrayType = method.ReflectedType;
                // Methods whose reflected type is missing or is not an array are not handled here.
                if (arrayType == null || !arrayType.IsArray)
                    return null;

                var name = method.Name;
                // The rank from reflection sizes the dims array in the struct cases and is checked
                // in the fixed-layout cases.
                var rank = arrayType.GetArrayRank();

                // Multi-dimensional arrays are structs that carry their dimension lengths.
                if (instance != null && name == Licensing.StringPool.ReadString(68157) && instance.Value.Type.TryStruct != null)
                {
                    // Element read on a struct-backed array: the struct's lengths field gives each
                    // dimension's size, and every argument is an index.
                    var array = instance.Value;
                    var lengths = IRCommonInstructionBuilder.Instance.BuildStructFieldGet(ctx, array, Licensing.StringPool.ReadString(58388));
                    var dims = new Constructs.IRValue[rank];
                    for (var dim = 0; dim < rank; dim++)
                        dims[dim] = LoadDimensionLength(ctx, lengths, dim);

                    var indices = ArrayModule.OfList(args);
                    // Every term, and so the final offset, carries this long-based IR type.
                    var indexType = IRTypeBuilder.Instance.Build(ctx, typeof(long));
                    var terms = new Constructs.IRValue[indices.Length];
                    for (var k = 0; k < indices.Length; k++)
                        terms[k] = ConvertIndexToInt64(ctx, indexType, indices[k]);

                    // Row-major flattening: each index is multiplied by the length of every later
                    // dimension. With lengths (4, 5, 6) and indices (1, 2, 3), the terms become
                    // 1*5*6 = 30, 2*6 = 12 and 3; dims[0] never enters a product.
                    for (var k = 0; k < terms.Length; k++)
                    {
                        for (var next = k + 1; next < terms.Length; next++)
                        {
                            // Each BuildMul emits a new instruction, and the product replaces
                            // terms[k] so the next pass multiplies the running product.
                            var product = BuildMul.Value.Invoke(ctx.IRBuilder.LLVM, terms[k].LLVM, dims[next].LLVM, "");
                            terms[k] = new Constructs.IRValue(product, indexType);
                        }
                    }

                    // Reduce folds the terms pairwise through the closure to give the single
                    // offset; with no indices it throws, since F# Array.reduce rejects an empty
                    // array.
                    var offset = ArrayModule.Reduce<Constructs.IRValue>(new IndexValueClosure(ctx, indexType), terms);
                    return FSharpOption<Constructs.IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildArrayElementGet(ctx, array, offset));
                }

                if (instance != null && name == Licensing.StringPool.ReadString(68179) && instance.Value.Type.TryStruct != null)
                {
                    // Element write: the last argument is the value to store, and all arguments
                    // before it are indices, flattened as in the read case.
                    var array = instance.Value;
                    var lengths = IRCommonInstructionBuilder.Instance.BuildStructFieldGet(ctx, array, Licensing.StringPool.ReadString(58388));
                    var dims = new Constructs.IRValue[rank];
                    for (var dim = 0; dim < rank; dim++)
                        dims[dim] = LoadDimensionLength(ctx, lengths, dim);

                    var values = ArrayModule.OfList(args);
                    var value = values[values.Length - 1];
                    // GetSubArray takes values.Length - 1 items from position 0, which drops the
                    // trailing value.
                    var indices = ArrayModule.GetSubArray(values, 0, values.Length - 1);
                    var indexType = IRTypeBuilder.Instance.Build(ctx, typeof(long));
                    var terms = new Constructs.IRValue[indices.Length];
                    for (var k = 0; k < indices.Length; k++)
                        terms[k] = ConvertIndexToInt64(ctx, indexType, indices[k]);

                    for (var k = 0; k < terms.Length; k++)
                    {
                        for (var next = k + 1; next < terms.Length; next++)
                        {
                            var product = BuildMul.Value.Invoke(ctx.IRBuilder.LLVM, terms[k].LLVM, dims[next].LLVM, "");
                            terms[k] = new Constructs.IRValue(product, indexType);
                        }
                    }

                    // Same fold as the read case but through IndexValueAltClosure; the result of
                    // BuildArrayElementSet is returned as the call's value.
                    var offset = ArrayModule.Reduce<Constructs.IRValue>(new IndexValueAltClosure(ctx, indexType), terms);
                    return FSharpOption<Constructs.IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildArrayElementSet(ctx, array, offset, value));
                }

                // Two-dimensional arrays with a fixed layout.
                if (instance != null && name == Licensing.StringPool.ReadString(68157) && rank == Licensing.EmbeddedData.ReadInt32(116491)
                    && args.Length == 2 && instance.Value.Type.TryArray2D != null)
                {
                    // Fixed-layout read, taken only when the rank equals an embedded constant,
                    // there are exactly two arguments and the instance has an Array2D type. The
                    // first argument is the row index and the second the column index.
                    var row = args.Head;
                    var col = args.Tail.Head;
                    var array = instance.Value;
                    var layout = array.Type.Array2D;
                    // Rows and Cols come from the type's layout and are emitted as constants
                    // rather than read from the array value.
                    var rows = IRCommonInstructionBuilder.Instance.BuildConstant(ctx, layout.Rows);
                    var cols = IRCommonInstructionBuilder.Instance.BuildConstant(ctx, layout.Cols);
                    IntPtr scaled;
                    IntPtr offset;
                    // The storage-order tag picks the formula: on a match the offset is col * rows
                    // + row, otherwise row * cols + col. With 3 rows, 4 columns, row 1 and column
                    // 2, the first gives 2*3+1 = 7 and the second 1*4+2 = 6.
                    if (layout.StorageOrder.Tag == Licensing.EmbeddedData.ReadInt32(116519))
                    {
                        scaled = BuildMul.Value.Invoke(ctx.IRBuilder.LLVM, col.LLVM, rows.LLVM, "");
                        // Each emitted multiply and add is tagged with the current debug location,
                        // passing an embedded number as the extra option.
                        IRCommonInstructionBuilder.Instance.TryTagCurrentDebugLocationByEnd(ctx, scaled, FSharpOption<int>.Some(Licensing.EmbeddedData.ReadInt32(116523)));
                        offset = BuildAdd.Value.Invoke(ctx.IRBuilder.LLVM, scaled, row.LLVM, "");
                        IRCommonInstructionBuilder.Instance.TryTagCurrentDebugLocationByEnd(ctx, offset, FSharpOption<int>.Some(Licensing.EmbeddedData.ReadInt32(116527)));
                    }
                    else
                    {
                        scaled = BuildMul.Value.Invoke(ctx.IRBuilder.LLVM, row.LLVM, cols.LLVM, "");
                        IRCommonInstructionBuilder.Instance.TryTagCurrentDebugLocationByEnd(ctx, scaled, FSharpOption<int>.Some(Licensing.EmbeddedData.ReadInt32(116531)));
                        offset = BuildAdd.Value.Invoke(ctx.IRBuilder.LLVM, scaled, col.LLVM, "");
                        IRCommonInstructionBuilder.Instance.TryTagCurrentDebugLocationByEnd(ctx, offset, FSharpOption<int>.Some(Licensing.EmbeddedData.ReadInt32(116535)));
                    }

                    // The offset takes the IR type of the rows constant, not the long-based type
                    // that the struct cases use.
                    var index = new Constructs.IRValue(offset, rows.Type);
                    return FSharpOption<Constructs.IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildArrayElementGet(ctx, array, index));
                }

                if (instance != null && name == Licensing.StringPool.ReadString(68179) && rank == Licensing.EmbeddedData.ReadInt32(116495)
                    && args.Length == 3 && instance.Value.Type.TryArray2D != null)
                {
                    // Fixed-layout write with exactly three arguments: row, column, then the value
                    // to store; the offset is computed as in the read case.
                    var row = args.Head;
                    var col = args.Tail.Head;
                    var value = args.Tail.Tail.Head;
                    var array = instance.Value;
                    var layout = array.Type.Array2D;
                    var rows = IRCommonInstructionBuilder.Instance.BuildConstant(ctx, layout.Rows);
                    var cols = IRCommonInstructionBuilder.Instance.BuildConstant(ctx, layout.Cols);
                    IntPtr scaled;
                    IntPtr offset;
                    if (layout.StorageOrder.Tag == Licensing.EmbeddedData.ReadInt32(116499))
                    {
                        scaled = BuildMul.Value.Invoke(ctx.IRBuilder.LLVM, col.LLVM, rows.LLVM, "");
                        IRCommonInstructionBuilder.Instance.TryTagCurrentDebugLocationByEnd(ctx, scaled, FSharpOption<int>.Some(Licensing.EmbeddedData.ReadInt32(116503)));
                        offset = BuildAdd.Value.Invoke(ctx.IRBuilder.LLVM, scaled, row.LLVM, "");
                        IRCommonInstructionBuilder.Instance.TryTagCurrentDebugLocationByEnd(ctx, offset, FSharpOption<int>.Some(Licensing.EmbeddedData.ReadInt32(116507)));
                    }
                    else
                    {
                        scaled = BuildMul.Value.Invoke(ctx.IRBuilder.LLVM, row.LLVM, cols.LLVM, "");
                        IRCommonInstructionBuilder.Instance.TryTagCurrentDebugLocationByEnd(ctx, scaled, FSharpOption<int>.Some(Licensing.EmbeddedData.ReadInt32(116511)));
                        offset = BuildAdd.Value.Invoke(ctx.IRBuilder.LLVM, scaled, col.LLVM, "");
                        IRCommonInstructionBuilder.Instance.TryTagCurrentDebugLocationByEnd(ctx, offset, FSharpOption<int>.Some(Licensing.EmbeddedData.ReadInt32(116515)));
                    }

                    var index = new Constructs.IRValue(offset, rows.Type);
                    return FSharpOption<Constructs.IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildArrayElementSet(ctx, array, index, value));
                }

                // The remaining cases need an instance and exactly one argument, the dimension
                // number.
                if (instance == null || args.Length != 1)
                    return null;

                // Dimension length queries on multi-dimensional arrays.
                var dimension = args.Head;
                var target = instance.Value;
                // Length of one dimension from the lengths field, narrowed to int with an integer
                // cast; instances whose IR type is not a struct are not handled.
                if (name == Licensing.StringPool.ReadString(61451))
                {
                    if (target.Type.TryStruct == null)
                        return null;
                    var lengths = IRCommonInstructionBuilder.Instance.BuildStructFieldGet(ctx, target, Licensing.StringPool.ReadString(58388));
                    var length = IRCommonInstructionBuilder.Instance.BuildArrayElementGet(ctx, lengths, dimension);
                    var intType = IRTypeBuilder.Instance.Build(ctx, typeof(int));
                    var converted = LLVMInterop.BuildIntCast.Value.Invoke(ctx.IRBuilder.LLVM, length.LLVM, intType.LLVM, "");
                    return FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(converted, intType));
                }

                // Same lookup as above, but the element is returned in its stored type with no
                // cast.
                if (name == Licensing.StringPool.ReadString(61340))
                {
                    if (target.Type.TryStruct == null)
                        return null;
                    var lengths = IRCommonInstructionBuilder.Instance.BuildStructFieldGet(ctx, target, Licensing.StringPool.ReadString(58388));
                    return FSharpOption<Constructs.IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildArrayElementGet(ctx, lengths, dimension));
                }

                // Any other method name on an array is left unhandled.
                return null;
            }

            internal FSharpOption<Constructs.IRValue> TryBuildCustomCall(FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr, IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> instance, System.Reflection.MethodInfo method, FSharpList<Constructs.IRValue> args)
            {
                // Delegates to a custom builder stored in the compile options' extensions under a
                // pooled key; without that key nothing is built.
                if (!ctx.CompileOptions.Extensions.ContainsKey(Licensing.StringPool.ReadString(3255)))
                    return null;

                // The as-cast yields null when the stored extension is not an ICustomCallBuilder,
                // so a wrongly typed entry also leaves the call unhandled.
                var builder = ctx.CompileOptions.Extensions[Licensing.StringPool.ReadString(3255)] as ICustomCallBuilder;
                if (builder == null)
                    return null;

                // The custom builder's option is returned unchanged, so its own null also means no
                // IR was built.
                return builder.Build(ctx, instance, method, args);
            }
        }

        #endregion
    }
}
