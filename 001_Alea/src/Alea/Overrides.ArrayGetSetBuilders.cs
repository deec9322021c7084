/*
 * Turns calls on arrays into low-level IR values while a module is being built. Each builder
 * implements the custom-call interface, matches the incoming argument list on its count, on
 * whether there is an instance value and on the IR type of the first argument, and then emits IR
 * through the array helpers or LLVM instruction calls. Any builder returns null, which is F#'s
 * None for an option, when its pattern does not match. The property builder is attached as an
 * attribute to the helper class, so calls to that class's methods go through the name-based
 * dispatch in its Build method.
 */
namespace Alea
{
    public static partial class Overrides
    {
        public static partial class CustomCallBuilders
        {
            /// <summary>
            /// Builder for taking the address of a single array element instead of loading or
            /// storing its value.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
            [System.Serializable]
            [System.Runtime.CompilerServices.SpecialName]
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            internal sealed class ArrayElementAddressBuilder : Builders.ICustomCallBuilder
            {
                /// <summary>
                /// Takes the argument list in call order: array first, then index. Only the
                /// argument count is checked here; the instance value and the method are not
                /// inspected.
                /// </summary>
                Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                {
                    if (args.Length == 2)
                    {
                        Constructs.IRValue array = args[0];
                        Constructs.IRValue index = args[1];
                        // Passes null as the last argument to ElementAddress and attaches no debug
                        // location to the emitted IR.
                        return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(IRArrayOps.ElementAddress(IRDebugInfo.None(), context, array, index, null));
                    }
                    // Any other argument count yields None.
                    return null;
                }
            }

            /// <summary>
            /// Builder for a static one-dimensional element read, expecting exactly the array and
            /// one index.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
            [System.Serializable]
            [System.Runtime.CompilerServices.SpecialName]
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            internal sealed class ArrayGetBuilder : Builders.ICustomCallBuilder
            {
                Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                {
                    // An instance value means the call is not the static array/index shape, so
                    // that case falls through to None.
                    if (instance == null && args.Length == 2)
                    {
                        Constructs.IRValue array = args[0];
                        Constructs.IRValue index = args[1];
                        // The index goes to LoadElement unchanged; any range checks are up to
                        // LoadElement.
                        return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(IRArrayOps.LoadElement(IRDebugInfo.None(), context, array, index));
                    }
                    return null;
                }
            }

            /// <summary>
            /// Builder for a static one-dimensional element write, expecting array, index and value
            /// in that order.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
            [System.Serializable]
            [System.Runtime.CompilerServices.SpecialName]
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            internal sealed class ArraySetBuilder : Builders.ICustomCallBuilder
            {
                Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                {
                    // Three arguments with no instance are required; any other shape returns None.
                    if (instance == null && args.Length == 3)
                    {
                        Constructs.IRValue array = args[0];
                        Constructs.IRValue index = args[1];
                        Constructs.IRValue value = args[2];
                        // The result of StoreElement is wrapped as the call's value, so the caller
                        // receives whatever IR value the store produces.
                        return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(IRArrayOps.StoreElement(IRDebugInfo.None(), context, array, index, value));
                    }
                    return null;
                }
            }

