/*
 * Turns boxed CLR values into IR constant values while an IR module is being built, through small
 * builders that each implement ICustomConstantBuilder and return Some with the built value. The
 * scalar and string builders unbox the value to one fixed CLR type and hand it to
 * IRCommonInstructionBuilder.BuildConstant. The struct tuple builder first reads every tuple item
 * by reflection in BuildStructFieldValues, builds each item through IRConstantBuilder, and then
 * packs the resulting list into one tuple value. The public and internal properties only pass
 * through type and builder pairs, and a builder list, held by Licensing.BuilderRegistry2.
 */
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using System;
using System.Linq;
using static Alea.Constructs;
using static Alea.Builders;

namespace Alea
{
    /// <summary>
    /// Contains custom builders for constants and types.
    /// </summary>
    public static partial class Overrides
    {
        /// <summary>
        /// Contains custom constant builders.
        /// </summary>
        public static partial class CustomConstantBuilders
        {
            /// <summary>
            /// Reads one IR value per field of the IR struct type from the matching property of the
            /// CLR tuple object, keeping the order of irType.Struct.FieldInfos, and recurses into
            /// the eighth field when there are exactly eight fields.
            /// </summary>
            internal static FSharpList<IRValue> BuildStructFieldValues(IRModuleBuildingContext context, IRType irType, object clrTuple)
            {
                // Each field carries its own CLR item index and IR type, so an item is found by
                // that index and not by its position in the list.
                Converter<IRStructFieldInfo, IRValue> buildFieldValue = (item) =>
                {
                    // The index is zero based while tuple properties start at one, so clrIndex 0
                    // reads Item1 and clrIndex 6 reads Item7.
                    var propName = string.Format("Item{0}", item.clrIndex + 1);
                    // The getter is looked up on the runtime type of clrTuple, so any object with
                    // matching public ItemN properties is accepted; a missing property gives a
                    // null that fails on the next call.
                    var itemValue = clrTuple
                        .GetType()
                        .GetProperty(propName)
                        .GetGetMethod()
                        .Invoke(clrTuple, new object[] { });
                    // Each item is built against the field's IR type, so a nested tuple or other
                    // composite item goes back through IRConstantBuilder.
                    return IRConstantBuilder.Instance.Build<object>(context, item.fieldType, itemValue);
                };
                // ListModule.Map takes an F# function, so the C# converter is wrapped before the
                // field lists are mapped.
                var fieldValueBuilder = FSharpFunc<IRStructFieldInfo, IRValue>.FromConverter(buildFieldValue);

                // Field infos are copied into an F# list so that IsEmpty, Length, indexing and Map
                // can be used below.
                var irStructFieldInfos = ListModule.OfArray(irType.Struct.FieldInfos);
                // A struct with no fields gives no tuple items to read, so it is rejected with an
                // exception.
                if (irStructFieldInfos.IsEmpty)
                {
                    throw new Exception(Licensing.StringPool.ReadString(59894));
                }
                // One to seven fields are all read directly; for example three fields with
                // clrIndex 0, 1 and 2 give the values of Item1, Item2 and Item3 in that order.
                if (irStructFieldInfos.Length < 8)
                {
                    return ListModule.Map(fieldValueBuilder, irStructFieldInfos);
                }
                // More than eight fields at one level cannot be handled, because only the eighth
                // field is treated as a nested remainder.
                if (irStructFieldInfos.Length > 8)
                {
                    throw new Exception(Licensing.StringPool.ReadString(59815));
                }

                // With exactly eight fields the first seven are read directly through Item1 to
                // Item7.
                var leadingFieldInfos = ListModule.OfSeq(irStructFieldInfos.Take(7));
                // The eighth field is not read as Item8; its IR type describes the nested
                // remainder and is passed to the recursive call.
                var restFieldInfo = irStructFieldInfos[7];
                // The remainder object is read from a single named property of the tuple, and its
                // fields are then flattened by the same method.
                var restValue = clrTuple
                    .GetType()
                    .GetProperty(Licensing.StringPool.ReadString(59806))
                    .GetGetMethod()
                    .Invoke(clrTuple, new object[] { });
                // The direct values come first and the remainder's values follow, giving one flat
                // list; for example eight fields whose eighth field type has three fields yield 7
                // + 3 = 10 values.
                return ListModule.Append(
                    ListModule.Map(fieldValueBuilder, leadingFieldInfos),
                    BuildStructFieldValues(context, restFieldInfo.fieldType, restValue));
            }

