/*
 * Exposes named static properties that each return a field of BuilderRegistry2, mostly pairs of a
 * CLR Type and an ICustomTypeBuilder, and defines the builder classes that turn a CLR type into an
 * IR type. Every Build method reads the IRContext from the module building context, creates one IR
 * type object in it, and wraps it in Some, so none of them returns None. The integer builders take
 * the arguments for IRIntegerType from EmbeddedData at fixed offsets, and the two pointer-sized
 * builders pick between two offset pairs based on the compile options' address size. None of the
 * Build methods looks at typeContext or at the type argument, so each builder gives the same kind
 * of result for any CLR type it is handed.
 */
using static Alea.Builders;
using static Alea.Constructs;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using System;
using Licensing;

namespace Alea
{
    public static partial class Overrides
    {
        public static partial class CustomTypeBuilders
        {
            /// <summary>
            /// Each property is a read-only pass-through with no field of its own, so every read
            /// returns whatever the matching BuilderRegistry2 member holds at that moment. Changing
            /// which builder backs a name means changing BuilderRegistry2, not this class.
            /// </summary>
            public static Tuple<Type, ICustomTypeBuilder> Void { get { return BuilderRegistry2.TypeBuilderPair2; } }

            public static Tuple<Type, ICustomTypeBuilder> Bool { get { return BuilderRegistry2.TypeBuilderPair3; } }

            public static Tuple<Type, ICustomTypeBuilder> SInt8 { get { return BuilderRegistry2.TypeBuilderPair4; } }

            public static Tuple<Type, ICustomTypeBuilder> UInt8 { get { return BuilderRegistry2.TypeBuilderPair5; } }

            public static Tuple<Type, ICustomTypeBuilder> SInt16 { get { return BuilderRegistry2.TypeBuilderPair6; } }

            public static Tuple<Type, ICustomTypeBuilder> UInt16 { get { return BuilderRegistry2.TypeBuilderPair7; } }

            public static Tuple<Type, ICustomTypeBuilder> SInt32 { get { return BuilderRegistry2.TypeBuilderPair8; } }

            public static Tuple<Type, ICustomTypeBuilder> UInt32 { get { return BuilderRegistry2.TypeBuilderPair9; } }

            public static Tuple<Type, ICustomTypeBuilder> SInt64 { get { return BuilderRegistry2.TypeBuilderPair10; } }

            public static Tuple<Type, ICustomTypeBuilder> UInt64 { get { return BuilderRegistry2.TypeBuilderPair11; } }

            public static Tuple<Type, ICustomTypeBuilder> SIntPtr { get { return BuilderRegistry2.TypeBuilderPair12; } }

            public static Tuple<Type, ICustomTypeBuilder> UIntPtr { get { return BuilderRegistry2.TypeBuilderPair13; } }

            public static Tuple<Type, ICustomTypeBuilder> Single { get { return BuilderRegistry2.TypeBuilderPair14; } }

            public static Tuple<Type, ICustomTypeBuilder> Double { get { return BuilderRegistry2.TypeBuilderPair15; } }

            public static Tuple<Type, ICustomTypeBuilder> String { get { return BuilderRegistry2.TypeBuilderPair16; } }

            /// <summary>
            /// The F# ref and function entries come with internal companions that expose only a
            /// Type, for callers inside the assembly that need the type without its builder.
            /// </summary>
            public static Tuple<Type, ICustomTypeBuilder> FSharpRef { get { return BuilderRegistry2.TypeBuilderPair17; } }

            internal static Type FSharpRefType { get { return BuilderRegistry2.ManagedType1; } }

            public static Tuple<Type, ICustomTypeBuilder> FSharpFunc { get { return BuilderRegistry2.TypeBuilderPair18; } }

            internal static Type FSharpFuncType { get { return BuilderRegistry2.ManagedType2; } }

            /// <summary>
            /// Unlike the neighbouring members, this returns a bare builder with no Type attached,
            /// so one builder instance can serve several tuple types rather than being bound to a
            /// single one.
            /// </summary>
            public static ICustomTypeBuilder TupleBuilder { get { return BuilderRegistry2.TypeBuilder; } }

