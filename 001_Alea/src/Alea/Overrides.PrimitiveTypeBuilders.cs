/*
 * Maps .NET and F# types to IR types for module building by pairing each type with an
 * ICustomTypeBuilder whose Build method returns the matching IR type from the module context's
 * IRContext. The pairs are cached in static fields, exposed through read-only properties and
 * gathered into one immutable F# list, builders, for use as a lookup registry. Integer builders
 * encode width and signedness as IRIntegerType arguments. The pointer-sized builders read the
 * target platform, so their result depends on the context passed to Build rather than on the .NET
 * type.
 */
namespace Alea
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Core;

    using Alea;
    using static Alea.Builders;
    using Alea.IL;
    using static Alea.Constructs;

    public static partial class Overrides
    {
        public static partial class CustomTypeBuilders
        {
            /// <summary>
            /// Each registry entry pairs the .NET type to match with the builder instance that
            /// handles it; the explicit cast to ICustomTypeBuilder makes Tuple.Create infer the
            /// interface as the second type argument, so every entry has the same tuple type and
            /// can go into one list.
            /// </summary>
            private static readonly Tuple<Type, ICustomTypeBuilder> sInt64 = Tuple.Create(typeof(System.Int64), (ICustomTypeBuilder)new BuilderInt64());
            private static readonly Tuple<Type, ICustomTypeBuilder> uInt64 = Tuple.Create(typeof(System.UInt64), (ICustomTypeBuilder)new BuilderUInt64());
            private static readonly Tuple<Type, ICustomTypeBuilder> sIntPtr = Tuple.Create(typeof(System.IntPtr), (ICustomTypeBuilder)new BuilderIntPtr());
            private static readonly Tuple<Type, ICustomTypeBuilder> uIntPtr = Tuple.Create(typeof(System.UIntPtr), (ICustomTypeBuilder)new BuilderUIntPtr());
            /// <summary>
            /// The constructor arguments to BuilderSingle and BuilderDouble are passed as given;
            /// their meaning is defined by those classes, not here.
            /// </summary>
            private static readonly Tuple<Type, ICustomTypeBuilder> single = Tuple.Create(typeof(System.Single), (ICustomTypeBuilder)new BuilderSingle(0, false));
            private static readonly Tuple<Type, ICustomTypeBuilder> @double = Tuple.Create(typeof(System.Double), (ICustomTypeBuilder)new BuilderDouble(0, false));
            private static readonly Tuple<Type, ICustomTypeBuilder> @string = Tuple.Create(typeof(System.String), (ICustomTypeBuilder)new BuilderString());
            /// <summary>
            /// The key is the open generic definition FSharpRef&lt;&gt;, not a constructed form
            /// such as FSharpRef&lt;int&gt;, so whatever consults the registry must compare against
            /// generic type definitions to reach this builder; the same holds for
            /// FSharpFunc&lt;,&gt; and the Tuple&lt;&gt; keys below.
            /// </summary>
            private static readonly Tuple<Type, ICustomTypeBuilder> fSharpRef = Tuple.Create(typeof(FSharpRef<>), (ICustomTypeBuilder)new BuilderFSharpRef());
            private static readonly Tuple<Type, ICustomTypeBuilder> fSharpFunc = Tuple.Create(typeof(FSharpFunc<,>), (ICustomTypeBuilder)new BuilderFSharpFunc());
            /// <summary>
            /// A standalone BuilderTuple instance, exposed as TupleBuilder; it is a separate object
            /// from the instances held by tuple1 to tuple8, which each create their own.
            /// </summary>
            private static readonly ICustomTypeBuilder tupleBuilder = new BuilderTuple();
            /// <summary>
            /// One entry per System.Tuple arity from one to eight, all handled by BuilderTuple;
            /// Tuple&lt;,,,,,,,&gt; is the form whose last argument nests further tuples for larger
            /// arities.
            /// </summary>
            private static readonly Tuple<Type, ICustomTypeBuilder> tuple1 = Tuple.Create(typeof(Tuple<>), new BuilderTuple() as ICustomTypeBuilder);
            private static readonly Tuple<Type, ICustomTypeBuilder> tuple2 = Tuple.Create(typeof(Tuple<,>), new BuilderTuple() as ICustomTypeBuilder);
            private static readonly Tuple<Type, ICustomTypeBuilder> tuple3 = Tuple.Create(typeof(Tuple<,,>), new BuilderTuple() as ICustomTypeBuilder);
            private static readonly Tuple<Type, ICustomTypeBuilder> tuple4 = Tuple.Create(typeof(Tuple<,,,>), new BuilderTuple() as ICustomTypeBuilder);
            private static readonly Tuple<Type, ICustomTypeBuilder> tuple5 = Tuple.Create(typeof(Tuple<,,,,>), new BuilderTuple() as ICustomTypeBuilder);
            private static readonly Tuple<Type, ICustomTypeBuilder> tuple6 = Tuple.Create(typeof(Tuple<,,,,,>), new BuilderTuple() as ICustomTypeBuilder);
            private static readonly Tuple<Type, ICustomTypeBuilder> tuple7 = Tuple.Create(typeof(Tuple<,,,,,,>), new BuilderTuple() as ICustomTypeBuilder);
            private static readonly Tuple<Type, ICustomTypeBuilder> tuple8 = Tuple.Create(typeof(Tuple<,,,,,,,>), new BuilderTuple() as ICustomTypeBuilder);
            /// <summary>
            /// Static field initializers run in textual order, so this list must stay below every
            /// field it names; moved above them, it would capture null entries. It holds seventeen
            /// pairs, and a builder added above only becomes part of builders if its field is
            /// listed here too.
            /// </summary>
            private static readonly FSharpList<Tuple<Type, ICustomTypeBuilder>> builderList = ListModule.OfSeq(new List<Tuple<Type, ICustomTypeBuilder>>
            {
                sInt64, uInt64, sIntPtr, uIntPtr, single, @double, @string, fSharpRef, fSharpFunc,
                tuple1, tuple2, tuple3, tuple4, tuple5, tuple6, tuple7, tuple8,
            });

            /// <summary>
            /// Each property returns the same cached pair on every call, so callers share one
            /// builder instance per type.
            /// </summary>
            public static Tuple<Type, ICustomTypeBuilder> SInt64
            {
                get { return sInt64; }
            }

            public static Tuple<Type, ICustomTypeBuilder> UInt64
            {
                get { return uInt64; }
            }

            public static Tuple<Type, ICustomTypeBuilder> SIntPtr
            {
                get { return sIntPtr; }
            }

            public static Tuple<Type, ICustomTypeBuilder> UIntPtr
            {
                get { return uIntPtr; }
            }

            public static Tuple<Type, ICustomTypeBuilder> Single
            {
                get { return single; }
            }

            public static Tuple<Type, ICustomTypeBuilder> Double
            {
                get { return @double; }
            }

            public static Tuple<Type, ICustomTypeBuilder> String
            {
                get { return @string; }
            }

            public static Tuple<Type, ICustomTypeBuilder> FSharpRef
            {
                get { return fSharpRef; }
            }

            public static Tuple<Type, ICustomTypeBuilder> FSharpFunc
            {
                get { return fSharpFunc; }
            }

            /// <summary>
            /// Returns the bare builder rather than a type pair, for callers that already know they
            /// hold a tuple type.
            /// </summary>
            public static ICustomTypeBuilder TupleBuilder
            {
                get { return tupleBuilder; }
            }

            public static Tuple<Type, ICustomTypeBuilder> Tuple1
            {
                get { return tuple1; }
            }
                
            public static Tuple<Type, ICustomTypeBuilder> Tuple2
            {
                get { return tuple2; }
            }

            public static Tuple<Type, ICustomTypeBuilder> Tuple3
            {
                get { return tuple3; }
            }

            public static Tuple<Type, ICustomTypeBuilder> Tuple4
            {
                get { return tuple4; }
            }

            public static Tuple<Type, ICustomTypeBuilder> Tuple5
            {
                get { return tuple5; }
            }

            public static Tuple<Type, ICustomTypeBuilder> Tuple6
            {
                get { return tuple6; }
            }

            public static Tuple<Type, ICustomTypeBuilder> Tuple7
            {
                get { return tuple7; }
            }

            public static Tuple<Type, ICustomTypeBuilder> Tuple8
            {
                get { return tuple8; }
            }

            /// <summary>
            /// The immutable F# list built from the seventeen registry pairs, in the order they are
            /// listed in builderList.
            /// </summary>
            public static FSharpList<Tuple<Type, ICustomTypeBuilder>> builders
            {
                get { return builderList; }
            }

            /// <summary>
            /// Each builder below ignores typeCtx and the type argument and derives its result only
            /// from ctx, always returning Some, never None.
            /// </summary>
            internal sealed class BuilderVoid : ICustomTypeBuilder
            {
                FSharpOption<IRType> ICustomTypeBuilder.Build(IRModuleBuildingContext ctx, IRTypeBuilderContext typeCtx, Type type)
                {
                    IRContext c = ctx.IRContext;
                    return FSharpOption<IRType>.Some(IRVoidType.Create(c));
                }
            }

            /// <summary>
            /// F# unit has no runtime value to carry, so it maps to the same IR void type as
            /// System.Void.
            /// </summary>
            internal sealed class BuilderUnit : ICustomTypeBuilder
            {
                FSharpOption<IRType> ICustomTypeBuilder.Build(IRModuleBuildingContext ctx, IRTypeBuilderContext typeCtx, Type type)
                {
                    IRContext c = ctx.IRContext;
                    return FSharpOption<IRType>.Some(IRVoidType.Create(c));
                }
            }

            /// <summary>
            /// Boolean gets the dedicated IR boolean type rather than an integer of some width.
            /// </summary>
            internal sealed class BuilderBoolean : ICustomTypeBuilder
            {
                FSharpOption<IRType> ICustomTypeBuilder.Build(IRModuleBuildingContext ctx, IRTypeBuilderContext typeCtx, Type type)
                {
                    IRContext c = ctx.IRContext;
                    return FSharpOption<IRType>.Some(IRBooleanType.Create(c));
                }
            }

            /// <summary>
            /// IRIntegerType.Create takes the bit width and a signedness flag; for example, sbyte
            /// gives (8, true) and byte gives (8, false), and the same pattern continues through
            /// 16, 32 and 64 bits below.
            /// </summary>
            internal sealed class BuilderSByte : ICustomTypeBuilder
            {
                FSharpOption<IRType> ICustomTypeBuilder.Build(IRModuleBuildingContext ctx, IRTypeBuilderContext typeCtx, Type type)
                {
                    IRContext c = ctx.IRContext;
                    return FSharpOption<IRType>.Some(IRIntegerType.Create(c, 8, true));
                }
            }

            internal sealed class BuilderByte : ICustomTypeBuilder
            {
                FSharpOption<IRType> ICustomTypeBuilder.Build(IRModuleBuildingContext ctx, IRTypeBuilderContext typeCtx, Type type)
                {
                    IRContext c = ctx.IRContext;
                    return FSharpOption<IRType>.Some(IRIntegerType.Create(c, 8, false));
                }
            }

            internal sealed class BuilderInt16 : ICustomTypeBuilder
            {
                FSharpOption<IRType> ICustomTypeBuilder.Build(IRModuleBuildingContext ctx, IRTypeBuilderContext typeCtx, Type type)
                {
                    IRContext c = ctx.IRContext;
                    return FSharpOption<IRType>.Some(IRIntegerType.Create(c, 16, true));
                }
            }

            internal sealed class BuilderUInt16 : ICustomTypeBuilder
            {
                FSharpOption<IRType> ICustomTypeBuilder.Build(IRModuleBuildingContext ctx, IRTypeBuilderContext typeCtx, Type type)
                {
                    IRContext c = ctx.IRContext;
                    return FSharpOption<IRType>.Some(IRIntegerType.Create(c, 16, false));
                }
            }

            internal sealed class BuilderInt32 : ICustomTypeBuilder
            {
                FSharpOption<IRType> ICustomTypeBuilder.Build(IRModuleBuildingContext ctx, IRTypeBuilderContext typeCtx, Type type)
                {
                    IRContext c = ctx.IRContext;
                    return FSharpOption<IRType>.Some(IRIntegerType.Create(c, 32, true));
                }
            }

            internal sealed class BuilderUInt32 : ICustomTypeBuilder
            {
                FSharpOption<IRType> ICustomTypeBuilder.Build(IRModuleBuildingContext ctx, IRTypeBuilderContext typeCtx, Type type)
                {
                    IRContext c = ctx.IRContext;
                    return FSharpOption<IRType>.Some(IRIntegerType.Create(c, 32, false));
                }
            }

            /// <summary>
            /// Long maps to a 64-bit signed integer; it is one of the primitive builders registered
            /// in builderList through the sInt64 entry.
            /// </summary>
            internal sealed class BuilderInt64 : ICustomTypeBuilder
            {
                FSharpOption<IRType> ICustomTypeBuilder.Build(IRModuleBuildingContext ctx, IRTypeBuilderContext typeCtx, Type type)
                {
                    IRContext c = ctx.IRContext;
                    return FSharpOption<IRType>.Some(IRIntegerType.Create(c, 64, true));
                }
            }

            /// <summary>
            /// Ulong maps to a 64-bit unsigned integer, registered through the uInt64 entry.
            /// </summary>
            internal sealed class BuilderUInt64 : ICustomTypeBuilder
            {
                FSharpOption<IRType> ICustomTypeBuilder.Build(IRModuleBuildingContext ctx, IRTypeBuilderContext typeCtx, Type type)
                {
                    IRContext c = ctx.IRContext;
                    return FSharpOption<IRType>.Some(IRIntegerType.Create(c, 64, false));
                }
            }

            /// <summary>
            /// The width of IntPtr comes from the compilation target, not from the host process
            /// running the builder, so one .NET type can yield different IR types for different
            /// targets.
            /// </summary>
            internal sealed class BuilderIntPtr : ICustomTypeBuilder
            {
                FSharpOption<IRType> ICustomTypeBuilder.Build(IRModuleBuildingContext ctx, IRTypeBuilderContext typeCtx, Type type)
                {
                    IRContext c;
                    // Only an exact pointer size of 32 selects the narrow form; every other value
                    // PointerBits returns, such as 64, falls through to the 64-bit result below.
                    if (PlatformUtil.PointerBits(ctx.Target.Platform) == 32)
                    {
                        c = ctx.IRContext;
                        return FSharpOption<IRType>.Some(IRIntegerType.Create(c, 32, true));
                    }
                    // Reached for any non-32 pointer size; for example, a target reporting 64
                    // pointer bits gets IRIntegerType.Create(c, 64, true).
                    c = ctx.IRContext;
                    return FSharpOption<IRType>.Some(IRIntegerType.Create(c, 64, true));
                }
            }

            /// <summary>
            /// Same platform-dependent choice as BuilderIntPtr, with the signedness flag set to
            /// false.
            /// </summary>
            internal sealed class BuilderUIntPtr : ICustomTypeBuilder
            {
                FSharpOption<IRType> ICustomTypeBuilder.Build(IRModuleBuildingContext ctx, IRTypeBuilderContext typeCtx, Type type)
                {
                    IRContext c;
                    // A 32-bit target yields a 32-bit unsigned integer; any other pointer size
                    // yields a 64-bit unsigned one.
                    if (PlatformUtil.PointerBits(ctx.Target.Platform) == 32)
                    {
                        c = ctx.IRContext;
                        return FSharpOption<IRType>.Some(IRIntegerType.Create(c, 32, false));
                    }
                    c = ctx.IRContext;
                    return FSharpOption<IRType>.Some(IRIntegerType.Create(c, 64, false));
                }
            }
        }

    }
}