            /// <summary>
            /// Builder for two-dimensional element reads; arguments are array, row, column. Dynamic
            /// arrays and fixed two-dimensional arrays take different paths.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
            [System.Serializable]
            [System.Runtime.CompilerServices.SpecialName]
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            internal sealed class Array2DGetBuilder : Builders.ICustomCallBuilder
            {
                Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                {
                    if (instance == null && args.Length == 3)
                    {
                        // Dynamic arrays are tested first and go to a shared helper, so their
                        // layout is never read here.
                        if (IRTypePatterns.DynamicArray(IRValueOps.TypeOf(args[0])) != null)
                        {
                            Constructs.IRValue row = args[1];
                            Constructs.IRValue column = args[2];
                            Constructs.IRValue array = args[0];
                            return Overrides.CustomCallBuilders.LoadDynamicArray2DElement(context, row, column, array, null);
                        }
                    }
                    // Same shape test repeated for the fixed two-dimensional case; a first
                    // argument of any other type falls through to None.
                    if (instance == null && args.Length == 3)
                    {
                        if (IRTypePatterns.Array2D(IRValueOps.TypeOf(args[0])) != null)
                        {
                            Constructs.IRValue row = args[1];
                            Constructs.IRValue column = args[2];
                            Constructs.IRValue array = args[0];
                            // The row and column counts and the layout come from the IR type, so
                            // the extent used below is a compile-time constant rather than a
                            // runtime value.
                            Constructs.IRArray2DType arrayType = IRTypeOps.AsArray2D(IRValueOps.TypeOf(array));
                            Constructs.IRValue index;
                            // The layout tag picks how (row, column) becomes a flat index. In this
                            // branch the index is column * rowCount + row; for example, with
                            // rowCount 4, row 1 and column 2 it is 2 * 4 + 1 = 9.
                            if (ArrayLayoutOps.Tag(IRArray2DTypeOps.Layout(arrayType)) == ConstantTable.Get(66053))
                            {
                                // Wraps the row count as an extent constant so it can be used as
                                // an operand of the LLVM multiply.
                                Constructs.IRValue extent = IRConstant.Extent(IRDebugInfo.None(), context, IRArray2DTypeOps.RowCount(arrayType));
                                // The multiply and add are emitted through the context's builder
                                // handle at its current insertion point. The empty string leaves
                                // the LLVM values unnamed.
                                nint product = LLVMInterop.BuildMul().Value.Invoke(IRBuilderOps.Handle(IRModuleBuildingContextOps.Builder(context)), IRValueOps.Handle(column), IRValueOps.Handle(extent), "");
                                nint sum = LLVMInterop.BuildAdd().Value.Invoke(IRBuilderOps.Handle(IRModuleBuildingContextOps.Builder(context)), product, IRValueOps.Handle(row), "");
                                // The raw LLVM handle is wrapped back as an IR value with the
                                // column's type. LLVM arithmetic needs both operands to have the
                                // same type, so the extent constant must match the index type.
                                index = IRValueOps.FromHandle(sum, IRValueOps.TypeOf(column));
                            }
                            else
                            {
                                // Other layout: the index is row * columnCount + column. With
                                // columnCount 3, row 1 and column 2 it is 1 * 3 + 2 = 5.
                                Constructs.IRValue extent = IRConstant.Extent(IRDebugInfo.None(), context, IRArray2DTypeOps.ColumnCount(arrayType));
                                nint product = LLVMInterop.BuildMul().Value.Invoke(IRBuilderOps.Handle(IRModuleBuildingContextOps.Builder(context)), IRValueOps.Handle(row), IRValueOps.Handle(extent), "");
                                nint sum = LLVMInterop.BuildAdd().Value.Invoke(IRBuilderOps.Handle(IRModuleBuildingContextOps.Builder(context)), product, IRValueOps.Handle(column), "");
                                index = IRValueOps.FromHandle(sum, IRValueOps.TypeOf(row));
                            }
                            // Both layouts end in the same flat load, so only the index arithmetic
                            // depends on the layout.
                            return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(IRArrayOps.LoadElement(IRDebugInfo.None(), context, array, index));
                        }
                    }
                    // Reached when the argument count, the instance or the array type does not
                    // match.
                    return null;
                }
            }