            /// <summary>
            /// Tuple1 through Tuple8 follow the same pattern as the F# entries: a public pair plus
            /// an internal Type-only accessor, each forwarding to its own BuilderRegistry2 member.
            /// </summary>
            public static Tuple<Type, ICustomTypeBuilder> Tuple1 { get { return BuilderRegistry2.TypeBuilderPair19; } }

            internal static Type Tuple1Type { get { return BuilderRegistry2.ManagedType3; } }

            public static Tuple<Type, ICustomTypeBuilder> Tuple2 { get { return BuilderRegistry2.TypeBuilderPair20; } }

            internal static Type Tuple2Type { get { return BuilderRegistry2.ManagedType4; } }

            public static Tuple<Type, ICustomTypeBuilder> Tuple3 { get { return BuilderRegistry2.TypeBuilderPair21; } }

            internal static Type Tuple3Type { get { return BuilderRegistry2.ManagedType5; } }

            public static Tuple<Type, ICustomTypeBuilder> Tuple4 { get { return BuilderRegistry2.TypeBuilderPair22; } }

            internal static Type Tuple4Type { get { return BuilderRegistry2.ManagedType6; } }

            public static Tuple<Type, ICustomTypeBuilder> Tuple5 { get { return BuilderRegistry2.TypeBuilderPair23; } }

            internal static Type Tuple5Type { get { return BuilderRegistry2.ManagedType7; } }

            public static Tuple<Type, ICustomTypeBuilder> Tuple6 { get { return BuilderRegistry2.TypeBuilderPair24; } }

            internal static Type Tuple6Type { get { return BuilderRegistry2.ManagedType8; } }

            public static Tuple<Type, ICustomTypeBuilder> Tuple7 { get { return BuilderRegistry2.TypeBuilderPair25; } }

            internal static Type Tuple7Type { get { return BuilderRegistry2.ManagedType9; } }

            public static Tuple<Type, ICustomTypeBuilder> Tuple8 { get { return BuilderRegistry2.TypeBuilderPair26; } }

            internal static Type Tuple8Type { get { return BuilderRegistry2.ManagedType10; } }

            /// <summary>
            /// An F# immutable list of pairs; callers get the registry's list itself, and since
            /// FSharpList cannot be modified in place, reading it cannot alter the registry.
            /// </summary>
            public static FSharpList<Tuple<Type, ICustomTypeBuilder>> builders { get { return BuilderRegistry2.TypeBuilderPairList; } }

            /// <summary>
            /// Builds an IRVoidType regardless of the CLR type passed in.
            /// </summary>
            internal sealed class VoidTypeBuilder : ICustomTypeBuilder
            {
                /// <summary>
                /// The explicit interface implementation means Build can only be called through an
                /// ICustomTypeBuilder reference, not on the concrete class.
                /// </summary>
                FSharpOption<IRType> ICustomTypeBuilder.Build(IRModuleBuildingContext buildingContext, IRTypeBuilderContext typeContext, Type type)
                {
                    var context = buildingContext.IRContext;
                    var this_1 = new IRVoidType(context);
                    return FSharpOption<IRType>.Some(this_1);
                }
            }

            /// <summary>
            /// Produces exactly the same IR type as VoidTypeBuilder, so both entry points end up
            /// with an IRVoidType in the current IRContext.
            /// </summary>
            internal sealed class UnitTypeBuilder : ICustomTypeBuilder
            {
                FSharpOption<IRType> ICustomTypeBuilder.Build(IRModuleBuildingContext buildingContext, IRTypeBuilderContext typeContext, Type type)
                {
                    var context = buildingContext.IRContext;
                    var this_1 = new IRVoidType(context);
                    return FSharpOption<IRType>.Some(this_1);
                }
            }

