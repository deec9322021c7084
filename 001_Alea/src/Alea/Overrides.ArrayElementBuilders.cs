/*
 * Custom call builders turn calls on arrays and struct-backed arrays into IR values. Each Build
 * looks at the optional receiver and the F# list of already-built argument values. It returns Some
 * with the emitted value when the shape matches, and null (F# None) when it does not. Element
 * access goes through IRCommonInstructionBuilder. Two-index access on Array2D values is flattened
 * into one linear index by emitting LLVM multiply and add instructions. Length and rank queries on
 * a receiver are rewritten into static calls through IRCallBuilder.TryBuild, using small
 * FSharpFunc closures that capture the building context.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
namespace Alea
{
    public static partial class Overrides
    {
        public static partial class CustomCallBuilders
        {
            /// <summary>
            /// Matches a static call with exactly three arguments, read in order as array, index
            /// and value, and emits an element store through IRCommonInstructionBuilder.
            /// </summary>
            [Serializable]
            internal sealed class ArrayElementSetCallBuilder : Builders.ICustomCallBuilder
            {
                Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                {
                    // instance == null means the call has no receiver (None), and a non-null
                    // TailOrNull means the list holds at least one element.
                    if ((instance == null) && (args.TailOrNull != null))
                    {
                        var firstCell = args;
                        // Each TailOrNull.TailOrNull test asks whether the list goes on past the
                        // current cell. Passing this test and the next means at least three
                        // elements, and the final test that the third cell's tail is empty pins
                        // the count to exactly three.
                        if ((firstCell.TailOrNull.TailOrNull != null))
                        {
                            var secondCell = firstCell.TailOrNull;
                            if ((secondCell.TailOrNull.TailOrNull != null))
                            {
                                var thirdCell = secondCell.TailOrNull;
                                if ((thirdCell.TailOrNull.TailOrNull == null))
                                {
                                    // Heads are read back by position: for arguments (a, i, v), a
                                    // is the array, i the index and v the value.
                                    var value = thirdCell.HeadOrDefault;
                                    var index = secondCell.HeadOrDefault;
                                    var array = firstCell.HeadOrDefault;
                                    // The store's result is wrapped in Some; any other argument
                                    // shape falls through to the None return.
                                    return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildArrayElementSet(context, array, index, value));
                                }
                            }
                        }
                    }
                    //No match - returning null.
                    return null;
                }

            }
            /// <summary>
            /// Lowers an element read (array, index) to a reference to the element.
            /// </summary>
            [Serializable]
            internal sealed class ArrayElementGetCallBuilder : Builders.ICustomCallBuilder
            {
                /// <summary>
                /// args.Length walks the list, so this matches only a static call with exactly two
                /// values, array then index; any other shape returns null, which is F# None.
                /// </summary>
                Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                {
                    if (instance == null && args.Length == 2)
                        return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildArrayElementGet(context, args[0], args[1]));
                    return null;
                }
            }

            /// <summary>
            /// Lowers a static three-argument element read (target, index0, index1). Two shapes are
            /// tried in order on the same list: a struct-typed target is handed to BuildArray2DGet,
            /// and an Array2D-typed target is read through a flattened linear index.
            /// </summary>
            [Serializable]
            internal sealed class ElementGetCallBuilder : Builders.ICustomCallBuilder
            {
                Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                {
                    // Same exactly-three-elements cell walk as in ArrayElementSetCallBuilder.
                    if ((instance == null) && (args.TailOrNull != null))
                    {
                        var firstCell = args;
                        if ((firstCell.TailOrNull.TailOrNull != null))
                        {
                            var secondCell = firstCell.TailOrNull;
                            if ((secondCell.TailOrNull.TailOrNull != null))
                            {
                                var thirdCell = secondCell.TailOrNull;
                                if ((thirdCell.TailOrNull.TailOrNull == null))
                                {
                                    var target = firstCell.HeadOrDefault;
                                    // TryStruct is non-null only for struct-typed IR values. When
                                    // it is null, control falls to the second match below, which
                                    // rescans the same list.
                                    if (target.Type.TryStruct != null)
                                    {
                                        var index0 = secondCell.HeadOrDefault;
                                        var index1 = thirdCell.HeadOrDefault;
                                        var array = firstCell.HeadOrDefault;
                                        // BuildArray2DGet receives both indices before the target
                                        // and a null final argument, and its option result is
                                        // returned unchanged.
                                        return BuildArray2DGet(context, index0, index1, array, null);
                                    }
                                }
                            }
                        }
                    }
                    // Second pass for the Array2D case; like the first, it needs no receiver and
                    // exactly three arguments.
                    if ((instance == null) && (args.TailOrNull != null))
                    {
                        var firstCell = args;
                        if ((firstCell.TailOrNull.TailOrNull != null))
                        {
                            var secondCell = firstCell.TailOrNull;
                            if ((secondCell.TailOrNull.TailOrNull != null))
                            {
                                var thirdCell = secondCell.TailOrNull;
                                if ((thirdCell.TailOrNull.TailOrNull == null))
                                {
                                    var target = firstCell.HeadOrDefault;
                                    // Only a value whose IR type is Array2D reaches the index
                                    // flattening; any other type ends at the final None.
                                    if (target.Type.TryArray2D != null)
                                    {
                                        var index0 = secondCell.HeadOrDefault;
                                        var index1 = thirdCell.HeadOrDefault;
                                        var array = firstCell.HeadOrDefault;
                                        // Rows, Cols and StorageOrder are read off the IR type, so
                                        // the dimensions are constants of the type rather than
                                        // values loaded at run time.
                                        var arrayType = array.Type.Array2D;
                                        Constructs.IRValue linearIndex;
                                        // The storage-order tag is compared with a value read from
                                        // Licensing.EmbeddedData. The matching branch computes
                                        // index1 * Rows + index0, so neighbouring index0 values
                                        // are adjacent; the other computes index0 * Cols + index1.
                                        // With Rows 3, Cols 4 and indices (2, 1), the first gives
                                        // 1*3+2 = 5 and the second gives 2*4+1 = 9.
                                        if ((arrayType.StorageOrder.Tag == Licensing.EmbeddedData.ReadInt32(96276)))
                                        {
                                            // BuildConstant turns the row count into an IR
                                            // constant so it can be an LLVM operand. The mul and
                                            // add are emitted through the context's IRBuilder with
                                            // empty value names.
                                            var rows = Builders.IRCommonInstructionBuilder.Instance.BuildConstant(context, arrayType.Rows);
                                            var scaled = LLVMInterop.BuildMul.Value.Invoke(context.IRBuilder.LLVM, index1.LLVM, rows.LLVM, "");
                                            var offset = LLVMInterop.BuildAdd.Value.Invoke(context.IRBuilder.LLVM, scaled, index0.LLVM, "");
                                            // The flattened index takes the IR type of index1, the
                                            // operand that was multiplied.
                                            linearIndex = new Constructs.IRValue(offset, index1.Type);
                                        }
                                        else
                                        {
                                            // In this layout index0 picks a row of Cols elements
                                            // and index1 the position within it.
                                            var cols = Builders.IRCommonInstructionBuilder.Instance.BuildConstant(context, arrayType.Cols);
                                            var scaled = LLVMInterop.BuildMul.Value.Invoke(context.IRBuilder.LLVM, index0.LLVM, cols.LLVM, "");
                                            var offset = LLVMInterop.BuildAdd.Value.Invoke(context.IRBuilder.LLVM, scaled, index1.LLVM, "");
                                            // Here the result carries index0's type, again the
                                            // multiplied operand.
                                            linearIndex = new Constructs.IRValue(offset, index0.Type);
                                        }
                                        // The 2D value is then read like a one-dimensional array
                                        // at the linear index.
                                        return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildArrayElementGet(context, array, linearIndex));
                                    }
                                }
                            }
                        }
                    }
                    // Reached for a receiver, a wrong argument count, or a target that is neither
                    // struct nor Array2D.
                    return null;
                }
            }
            /// <summary>
            /// Store counterpart of ElementGetCallBuilder. It matches a static call with exactly
            /// four arguments (target, index0, index1, value). Struct targets go to
            /// BuildArray2DSet, and any other target is stored through the same index flattening.
            /// </summary>
            [Serializable]
            internal sealed class ElementSetCallBuilder : Builders.ICustomCallBuilder
            {
                Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                    {
                        if ((instance == null) && (args.TailOrNull != null))
                        {
                            var firstCell = args;
                            if ((firstCell.TailOrNull.TailOrNull != null))
                            {
                                var secondCell = firstCell.TailOrNull;
                                if ((secondCell.TailOrNull.TailOrNull != null))
                                {
                                    var thirdCell = secondCell.TailOrNull;
                                    // A fourth cell is required here, and an empty tail after it
                                    // pins the count at four.
                                    if ((thirdCell.TailOrNull.TailOrNull != null))
                                    {
                                        var fourthCell = thirdCell.TailOrNull;
                                        if ((fourthCell.TailOrNull.TailOrNull == null))
                                        {
                                            var target = firstCell.HeadOrDefault;
                                            if (target.Type.TryStruct != null)
                                            {
                                                var value = fourthCell.HeadOrDefault;
                                                var index0 = secondCell.HeadOrDefault;
                                                var index1 = thirdCell.HeadOrDefault;
                                                var array = firstCell.HeadOrDefault;
                                                // BuildArray2DSet takes the value first, then both
                                                // indices, then the struct target and null.
                                                return BuildArray2DSet(context, value, index0, index1, array, null);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Second pass over the same four-element list, reached when the target is
                        // not struct-typed.
                        if ((instance == null) && (args.TailOrNull != null))
                        {
                            var firstCell = args;
                            if ((firstCell.TailOrNull.TailOrNull != null))
                            {
                                var secondCell = firstCell.TailOrNull;
                                if ((secondCell.TailOrNull.TailOrNull != null))
                                {
                                    var thirdCell = secondCell.TailOrNull;
                                    if ((thirdCell.TailOrNull.TailOrNull != null))
                                    {
                                        var fourthCell = thirdCell.TailOrNull;
                                        if ((fourthCell.TailOrNull.TailOrNull == null))
                                        {
                                            var value = fourthCell.HeadOrDefault;
                                            var index0 = secondCell.HeadOrDefault;
                                            var index1 = thirdCell.HeadOrDefault;
                                            var array = firstCell.HeadOrDefault;
                                            // The Array2D IR type supplies Rows, Cols and the
                                            // storage order used in the flattening.
                                            var arrayType = array.Type.Array2D;
                                            Constructs.IRValue linearIndex;
                                            // Same formula as the read path, with its own
                                            // comparison value from Licensing.EmbeddedData: index1
                                            // * Rows + index0 in this branch, index0 * Cols +
                                            // index1 otherwise. With Cols 4 and indices (1, 3),
                                            // the second form gives 1*4+3 = 7.
                                            if ((arrayType.StorageOrder.Tag == Licensing.EmbeddedData.ReadInt32(96280)))
                                            {
                                                var rows = Builders.IRCommonInstructionBuilder.Instance.BuildConstant(context, arrayType.Rows);
                                                var scaled = LLVMInterop.BuildMul.Value.Invoke(context.IRBuilder.LLVM, index1.LLVM, rows.LLVM, "");
                                                var offset = LLVMInterop.BuildAdd.Value.Invoke(context.IRBuilder.LLVM, scaled, index0.LLVM, "");
                                                linearIndex = new Constructs.IRValue(offset, index1.Type);
                                            }
                                            else
                                            {
                                                var cols = Builders.IRCommonInstructionBuilder.Instance.BuildConstant(context, arrayType.Cols);
                                                var scaled = LLVMInterop.BuildMul.Value.Invoke(context.IRBuilder.LLVM, index0.LLVM, cols.LLVM, "");
                                                var offset = LLVMInterop.BuildAdd.Value.Invoke(context.IRBuilder.LLVM, scaled, index1.LLVM, "");
                                                linearIndex = new Constructs.IRValue(offset, index0.Type);
                                            }
                                            // The value is written at the flattened index,
                                            // treating the 2D value as one-dimensional storage.
                                            return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildArrayElementSet(context, array, linearIndex, value));
                                        }
                                    }
                                }
                            }
                        }
                        //No match - returning null.
                        return null;
                    }

                }
            /// <summary>
            /// An attribute that is also a custom call builder and is applied to
            /// ArrayPropertyHelper. It dispatches on the called method's name, using ordinal
            /// string.Equals against pooled strings, and hands anything unmatched to
            /// TryBuildArrayDimension.
            /// </summary>
            [Serializable]
            public class ArrayPropertyHelperAttribute : Attribute, Builders.ICustomCallBuilder
                {
                    Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                    {
                        var methodName = method.Name;
                        // First case: a static call whose name equals the first pooled string,
                        // with exactly two arguments, where the first is struct-typed.
                        if ((instance == null) && string.Equals(methodName, Licensing.StringPool.ReadString(59098)) && (args.TailOrNull != null))
                        {
                            var firstCell = args;
                            if ((firstCell.TailOrNull.TailOrNull != null))
                            {
                                var secondCell = firstCell.TailOrNull;
                                if ((secondCell.TailOrNull.TailOrNull == null))
                                {
                                    var target = firstCell.HeadOrDefault;
                                    if ((target.Type.TryStruct != null))
                                    {
                                        var dimension = secondCell.HeadOrDefault;
                                        var structValue = firstCell.HeadOrDefault;
                                        // The lengths come from a named field of the struct, and
                                        // that field is then indexed by the dimension argument, so
                                        // dimension d yields the d-th stored length.
                                        var lengths = Builders.IRCommonInstructionBuilder.Instance.BuildStructFieldGet(context, structValue, Licensing.StringPool.ReadString(58388));
                                        return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildArrayElementGet(context, lengths, dimension));
                                    }
                                }
                            }
                        }
                        // Second case: a static call whose name equals the second pooled string,
                        // with exactly one argument whose IR type is an array.
                        if ((instance == null) && string.Equals(methodName, Licensing.StringPool.ReadString(59165)) && (args.TailOrNull != null))
                        {
                            var firstCell = args;
                            if ((firstCell.TailOrNull.TailOrNull == null))
                            {
                                var target = firstCell.HeadOrDefault;
                                if ((target.Type.TryArray != null))
                                {
                                    var arrayValue = firstCell.HeadOrDefault;
                                    // The length is taken from the IR array type, so the result is
                                    // a compile-time long constant and no instruction reads the
                                    // array.
                                    long length = arrayValue.Type.Array.Length;
                                    return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildConstant(context, length));
                                }
                            }
                        }
                        // Any other name or shape goes to TryBuildArrayDimension with the same
                        // inputs and a null final argument; its result is returned unchanged.
                        return TryBuildArrayDimension(args, instance, context, methodName, null);
                    }

                }
                /// <summary>
                /// Host-side array length helpers. The methods marked ReflectedDefinition keep an
                /// F# quotation of their body alongside the compiled code. The underscore-prefixed
                /// helpers can only fail when run on the CLR.
                /// </summary>
                [Serializable]
                [AbstractClass, Sealed]
                [ArrayPropertyHelperAttribute()]
                public static class ArrayPropertyHelper
                {
                    /// <summary>
                    /// The body only raises an exception. PrintFormatToStringThen formats a pooled
                    /// format string with a pooled argument and passes the text to
                    /// ArrayLongLengthFailure, whose Invoke calls FailWith. The parameters are not
                    /// read, and T only fixes the return type.
                    /// </summary>
                    public static T _GetDynamicArrayLongLengthNoCheck<T>(System.Array array, int dimension)
                    {
                        return global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, global::Microsoft.FSharp.Core.FSharpFunc<string, T>> (new CustomCallBuilders.ArrayLongLengthFailure<T>(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, T>, global::Microsoft.FSharp.Core.Unit, string, T, string>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(59222));
                    }
                    [ReflectedDefinitionAttribute()]
                    public static long GetDynamicArrayLongLength(System.Array array, int dimension)
                    {
                        // Only the upper bound is checked. A dimension below Rank, negative values
                        // included, reaches the no-check helper. A dimension equal to or above
                        // Rank returns a long read from Licensing.EmbeddedData.
                        if ((dimension < array.Rank))
                        {
                            return _GetDynamicArrayLongLengthNoCheck<long>(array, dimension);
                        }
                        return Licensing.EmbeddedData.ReadInt64(96284);
                    }
                    [ReflectedDefinitionAttribute()]
                    public static int GetDynamicArrayLength(System.Array array, int dimension)
                    {
                        // Narrowing cast of the long result; lengths above int.MaxValue do not fit
                        // the int return type.
                        return (int)GetDynamicArrayLongLength(array, dimension);
                    }
                    /// <summary>
                    /// Same failing pattern as _GetDynamicArrayLongLengthNoCheck, with its own
                    /// failure closure and pooled argument; the array is not read.
                    /// </summary>
                    public static T _GetStaticArray1DLongLength0<T>(System.Array array)
                    {
                        return global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, global::Microsoft.FSharp.Core.FSharpFunc<string, T>> (new CustomCallBuilders.StaticArray1DLengthFailure<T>(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, T>, global::Microsoft.FSharp.Core.Unit, string, T, string>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(59311));
                    }
                    /// <summary>
                    /// Same failing pattern, paired with dimension 0 in the rank-offset-1 branch
                    /// below.
                    /// </summary>
                    public static T _GetStaticArray2DLongLength0<T>(System.Array array)
                    {
                        return global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, global::Microsoft.FSharp.Core.FSharpFunc<string, T>> (new CustomCallBuilders.StaticArray2DLengthFailure0<T>(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, T>, global::Microsoft.FSharp.Core.Unit, string, T, string>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(59390));
                    }
                    /// <summary>
                    /// Same failing pattern, paired with dimension 1 in the rank-offset-1 branch
                    /// below.
                    /// </summary>
                    public static T _GetStaticArray2DLongLength1<T>(System.Array array)
                    {
                        return global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, global::Microsoft.FSharp.Core.FSharpFunc<string, T>> (new CustomCallBuilders.StaticArray2DLengthFailure1<T>(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, T>, global::Microsoft.FSharp.Core.Unit, string, T, string>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(59469));
                    }
                    [ReflectedDefinitionAttribute()]
                    public static long GetStaticArrayLongLength(System.Array array, int dimension)
                    {
                        // Dispatch is on Rank minus a value read from Licensing.EmbeddedData, so
                        // offsets 0 and 1 are the two handled ranks. Offset 0 accepts only
                        // dimension 0, and offset 1 accepts dimension 0 or 1. Any other dimension,
                        // or any other rank, leaves the switch.
                        switch ((array.Rank - Licensing.EmbeddedData.ReadInt32(96292)))
                        {
                            case 0:
                                switch (dimension)
                                {
                                    case 0:
                                        return _GetStaticArray1DLongLength0<long>(array);
                                }
                                // break sends a mismatched dimension to the shared fallback return
                                // instead of into the next case.
                                break;
                            case 1:
                                switch (dimension)
                                {
                                    case 0:
                                        return _GetStaticArray2DLongLength0<long>(array);
                                    case 1:
                                        return _GetStaticArray2DLongLength1<long>(array);
                                }
                                break;
                        }
                        // Fallback long read from Licensing.EmbeddedData for an unmatched rank or
                        // dimension.
                        return Licensing.EmbeddedData.ReadInt64(96296);
                    }
                    [ReflectedDefinitionAttribute()]
                    public static int GetStaticArrayLength(System.Array array, int dimension)
                    {
                        // int view of GetStaticArrayLongLength through a narrowing cast.
                        return (int)GetStaticArrayLongLength(array, dimension);
                    }
                }
                /// <summary>
                /// Invoke passes the formatted message to FailWith, which raises an exception, so
                /// no T value is ever produced. The three classes below have the same body, and
                /// each helper above uses its own class.
                /// </summary>
                [Serializable]
                internal class ArrayLongLengthFailure<T> : Microsoft.FSharp.Core.FSharpFunc<string, T>
                {
                    internal ArrayLongLengthFailure()
                    {
                    }

                    public override T Invoke(string message)
                    {
                        return Microsoft.FSharp.Core.Operators.FailWith<T>(message);
                    }

                }

                /// <summary>
                /// Failure closure used only by _GetStaticArray1DLongLength0; Invoke calls FailWith
                /// with the message.
                /// </summary>
                [Serializable]
                internal class StaticArray1DLengthFailure<T> : Microsoft.FSharp.Core.FSharpFunc<string, T>
                {
                    internal StaticArray1DLengthFailure()
                    {
                    }

                    public override T Invoke(string message)
                    {
                        return Microsoft.FSharp.Core.Operators.FailWith<T>(message);
                    }

                }

                /// <summary>
                /// Failure closure used only by _GetStaticArray2DLongLength0.
                /// </summary>
                [Serializable]
                internal class StaticArray2DLengthFailure0<T> : Microsoft.FSharp.Core.FSharpFunc<string, T>
                {
                    internal StaticArray2DLengthFailure0()
                    {
                    }

                    public override T Invoke(string message)
                    {
                        return Microsoft.FSharp.Core.Operators.FailWith<T>(message);
                    }

                }

                /// <summary>
                /// Failure closure used only by _GetStaticArray2DLongLength1.
                /// </summary>
                [Serializable]
                internal class StaticArray2DLengthFailure1<T> : Microsoft.FSharp.Core.FSharpFunc<string, T>
                {
                    internal StaticArray2DLengthFailure1()
                    {
                    }

                    public override T Invoke(string message)
                    {
                        return Microsoft.FSharp.Core.Operators.FailWith<T>(message);
                    }

                }
                /// <summary>
                /// Closure handed to IRCallBuilder.TryBuild on the struct path of
                /// StructOrArrayCallBuilder. It keeps the building context given at construction
                /// and turns a quotation expression into an IR value through
                /// IRInstructionBuilder.BuildExpr.
                /// </summary>
                [Serializable]
                internal class StructCallArgBuilder : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue>
                {
                    /// <summary>
                    /// Context captured once by the constructor; every Invoke builds into it.
                    /// </summary>
                    public IRModuleBuildingContext ctx;
                    internal StructCallArgBuilder(IRModuleBuildingContext context)
                    {
                        this.ctx = context;
                    }

                    public override Constructs.IRValue Invoke(Microsoft.FSharp.Quotations.FSharpExpr expr)
                    {
                        return Builders.IRInstructionBuilder.Instance.BuildExpr(this.ctx, expr);
                    }

                }
                /// <summary>
                /// Same behaviour as StructCallArgBuilder, used on the array path of
                /// StructOrArrayCallBuilder.
                /// </summary>
                [Serializable]
                internal class ArrayCallArgBuilder : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue>
                {
                    public IRModuleBuildingContext ctx;
                    internal ArrayCallArgBuilder(IRModuleBuildingContext context)
                    {
                        this.ctx = context;
                    }

                    public override Constructs.IRValue Invoke(Microsoft.FSharp.Quotations.FSharpExpr expr)
                    {
                        return Builders.IRInstructionBuilder.Instance.BuildExpr(this.ctx, expr);
                    }

                }
                /// <summary>
                /// Rewrites an instance call with exactly one argument into a static call. The
                /// receiver becomes the first argument and the original argument the second, and
                /// TryBuild is given null as its instance.
                /// </summary>
                [Serializable]
                internal sealed class StructOrArrayCallBuilder : Builders.ICustomCallBuilder
                {
                    Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                    {
                        if ((instance != null))
                        {
                            if ((args.TailOrNull != null))
                            {
                                // Passing both tail tests means exactly one argument.
                                if ((args.TailOrNull.TailOrNull == null))
                                {
                                    var argument = args.HeadOrDefault;
                                    var target = instance.Value;
                                    var targetType = target.Type;
                                    Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue> argBuilder;
                                    // A struct-typed receiver is routed to ArrayLongLengthMethod
                                    // and an array-typed one to ArrayGetLengthMethod. Each path
                                    // builds a fresh argument closure over the same context.
                                    if (targetType.TryStruct != null)
                                    {
                                        argBuilder = new StructCallArgBuilder(context);
                                        var callArgs = Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>.Cons(target, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>.Cons(argument, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>.Empty));
                                        // TryBuild's option result is returned unchanged, so a
                                        // build it cannot make stays visible to the caller.
                                        return Builders.IRCallBuilder.Instance.TryBuild(argBuilder, context, null, ArrayLongLengthMethod, callArgs);
                                    }
                                    if (targetType.TryArray != null)
                                    {
                                        argBuilder = new ArrayCallArgBuilder(context);
                                        var callArgs = Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>.Cons(target, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>.Cons(argument, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>.Empty));
                                        return Builders.IRCallBuilder.Instance.TryBuild(argBuilder, context, null, ArrayGetLengthMethod, callArgs);
                                    }
                                    // Receivers of any other IR type are not handled.
                                    return null;
                                }
                            }
                        }
                        // No receiver, or not exactly one argument, gives None.
                        return null;
                    }
                }
                /// <summary>
                /// Same shape as StructCallArgBuilder, used on the struct path of
                /// StructOrArrayOperatorCallBuilder.
                /// </summary>
                [Serializable]
                internal class StructOperatorArgBuilder : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue>
                {
                    public IRModuleBuildingContext ctx;
                    internal StructOperatorArgBuilder(IRModuleBuildingContext context)
                    {
                        this.ctx = context;
                    }

                    public override Constructs.IRValue Invoke(Microsoft.FSharp.Quotations.FSharpExpr expr)
                    {
                        return Builders.IRInstructionBuilder.Instance.BuildExpr(this.ctx, expr);
                    }

                }
                /// <summary>
                /// Same shape again, used on the array path of StructOrArrayOperatorCallBuilder.
                /// </summary>
                [Serializable]
                internal class ArrayOperatorArgBuilder : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue>
                {
                    public IRModuleBuildingContext ctx;
                    internal ArrayOperatorArgBuilder(IRModuleBuildingContext context)
                    {
                        this.ctx = context;
                    }

                    public override Constructs.IRValue Invoke(Microsoft.FSharp.Quotations.FSharpExpr expr)
                    {
                        return Builders.IRInstructionBuilder.Instance.BuildExpr(this.ctx, expr);
                    }

                }
                /// <summary>
                /// Same receiver-to-argument rewrite as StructOrArrayCallBuilder, with different
                /// targets: struct receivers call ArrayLengthMethod, and array receivers call
                /// ArrayRankMethod.
                /// </summary>
                [Serializable]
                internal sealed class StructOrArrayOperatorCallBuilder : Builders.ICustomCallBuilder
                {
                    Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                    {
                        if ((instance != null))
                        {
                            if ((args.TailOrNull != null))
                            {
                                if ((args.TailOrNull.TailOrNull == null))
                                {
                                    var argument = args.HeadOrDefault;
                                    var target = instance.Value;
                                    var targetType = target.Type;
                                    FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue> argBuilder;
                                    if ((targetType.TryStruct != null))
                                    {
                                        argBuilder = new StructOperatorArgBuilder(context);
                                        // The list is built as (receiver, argument), the order the
                                        // static target expects in place of the instance call.
                                        var callArgs = Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>.Cons(target, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>.Cons(argument, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>.Empty));
                                        return Builders.IRCallBuilder.Instance.TryBuild(argBuilder, context, null, ArrayLengthMethod, callArgs);
                                    }
                                    if ((targetType.TryArray != null))
                                    {
                                        argBuilder = new ArrayOperatorArgBuilder(context);
                                        var callArgs = Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>.Cons(target, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>.Cons(argument, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>.Empty));
                                        return Builders.IRCallBuilder.Instance.TryBuild(argBuilder, context, null, ArrayRankMethod, callArgs);
                                    }
                                    // Neither struct nor array: no call is built.
                                    return null;
                                }
                            }
                        }
                        // No receiver, or not exactly one argument, gives None.
                        return null;
                    }
                }
        }
    }
}