            /// <summary>
            /// Builder for two-dimensional element writes. Arguments are array, row, column and
            /// then the value to store, so the value comes last at index 3.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
            [System.Serializable]
            [System.Runtime.CompilerServices.SpecialName]
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            internal sealed class Array2DSetBuilder : Builders.ICustomCallBuilder
            {
                Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                {
                    if (instance == null && args.Length == 4)
                    {
                        // Dynamic arrays are handled first by a shared store helper, mirroring the
                        // read builder.
                        if (IRTypePatterns.DynamicArray(IRValueOps.TypeOf(args[0])) != null)
                        {
                            Constructs.IRValue value = args[3];
                            Constructs.IRValue row = args[1];
                            Constructs.IRValue column = args[2];
                            Constructs.IRValue array = args[0];
                            return Overrides.CustomCallBuilders.StoreDynamicArray2DElement(context, value, row, column, array, null);
                        }
                    }
                    // Unlike the read builder, this branch does not test for a fixed
                    // two-dimensional type before calling AsArray2D, so any remaining
                    // four-argument static call reaches the conversion.
                    if (instance == null && args.Length == 4)
                    {
                        Constructs.IRValue value = args[3];
                        Constructs.IRValue row = args[1];
                        Constructs.IRValue column = args[2];
                        Constructs.IRValue array = args[0];
                        // The counts and layout are read from the array's IR type to build
                        // constant extents.
                        Constructs.IRArray2DType arrayType = IRTypeOps.AsArray2D(IRValueOps.TypeOf(array));
                        Constructs.IRValue index;
                        // This compares the layout tag against the constant at 66057 in the table.
                        // When they match, the flat index is column * rowCount + row.
                        if (ArrayLayoutOps.Tag(IRArray2DTypeOps.Layout(arrayType)) == ConstantTable.Get(66057))
                        {
                            // Row count as extent: with rowCount 5, row 3 and column 2 the index
                            // is 2 * 5 + 3 = 13.
                            Constructs.IRValue extent = IRConstant.Extent(IRDebugInfo.None(), context, IRArray2DTypeOps.RowCount(arrayType));
                            nint product = LLVMInterop.BuildMul().Value.Invoke(IRBuilderOps.Handle(IRModuleBuildingContextOps.Builder(context)), IRValueOps.Handle(column), IRValueOps.Handle(extent), "");
                            nint sum = LLVMInterop.BuildAdd().Value.Invoke(IRBuilderOps.Handle(IRModuleBuildingContextOps.Builder(context)), product, IRValueOps.Handle(row), "");
                            index = IRValueOps.FromHandle(sum, IRValueOps.TypeOf(column));
                        }
                        else
                        {
                            // Row-times-width path: with columnCount 6, row 2 and column 4 the
                            // index is 2 * 6 + 4 = 16; the result takes the row's type.
                            Constructs.IRValue extent = IRConstant.Extent(IRDebugInfo.None(), context, IRArray2DTypeOps.ColumnCount(arrayType));
                            nint product = LLVMInterop.BuildMul().Value.Invoke(IRBuilderOps.Handle(IRModuleBuildingContextOps.Builder(context)), IRValueOps.Handle(row), IRValueOps.Handle(extent), "");
                            nint sum = LLVMInterop.BuildAdd().Value.Invoke(IRBuilderOps.Handle(IRModuleBuildingContextOps.Builder(context)), product, IRValueOps.Handle(column), "");
                            index = IRValueOps.FromHandle(sum, IRValueOps.TypeOf(row));
                        }
                        // Stores the value at the computed flat index, in the same way as the
                        // one-dimensional store.
                        return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(IRArrayOps.StoreElement(IRDebugInfo.None(), context, array, index, value));
                    }
                    return null;
                }
            }