            /// <summary>
            /// Maps to an IRBoolType created in the building context's IRContext.
            /// </summary>
            internal sealed class BoolTypeBuilder : ICustomTypeBuilder
            {
                FSharpOption<IRType> ICustomTypeBuilder.Build(IRModuleBuildingContext buildingContext, IRTypeBuilderContext typeContext, Type type)
                {
                    var context = buildingContext.IRContext;
                    var this_1 = new IRBoolType(context);
                    return FSharpOption<IRType>.Some(this_1);
                }
            }

            /// <summary>
            /// The integer builders differ only in the offsets they read. Each reads two
            /// consecutive 32-bit values, at offsets n and n+4, and the next builder starts at n+8,
            /// so the stored pairs sit back to back.
            /// </summary>
            internal sealed class Int8TypeBuilder : ICustomTypeBuilder
            {
                FSharpOption<IRType> ICustomTypeBuilder.Build(IRModuleBuildingContext buildingContext, IRTypeBuilderContext typeContext, Type type)
                {
                    var context = buildingContext.IRContext;
                    // The second read becomes a bool by comparison with zero: if the stored value
                    // is 0 the argument is false, and any other value, such as 1 or -1, gives
                    // true.
                    var this_1 = new IRIntegerType(context, EmbeddedData.ReadInt32(96496), EmbeddedData.ReadInt32(96500) != 0);
                    return FSharpOption<IRType>.Some(this_1);
                }
            }

            internal sealed class UInt8TypeBuilder : ICustomTypeBuilder
            {
                FSharpOption<IRType> ICustomTypeBuilder.Build(IRModuleBuildingContext buildingContext, IRTypeBuilderContext typeContext, Type type)
                {
                    var context = buildingContext.IRContext;
                    var this_1 = new IRIntegerType(context, EmbeddedData.ReadInt32(96504), EmbeddedData.ReadInt32(96508) != 0);
                    return FSharpOption<IRType>.Some(this_1);
                }
            }

            internal sealed class Int16TypeBuilder : ICustomTypeBuilder
            {
                FSharpOption<IRType> ICustomTypeBuilder.Build(IRModuleBuildingContext buildingContext, IRTypeBuilderContext typeContext, Type type)
                {
                    var context = buildingContext.IRContext;
                    var this_1 = new IRIntegerType(context, EmbeddedData.ReadInt32(96512), EmbeddedData.ReadInt32(96516) != 0);
                    return FSharpOption<IRType>.Some(this_1);
                }
            }

            internal sealed class UInt16TypeBuilder : ICustomTypeBuilder
            {
                FSharpOption<IRType> ICustomTypeBuilder.Build(IRModuleBuildingContext buildingContext, IRTypeBuilderContext typeContext, Type type)
                {
                    var context = buildingContext.IRContext;
                    var this_1 = new IRIntegerType(context, EmbeddedData.ReadInt32(96520), EmbeddedData.ReadInt32(96524) != 0);
                    return FSharpOption<IRType>.Some(this_1);
                }
            }

            internal sealed class Int32TypeBuilder : ICustomTypeBuilder
            {
                FSharpOption<IRType> ICustomTypeBuilder.Build(IRModuleBuildingContext buildingContext, IRTypeBuilderContext typeContext, Type type)
                {
                    var context = buildingContext.IRContext;
                    var this_1 = new IRIntegerType(context, EmbeddedData.ReadInt32(96528), EmbeddedData.ReadInt32(96532) != 0);
                    return FSharpOption<IRType>.Some(this_1);
                }
            }

            internal sealed class UInt32TypeBuilder : ICustomTypeBuilder
            {
                FSharpOption<IRType> ICustomTypeBuilder.Build(IRModuleBuildingContext buildingContext, IRTypeBuilderContext typeContext, Type type)
                {
                    var context = buildingContext.IRContext;
                    var this_1 = new IRIntegerType(context, EmbeddedData.ReadInt32(96536), EmbeddedData.ReadInt32(96540) != 0);
                    return FSharpOption<IRType>.Some(this_1);
                }
            }