            /// <summary>
            /// A builder for tuples.
            /// </summary>
            public static Tuple<Type, ICustomConstantBuilder> Tuple1
            {
                // Public type and builder pair taken unchanged from the shared registry; each
                // TupleN property follows this same pattern with its own registry entry.
                get { return Licensing.BuilderRegistry2.ConstantBuilderPair14; }
            }

            internal static Type Tuple1Type
            {
                // Internal counterpart that returns only a Type entry from the same registry.
                get { return Licensing.BuilderRegistry2.ManagedType11; }
            }

            /// <summary>
            /// A builder for tuples.
            /// </summary>
            public static Tuple<Type, ICustomConstantBuilder> Tuple2
            {
                get { return Licensing.BuilderRegistry2.ConstantBuilderPair15; }
            }

            internal static Type Tuple2Type
            {
                get { return Licensing.BuilderRegistry2.ManagedType12; }
            }

            /// <summary>
            /// A builder for tuples.
            /// </summary>
            public static Tuple<Type, ICustomConstantBuilder> Tuple3
            {
                get { return Licensing.BuilderRegistry2.ConstantBuilderPair16; }
            }

            internal static Type Tuple3Type
            {
                get { return Licensing.BuilderRegistry2.ManagedType13; }
            }

            /// <summary>
            /// A builder for tuples.
            /// </summary>
            public static Tuple<Type, ICustomConstantBuilder> Tuple4
            {
                get { return Licensing.BuilderRegistry2.ConstantBuilderPair17; }
            }

            internal static Type Tuple4Type
            {
                get { return Licensing.BuilderRegistry2.ManagedType14; }
            }

            /// <summary>
            /// A builder for tuples.
            /// </summary>
            public static Tuple<Type, ICustomConstantBuilder> Tuple5
            {
                get { return Licensing.BuilderRegistry2.ConstantBuilderPair18; }
            }

            internal static Type Tuple5Type
            {
                get { return Licensing.BuilderRegistry2.ManagedType15; }
            }

            /// <summary>
            /// A builder for tuples.
            /// </summary>
            public static Tuple<Type, ICustomConstantBuilder> Tuple6
            {
                get { return Licensing.BuilderRegistry2.ConstantBuilderPair19; }
            }

            internal static Type Tuple6Type
            {
                get { return Licensing.BuilderRegistry2.ManagedType16; }
            }

            /// <summary>
            /// A builder for tuples.
            /// </summary>
            public static Tuple<Type, ICustomConstantBuilder> Tuple7
            {
                get { return Licensing.BuilderRegistry2.ConstantBuilderPair20; }
            }

            internal static Type Tuple7Type
            {
                get { return Licensing.BuilderRegistry2.ManagedType17; }
            }

            /// <summary>
            /// A builder for tuples.
            /// </summary>
            public static Tuple<Type, ICustomConstantBuilder> Tuple8
            {
                get { return Licensing.BuilderRegistry2.ConstantBuilderPair21; }
            }

            internal static Type Tuple8Type
            {
                get { return Licensing.BuilderRegistry2.ManagedType18; }
            }

            /// <summary>
            /// The builders.
            /// </summary>
            public static FSharpList<Tuple<Type, ICustomConstantBuilder>> builders
            {
                // The full list of type and builder pairs, also read unchanged from the registry.
                get { return Licensing.BuilderRegistry2.ConstantBuilderPairList; }
            }

            internal sealed class NopConstantBuilder : ICustomConstantBuilder
            {
                /// <summary>
                /// Ignores both irType and value and always returns a nop instruction, so any input
                /// value, null included, gives the same kind of result.
                /// </summary>
                FSharpOption<IRValue> ICustomConstantBuilder.Build(IRModuleBuildingContext context, IRType irType, object value)
                {
                    return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildNop(context));
                }
            }

            internal sealed class BoolConstantBuilder : ICustomConstantBuilder
            {
                FSharpOption<IRValue> ICustomConstantBuilder.Build(IRModuleBuildingContext context, IRType irType, object value)
                {
                    // Unboxing needs the boxed value to be exactly a bool; a null value or a
                    // different type throws instead of being converted. The numeric builders below
                    // follow this rule as well.
                    return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(context, (bool)value));
                }
            }

