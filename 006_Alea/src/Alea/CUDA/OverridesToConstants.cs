/*
 * Turns .NET constant values and one kind of generic call into IR values while a module is being
 * built. OneConstantCallBuilder handles a static, argument-free generic call: it builds the IR
 * type of the call's first type argument and returns the literal one of that type.
 * CustomConstantBuilders exposes pairs of a .NET type and a constant builder, read from
 * CustomBuilderTables, plus small builders that unbox a boxed constant and emit a typed IR
 * constant. BuildStructConstants flattens a tuple constant into one IR value per struct field,
 * recursing into the Rest part of long tuples. Every builder returns an F# option, and null stands
 * for None when a builder declines.
 */
using System;
using System.Reflection;
using static Alea.CUDA.Builders;
using static Alea.CUDA.Constructs;
using static Alea.CUDA.Contexts;
using CudaBuilderRegistry;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Alea.CUDA
{
    public static partial class Overrides
    {
        public static partial class CustomCallBuilders
        {
            /// <summary>
            /// Call builder that replaces a qualifying method call with a constant equal to one,
            /// typed after the call's first generic argument. It holds no fields, so one instance
            /// can serve any number of calls.
            /// </summary>
            [Serializable]
            internal sealed class OneConstantCallBuilder : ICustomCallBuilder
            {
                internal OneConstantCallBuilder()
                {
                }
            
                /// <summary>
                /// Returns Some(constant) only for a static call with no arguments whose type
                /// argument maps to an integer of width 8, 16, 32 or 64 or to a floating-point IR
                /// type. Every other shape returns null, which is F#'s None for an option.
                /// </summary>
                public FSharpOption<IRValue> Build(IRModuleBuildingContext moduleContext, FSharpOption<IRValue> instanceOpt, MethodInfo methodInfo, Microsoft.FSharp.Collections.FSharpList<IRValue> argValues)
                {
                    // A null instanceOpt is None, meaning the call has no receiver. Instance calls
                    // fall through to the final else and are declined.
                    if (instanceOpt == null)
                    {
                        // An F# list is empty exactly when TailOrNull is null, so this branch runs
                        // only for calls with zero argument values. Any argument sends control to
                        // the null return below.
                        if (argValues.TailOrNull == null)
                        {
                            // Reads the type argument from the method, not from the arguments. A
                            // non-generic method gives an empty array, and this index then throws
                            // IndexOutOfRangeException.
                            Type arg0Type = (methodInfo.GetGenericArguments())[0];
                            // The IR type is built in the same module context as the constant.
                            // Width and kind are therefore judged after the .NET type has been
                            // mapped, not from the .NET type directly.
                            IRType argIRType0 = IRTypeBuilder.Instance.Build(moduleContext, arg0Type);
                            IRIntegerType integer;
                            bool unsigned;
                            IRFloatingPointType floatingPoint;
                            // TryInteger is tested before the Integer accessor is read.
                            // Non-integer types skip straight to the floating-point check.
                            if (argIRType0.TryInteger != null)
                            {
                                integer = argIRType0.Integer;
                                int bits = integer.Bits;
                                // The local named unsigned holds the integer type's Signed flag. A
                                // true value selects the first constant in each case below (sbyte,
                                // short, int, long), and false selects the second (byte, ushort,
                                // uint, ulong).
                                unsigned = integer.Signed;
                                // The C# type of each literal decides which BuildConstant overload
                                // runs, and so the width of the emitted constant. For example,
                                // bits 16 with Signed true builds (short)1.
                                switch (bits)
                                {
                                    case 8:
                                        if (unsigned)
                                            return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(moduleContext, (sbyte)(1)));
                                        else
                                            return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(moduleContext, (byte)(1)));
                                    case 16:
                                        if (unsigned)
                                            return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(moduleContext, (short)(1)));
                                        else
                                            return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(moduleContext, (ushort)(1)));
                                    case 32:
                                        if (unsigned)
                                            return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(moduleContext, 1));
                                        else
                                            return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(moduleContext, 1U));
                                    case 64:
                                        if (unsigned)
                                            return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(moduleContext, 1L));
                                        else
                                            return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(moduleContext, 1UL));
                                    // Any integer width other than 8, 16, 32 or 64 yields None
                                    // rather than a constant of a nearby width.
                                    default:
                                        return null;
                                }
                            }
                            else
                            {
                                // Types that are neither integer nor floating point, such as
                                // structs or pointers, end in the null return below.
                                if (argIRType0.TryFloatingPoint != null)
                                {
                                    floatingPoint = argIRType0.FloatingPoint;
                                    // Only a Single kind produces the float literal 1.0f. Every
                                    // other floating-point kind gets the double literal 1.0.
                                    if (floatingPoint.Kind.IsSingle)
                                        return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(moduleContext, 1.0f));
                                    else
                                        return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(moduleContext, 1.0));
                                }
                                else
                                    return null;
                            }
                        }
                        else
                        {
                            // Declines calls that carry one or more argument values.
                            return null;
                        }
                    }
                    else
                    {
                        // Declines calls made on an instance.
                        return null;
                    }
                }
            }
        }

        public static partial class CustomConstantBuilders
        {
            // Primitive types
            public static Tuple<Type, ICustomConstantBuilder> Unit
            {
                // Each getter in the primitive group only forwards to one CustomBuilderTables
                // member that pairs a .NET type with its constant builder. These properties hold
                // no state of their own.
                get { return CustomBuilderTables.UnitConstantEntry; }
            }

            public static Tuple<Type, ICustomConstantBuilder> Bool
            {
                get { return CustomBuilderTables.SInt8ConstantEntry; }
            }

            public static Tuple<Type, ICustomConstantBuilder> SInt8
            {
                get { return CustomBuilderTables.SInt16ConstantEntry; }
            }

            public static Tuple<Type, ICustomConstantBuilder> UInt8
            {
                get { return CustomBuilderTables.SInt32ConstantEntry; }
            }

            public static Tuple<Type, ICustomConstantBuilder> SInt16
            {
                get { return CustomBuilderTables.SInt64ConstantEntry; }
            }

            public static Tuple<Type, ICustomConstantBuilder> UInt16
            {
                get { return CustomBuilderTables.UInt8ConstantEntry; }
            }

            public static Tuple<Type, ICustomConstantBuilder> SInt32
            {
                get { return CustomBuilderTables.UInt16ConstantEntry; }
            }

            public static Tuple<Type, ICustomConstantBuilder> UInt32
            {
                get { return CustomBuilderTables.UInt32ConstantEntry; }
            }

            public static Tuple<Type, ICustomConstantBuilder> SInt64
            {
                get { return CustomBuilderTables.UInt64ConstantEntry; }
            }

            public static Tuple<Type, ICustomConstantBuilder> UInt64
            {
                get { return CustomBuilderTables.SIntPtrConstantEntry; }
            }

            public static Tuple<Type, ICustomConstantBuilder> Single
            {
                get { return CustomBuilderTables.SingleConstantEntry; }
            }

            public static Tuple<Type, ICustomConstantBuilder> Double
            {
                get { return CustomBuilderTables.DoubleConstantEntry; }
            }

            public static Tuple<Type, ICustomConstantBuilder> String
            {
                get { return CustomBuilderTables.StringConstantEntry; }
            }

            // Composite
            public static ICustomConstantBuilder TupleBuilder
            {
                // Unlike the entries above, this exposes a builder alone, with no Type paired with
                // it, taken from the table's opaque builder.
                get { return CustomBuilderTables.OpaqueConstantBuilder; }
            }

            /// <summary>
            /// Produces the IR values for a tuple constant in field order. The type must be a
            /// struct type, since type.Struct is read without a check. 1 to 7 fields map directly,
            /// exactly 8 fields take the Rest path, and 0 fields or more than 8 throw.
            /// </summary>
            internal static FSharpList<IRValue> BuildStructConstants(IRModuleBuildingContext moduleContext, IRType type, object constant)
            {
                // Converts the field array to an F# list so its length can be tested by walking
                // TailOrNull, one link per field.
                FSharpList<IRStructFieldInfo> fieldInfos = ListModule.OfArray<IRStructFieldInfo>(type.Struct.FieldInfos);
                // A non-null tail means at least one field. An empty field list goes to the "at
                // least one element" exception at the end.
                if (fieldInfos.TailOrNull != null)
                {
                    {
                        FSharpList<IRStructFieldInfo> _fieldInfos = fieldInfos;
                        // Each deeper TailOrNull test adds one to the minimum field count. A count
                        // that fails at depth k, for k from 2 to 8, means the struct has k-1
                        // fields and takes the plain mapping in the matching else.
                        if (_fieldInfos.TailOrNull.TailOrNull != null)
                        {
                            if (_fieldInfos.TailOrNull.TailOrNull.TailOrNull != null)
                            {
                                if (_fieldInfos.TailOrNull.TailOrNull.TailOrNull.TailOrNull != null)
                                {
                                    if (_fieldInfos.TailOrNull.TailOrNull.TailOrNull.TailOrNull.TailOrNull != null)
                                    {
                                        if (_fieldInfos.TailOrNull.TailOrNull.TailOrNull.TailOrNull.TailOrNull.TailOrNull != null)
                                        {
                                            if (_fieldInfos.TailOrNull.TailOrNull.TailOrNull.TailOrNull.TailOrNull.TailOrNull.TailOrNull != null)
                                            {
                                                // Reaching inside this test means there are at least
                                                // eight fields.
                                                if (_fieldInfos.TailOrNull.TailOrNull.TailOrNull.TailOrNull.TailOrNull.TailOrNull.TailOrNull.TailOrNull != null)
                                                {
                                                    // This is the sublist that starts at the eighth
                                                    // field, index 7.
                                                    FSharpList<IRStructFieldInfo> _fieldInfos_1_2 = _fieldInfos.TailOrNull.TailOrNull.TailOrNull.TailOrNull.TailOrNull.TailOrNull.TailOrNull;
                                                    // The sublist has fewer than two items exactly when
                                                    // the struct has exactly eight fields. Nine or more
                                                    // fields throw instead.
                                                    if (_fieldInfos_1_2.TailOrNull.TailOrNull == null)
                                                    {
                                                        // The eighth field is the nested remainder. Only its
                                                        // field type is used, as the struct type for the
                                                        // recursive call.
                                                        IRStructFieldInfo info7 = _fieldInfos_1_2.HeadOrDefault;
                                                        IRStructFieldInfo info6 = _fieldInfos.TailOrNull.TailOrNull.TailOrNull.TailOrNull.TailOrNull.TailOrNull.HeadOrDefault;
                                                        IRStructFieldInfo info5 = _fieldInfos.TailOrNull.TailOrNull.TailOrNull.TailOrNull.TailOrNull.HeadOrDefault;
                                                        IRStructFieldInfo info4 = _fieldInfos.TailOrNull.TailOrNull.TailOrNull.TailOrNull.HeadOrDefault;
                                                        IRStructFieldInfo info3 = _fieldInfos.TailOrNull.TailOrNull.TailOrNull.HeadOrDefault;
                                                        IRStructFieldInfo info2 = _fieldInfos.TailOrNull.TailOrNull.HeadOrDefault;
                                                        IRStructFieldInfo info1 = _fieldInfos.TailOrNull.HeadOrDefault;
                                                        // The seven leading fields are rebuilt into a fresh
                                                        // list so the long-tuple mapper sees exactly them,
                                                        // without the Rest field.
                                                        IRStructFieldInfo info0 = _fieldInfos.HeadOrDefault;
                                                        // The first seven fields are mapped from the
                                                        // constant's properties. The rest value is read from
                                                        // the constant's Rest property and expanded the
                                                        // same way, then appended. For example, ten items
                                                        // give 7 values here plus 3 from the nested tuple.
                                                        // The constant's runtime type must have a Rest
                                                        // property.
                                                        return Operators.op_Append<IRValue>(ListModule.Map<IRStructFieldInfo, IRValue>(new LongTupleItemConstantFunc(moduleContext, constant), FSharpList<IRStructFieldInfo>.Cons(info0, FSharpList<IRStructFieldInfo>.Cons(info1, FSharpList<IRStructFieldInfo>.Cons(info2, FSharpList<IRStructFieldInfo>.Cons(info3, FSharpList<IRStructFieldInfo>.Cons(info4, FSharpList<IRStructFieldInfo>.Cons(info5, FSharpList<IRStructFieldInfo>.Cons(info6, FSharpList<IRStructFieldInfo>.Empty)))))))), BuildStructConstants(moduleContext, info7.fieldType, constant.GetType().GetProperty("Rest").GetGetMethod().Invoke(constant, new object[0])));
                                                    }
                                                    else
                                                        throw new Exception("tuple must me <= 7 elements");
                                                }
                                                else
                                                    return ListModule.Map<IRStructFieldInfo, IRValue>(new ShortTupleItemConstantFunc(moduleContext, constant), fieldInfos);
                                            }
                                            else
                                                return ListModule.Map<IRStructFieldInfo, IRValue>(new ShortTupleItemConstantFunc(moduleContext, constant), fieldInfos);
                                        }
                                        else
                                            return ListModule.Map<IRStructFieldInfo, IRValue>(new ShortTupleItemConstantFunc(moduleContext, constant), fieldInfos);
                                    }
                                    else
                                        return ListModule.Map<IRStructFieldInfo, IRValue>(new ShortTupleItemConstantFunc(moduleContext, constant), fieldInfos);
                                }
                                else
                                    return ListModule.Map<IRStructFieldInfo, IRValue>(new ShortTupleItemConstantFunc(moduleContext, constant), fieldInfos);
                            }
                            else
                                return ListModule.Map<IRStructFieldInfo, IRValue>(new ShortTupleItemConstantFunc(moduleContext, constant), fieldInfos);
                        }
                        else
                            return ListModule.Map<IRStructFieldInfo, IRValue>(new ShortTupleItemConstantFunc(moduleContext, constant), fieldInfos);
                    }
                }
                else
                    throw new Exception("tuple must contains at least one element");
            }

            /// <summary>
            /// Tuple1 to Tuple8 each come in two parts. The public pair is the Type and builder
            /// used for registration, and the internal TupleNType gives only the Type. Tuple8
            /// covers the arity at which BuildStructConstants switches to the Rest recursion.
            /// </summary>
            public static Tuple<Type, ICustomConstantBuilder> Tuple1
            {
                get { return CustomBuilderTables.Tuple1ConstantEntry; }
            }

            /// <summary>
            /// Internal accessor giving just the one-element tuple type held in the table.
            /// </summary>
            internal static Type Tuple1Type
            {
                get { return CustomBuilderTables.Tuple1ConstantType; }
            }

            public static Tuple<Type, ICustomConstantBuilder> Tuple2
            {
                get { return CustomBuilderTables.Tuple2ConstantEntry; }
            }

            /// <summary>
            /// Same pattern as Tuple1Type, for two-element tuples.
            /// </summary>
            internal static Type Tuple2Type
            {
                get { return CustomBuilderTables.Tuple2ConstantType; }
            }

            public static Tuple<Type, ICustomConstantBuilder> Tuple3
            {
                get { return CustomBuilderTables.Tuple3ConstantEntry; }
            }

            internal static Type Tuple3Type
            {
                get { return CustomBuilderTables.Tuple3ConstantType; }
            }

            public static Tuple<Type, ICustomConstantBuilder> Tuple4
            {
                get { return CustomBuilderTables.Tuple4ConstantEntry; }
            }

            internal static Type Tuple4Type
            {
                get { return CustomBuilderTables.Tuple4ConstantType; }
            }

            /// <summary>
            /// Five-element entry, served by the short mapping path in BuildStructConstants.
            /// </summary>
            public static Tuple<Type, ICustomConstantBuilder> Tuple5
            {
                get { return CustomBuilderTables.Tuple5ConstantEntry; }
            }

            internal static Type Tuple5Type
            {
                get { return CustomBuilderTables.Tuple5ConstantType; }
            }

            public static Tuple<Type, ICustomConstantBuilder> Tuple6
            {
                get { return CustomBuilderTables.Tuple6ConstantEntry; }
            }

            internal static Type Tuple6Type
            {
                get { return CustomBuilderTables.Tuple6ConstantType; }
            }

            public static Tuple<Type, ICustomConstantBuilder> Tuple7
            {
                get { return CustomBuilderTables.Tuple7ConstantEntry; }
            }

            internal static Type Tuple7Type
            {
                get { return CustomBuilderTables.Tuple7ConstantType; }
            }

            public static Tuple<Type, ICustomConstantBuilder> Tuple8
            {
                get { return CustomBuilderTables.Tuple8ConstantEntry; }
            }

            /// <summary>
            /// Eight-element type, whose struct has seven item fields plus the Rest field handled
            /// recursively.
            /// </summary>
            internal static Type Tuple8Type
            {
                get { return CustomBuilderTables.Tuple8ConstantType; }
            }

            /// <summary>
            /// Exposes the table's primitive builder list as an F# list of Type and builder pairs.
            /// It is built elsewhere; this getter only returns it.
            /// </summary>
            public static FSharpList<Tuple<Type, ICustomConstantBuilder>> builders
            {
                get { return CustomBuilderTables.PrimitiveConstantBuilderList; }
            }

            /// <summary>
            /// Builder for constants that carry no value. It ignores both the IR type and the
            /// constant object.
            /// </summary>
            [Serializable]
            internal sealed class NopConstantBuilder : ICustomConstantBuilder
            {
                internal NopConstantBuilder()
                {
                }
            
                /// <summary>
                /// Always returns Some, wrapping a nop value, so a unit-like constant never makes
                /// the lookup fail.
                /// </summary>
                public FSharpOption<IRValue> Build(IRModuleBuildingContext moduleContext, IRType type, object constant)
                {
                    return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildNop(moduleContext));
                }
            }

            /// <summary>
            /// The value builders from here down share one pattern. Each ignores the IR type and
            /// unboxes the constant to one exact C# type. A boxed value of another type throws
            /// InvalidCastException, and a null constant throws NullReferenceException.
            /// </summary>
            [Serializable]
            internal sealed class BoolConstantBuilder : ICustomConstantBuilder
            {
                internal BoolConstantBuilder()
                {
                }
            
                public FSharpOption<IRValue> Build(IRModuleBuildingContext moduleContext, IRType type, object constant)
                {
                    // The bool overload of BuildConstant is chosen by the cast, so the constant's
                    // width follows the bool mapping, not the type argument.
                    return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(moduleContext, (bool)constant));
                }
            }

            [Serializable]
            internal sealed class SInt8ConstantBuilder : ICustomConstantBuilder
            {
                internal SInt8ConstantBuilder()
                {
                }
            
                public FSharpOption<IRValue> Build(IRModuleBuildingContext moduleContext, IRType type, object constant)
                {
                    // An sbyte cast is needed because unboxing cannot widen or narrow. For
                    // example, a boxed int 5 passed here throws rather than becoming 5 as sbyte.
                    return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(moduleContext, (sbyte)constant));
                }
            }

            [Serializable]
            internal sealed class UInt8ConstantBuilder : ICustomConstantBuilder
            {
                internal UInt8ConstantBuilder()
                {
                }
            
                public FSharpOption<IRValue> Build(IRModuleBuildingContext moduleContext, IRType type, object constant)
                {
                    // Unboxes as byte, so only a boxed byte is accepted and it becomes an unsigned
                    // 8-bit constant.
                    return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(moduleContext, (byte)constant));
                }
            }

            [Serializable]
            internal sealed class SInt16ConstantBuilder : ICustomConstantBuilder
            {
                internal SInt16ConstantBuilder()
                {
                }
            
                public FSharpOption<IRValue> Build(IRModuleBuildingContext moduleContext, IRType type, object constant)
                {
                    // Unboxes as short, selecting the signed 16-bit overload.
                    return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(moduleContext, (short)constant));
                }
            }

            [Serializable]
            internal sealed class UInt16ConstantBuilder : ICustomConstantBuilder
            {
                internal UInt16ConstantBuilder()
                {
                }
            
                public FSharpOption<IRValue> Build(IRModuleBuildingContext moduleContext, IRType type, object constant)
                {
                    // Unboxes as ushort, selecting the unsigned 16-bit overload.
                    return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(moduleContext, (ushort)constant));
                }
            }

            [Serializable]
            internal sealed class SInt32ConstantBuilder : ICustomConstantBuilder
            {
                internal SInt32ConstantBuilder()
                {
                }
            
                public FSharpOption<IRValue> Build(IRModuleBuildingContext moduleContext, IRType type, object constant)
                {
                    // Unboxes as int, selecting the signed 32-bit overload. A boxed uint or long
                    // throws here instead of being converted.
                    return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(moduleContext, (int)constant));
                }
            }
        }
    }
}