            internal sealed class Int64TypeBuilder : ICustomTypeBuilder
            {
                FSharpOption<IRType> ICustomTypeBuilder.Build(IRModuleBuildingContext buildingContext, IRTypeBuilderContext typeContext, Type type)
                {
                    var context = buildingContext.IRContext;
                    var this_1 = new IRIntegerType(context, EmbeddedData.ReadInt32(96544), EmbeddedData.ReadInt32(96548) != 0);
                    return FSharpOption<IRType>.Some(this_1);
                }
            }

            internal sealed class UInt64TypeBuilder : ICustomTypeBuilder
            {
                FSharpOption<IRType> ICustomTypeBuilder.Build(IRModuleBuildingContext buildingContext, IRTypeBuilderContext typeContext, Type type)
                {
                    var context = buildingContext.IRContext;
                    var this_1 = new IRIntegerType(context, EmbeddedData.ReadInt32(96552), EmbeddedData.ReadInt32(96556) != 0);
                    return FSharpOption<IRType>.Some(this_1);
                }
            }

            /// <summary>
            /// Unlike the fixed-size builders, this result depends on the compile options, so the
            /// same CLR type can yield different IR integer types in modules built with different
            /// address sizes.
            /// </summary>
            internal sealed class IntPtrTypeBuilder : ICustomTypeBuilder
            {
                FSharpOption<IRType> ICustomTypeBuilder.Build(IRModuleBuildingContext buildingContext, IRTypeBuilderContext typeContext, Type type)
                {
                    // Declared before the branch and assigned in each arm; both arms read the same
                    // IRContext, so only the two integer arguments differ between them.
                    IRContext context;

                    // AddressSize is compared through its Tag, the integer case index of an F#
                    // union. Any tag other than the stored one, including tags of cases added
                    // later, falls into the else arm.
                    if (buildingContext.CompileOptions.AddressSize.Tag == EmbeddedData.ReadInt32(96560))
                    {
                        context = buildingContext.IRContext;
                        // Arguments for the branch whose tag matches, read from offsets 96564 and
                        // 96568.
                        var this_1 = new IRIntegerType(context, EmbeddedData.ReadInt32(96564), EmbeddedData.ReadInt32(96568) != 0);
                        return FSharpOption<IRType>.Some(this_1);
                    }
                    else
                    {
                        context = buildingContext.IRContext;
                        // Arguments for every other address-size tag, read from the next pair of
                        // offsets.
                        var this_1 = new IRIntegerType(context, EmbeddedData.ReadInt32(96572), EmbeddedData.ReadInt32(96576) != 0);
                        return FSharpOption<IRType>.Some(this_1);
                    }
                }
            }

            /// <summary>
            /// Same two-way choice as IntPtrTypeBuilder but with its own block of five offsets,
            /// 96580 through 96596. The tag being compared and both argument pairs can therefore
            /// differ from the signed variant, and changing one builder leaves the other untouched.
            /// </summary>
            internal sealed class UIntPtrTypeBuilder : ICustomTypeBuilder
            {
                FSharpOption<IRType> ICustomTypeBuilder.Build(IRModuleBuildingContext buildingContext, IRTypeBuilderContext typeContext, Type type)
                {
                    IRContext context;

                    // Like the signed builder, only an exact tag match takes the first arm; all
                    // other address sizes use the else arm.
                    if (buildingContext.CompileOptions.AddressSize.Tag == EmbeddedData.ReadInt32(96580))
                    {
                        context = buildingContext.IRContext;
                        var this_1 = new IRIntegerType(context, EmbeddedData.ReadInt32(96584), EmbeddedData.ReadInt32(96588) != 0);
                        return FSharpOption<IRType>.Some(this_1);
                    }
                    else
                    {
                        context = buildingContext.IRContext;
                        var this_1 = new IRIntegerType(context, EmbeddedData.ReadInt32(96592), EmbeddedData.ReadInt32(96596) != 0);
                        return FSharpOption<IRType>.Some(this_1);
                    }
                }
            }
        }
    }
}