            internal sealed class SByteConstantBuilder : ICustomConstantBuilder
            {
                FSharpOption<IRValue> ICustomConstantBuilder.Build(IRModuleBuildingContext context, IRType irType, object value)
                {
                    // The IR type argument is not checked here; only the unboxed sbyte decides
                    // which constant is built.
                    return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(context, (sbyte)value));
                }
            }

            internal sealed class ByteConstantBuilder : ICustomConstantBuilder
            {
                FSharpOption<IRValue> ICustomConstantBuilder.Build(IRModuleBuildingContext context, IRType irType, object value)
                {
                    return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(context, (byte)value));
                }
            }

            internal sealed class Int16ConstantBuilder : ICustomConstantBuilder
            {
                FSharpOption<IRValue> ICustomConstantBuilder.Build(IRModuleBuildingContext context, IRType irType, object value)
                {
                    // A boxed int is not narrowed to short; the unbox cast throws
                    // InvalidCastException.
                    return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(context, (short)value));
                }
            }

            internal sealed class UInt16ConstantBuilder : ICustomConstantBuilder
            {
                FSharpOption<IRValue> ICustomConstantBuilder.Build(IRModuleBuildingContext context, IRType irType, object value)
                {
                    return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(context, (ushort)value));
                }
            }

            internal sealed class Int32ConstantBuilder : ICustomConstantBuilder
            {
                FSharpOption<IRValue> ICustomConstantBuilder.Build(IRModuleBuildingContext context, IRType irType, object value)
                {
                    return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(context, (int)value));
                }
            }

            internal sealed class UInt32ConstantBuilder : ICustomConstantBuilder
            {
                FSharpOption<IRValue> ICustomConstantBuilder.Build(IRModuleBuildingContext context, IRType irType, object value)
                {
                    return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(context, (uint)value));
                }
            }

            internal sealed class Int64ConstantBuilder : ICustomConstantBuilder
            {
                FSharpOption<IRValue> ICustomConstantBuilder.Build(IRModuleBuildingContext context, IRType irType, object value)
                {
                    // Unboxing does not widen either, so a boxed int given to this builder throws
                    // instead of becoming a long.
                    return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(context, (long)value));
                }
            }

            internal sealed class UInt64ConstantBuilder : ICustomConstantBuilder
            {
                FSharpOption<IRValue> ICustomConstantBuilder.Build(IRModuleBuildingContext context, IRType irType, object value)
                {
                    return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(context, (ulong)value));
                }
            }

            internal sealed class SingleConstantBuilder : ICustomConstantBuilder
            {
                FSharpOption<IRValue> ICustomConstantBuilder.Build(IRModuleBuildingContext context, IRType irType, object value)
                {
                    // A boxed double is rejected here because only an exact float unboxes.
                    return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(context, (float)value));
                }
            }

            internal sealed class DoubleConstantBuilder : ICustomConstantBuilder
            {
                FSharpOption<IRValue> ICustomConstantBuilder.Build(IRModuleBuildingContext context, IRType irType, object value)
                {
                    return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(context, (double)value));
                }
            }

            internal sealed class StringConstantBuilder : ICustomConstantBuilder
            {
                FSharpOption<IRValue> ICustomConstantBuilder.Build(IRModuleBuildingContext context, IRType irType, object value)
                {
                    // This is a reference cast rather than an unbox, so a null value passes
                    // through to BuildConstant while a non-string value throws.
                    return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(context, (string)value));
                }
            }

            internal sealed class StructTupleConstantBuilder : ICustomConstantBuilder
            {
                FSharpOption<IRValue> ICustomConstantBuilder.Build(IRModuleBuildingContext context, IRType irType, object value)
                {
                    // All item values are built first, so any failure in BuildStructFieldValues,
                    // such as an empty or too wide struct, is thrown before a tuple instruction is
                    // made.
                    var fieldValues = BuildStructFieldValues(context, irType, value);
                    // The flat list of field values is turned into one IR tuple value.
                    return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildTupleValue(context, fieldValues));
                }
            }
        }

        /// <summary>
        /// Contains custom type builders.
        /// </summary>
        public static partial class CustomTypeBuilders
        {
            /// <summary>
            /// The builder for the unit type.
            /// </summary>
            public static Tuple<Type, ICustomTypeBuilder> Unit
            {
                // Type builder pair for the unit type, read unchanged from the same registry as
                // the constant builders.
                get { return Licensing.BuilderRegistry2.TypeBuilderPair1; }
            }
        }
    }
}