            /// <summary>
            /// Builder used as an attribute on the helper class below. It recognizes calls by
            /// method name and argument count, and forwards anything it does not recognize to a
            /// shared fallback.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
            [System.Serializable]
            public class ArrayPropertyHelperAttribute : System.Attribute, Builders.ICustomCallBuilder
            {
                Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
                {
                    // Dispatch is by the method's name only, so overloads with the same name are
                    // told apart here only by argument count and array type.
                    string name = method.Name;
                    // Two-argument form on a dynamic array: the array and a dimension number.
                    if (instance == null && string.Equals(name, StringTable.Get(53298)) && args.Length == 2)
                    {
                        if (IRTypePatterns.DynamicArray(IRValueOps.TypeOf(args[0])) != null)
                        {
                            Constructs.IRValue dimension = args[1];
                            Constructs.IRValue array = args[0];
                            // Extracts the named field from the array's struct value. The
                            // requested length is then loaded from that field using the dimension
                            // as its index.
                            Constructs.IRValue lengths = IRStructOps.ExtractField(IRDebugInfo.None(), context, array, StringTable.Get(52588));
                            return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(IRArrayOps.LoadElement(IRDebugInfo.None(), context, lengths, dimension));
                        }
                    }
                    // One-argument form on a static array; its length is fixed in the type.
                    if (instance == null && string.Equals(name, StringTable.Get(53365)) && args.Length == 1)
                    {
                        if (IRTypePatterns.StaticArray(IRValueOps.TypeOf(args[0])) != null)
                        {
                            Constructs.IRValue array = args[0];
                            // Reads the length from the static array type at compile time, so no
                            // load is emitted, and returns it as a 64-bit integer constant.
                            long length = IRStaticArrayTypeOps.Length(IRTypeOps.AsStaticArray(IRValueOps.TypeOf(array)));
                            return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(IRConstant.Int64(IRDebugInfo.None(), context, length));
                        }
                    }
                    // Unmatched names, shapes or types, including dynamic-array calls whose first
                    // argument is not a dynamic array, are all left to the fallback.
                    return Overrides.CustomCallBuilders.BuildArrayPropertyFallback(args, instance, context, name, null);
                }
            }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
            [Microsoft.FSharp.Core.AbstractClassAttribute()]
            [System.Serializable]
            [Microsoft.FSharp.Core.SealedAttribute()]
            [Overrides.CustomCallBuilders.ArrayPropertyHelperAttribute()]
            public static partial class ArrayPropertyHelper
            {
                /// <summary>
                /// Reflected host body: formats a message from the table through F# printf and
                /// hands it to the failure continuation, whose result of type T is returned.
                /// </summary>
                public static T _GetDynamicArrayLongLengthNoCheck<T>(System.Array array, int dimension)
                {
                    // PrintFormatToStringThen formats the string and passes it to the continuation
                    // object. The format and the argument both come from the string table.
                    return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, Microsoft.FSharp.Core.FSharpFunc<string, T>>(new Overrides.CustomCallBuilders.DynamicArrayLengthFailure<T>(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, T>, Microsoft.FSharp.Core.Unit, string, T, string>(StringTable.Get(6486))).Invoke(StringTable.Get(53422));
                }

                /// <summary>
                /// Marked as a reflected definition, so its quotation is available to the compiler
                /// besides the host body below.
                /// </summary>
                [Microsoft.FSharp.Core.ReflectedDefinition]
                public static long GetDynamicArrayLongLength(System.Array array, int dimension)
                {
                    // Only the upper bound is tested, so a negative dimension also takes this
                    // branch.
                    if (dimension < array.Rank)
                    {
                        return Overrides.CustomCallBuilders.ArrayPropertyHelper._GetDynamicArrayLongLengthNoCheck<long>(array, dimension);
                    }
                    else
                    {
                        // A dimension at or past the rank returns the table constant instead of a
                        // length.
                        return ConstantTable.GetInt64(66061);
                    }
                }

                /// <summary>
                /// Int-sized variant of the dynamic length helper, also available as a reflected
                /// definition.
                /// </summary>
                [Microsoft.FSharp.Core.ReflectedDefinition]
                public static int GetDynamicArrayLength(System.Array array, int dimension)
                {
                    // Gets the 64-bit length and narrows it to int; in an unchecked context,
                    // lengths above int.MaxValue lose their high bits.
                    return ((int)(DynamicArrayLength.GetLong(array, dimension)));
                }

                /// <summary>
                /// Host body for the one-dimensional static array length. It follows the same
                /// format-then-failure pattern with its own continuation type.
                /// </summary>
                public static T _GetStaticArray1DLongLength0<T>(System.Array array)
                {
                    return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, Microsoft.FSharp.Core.FSharpFunc<string, T>>(new Overrides.CustomCallBuilders.StaticArray1DLengthFailure<T>(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, T>, Microsoft.FSharp.Core.Unit, string, T, string>(StringTable.Get(6486))).Invoke(StringTable.Get(53511));
                }

                /// <summary>
                /// Same pattern for two-dimensional static arrays, using a separate failure
                /// continuation and message key.
                /// </summary>
                public static T _GetStaticArray2DLongLength0<T>(System.Array array)
                {
                    return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, Microsoft.FSharp.Core.FSharpFunc<string, T>>(new Overrides.CustomCallBuilders.StaticArray2DLengthFailure<T>(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, T>, Microsoft.FSharp.Core.Unit, string, T, string>(StringTable.Get(6486))).Invoke(StringTable.Get(53590));
                }
            }
        }
    }
}
