/*
 * Turns a CLR object into an IR constant for a requested IR type. BuildValue is the entry point.
 * It checks activation, wraps itself and the context into a callback (buildInner), and offers the
 * constant to a fixed list of four fallback builders, keeping the first that yields a value. If
 * none does, it reports the value as unsupported. BuildFromClrValue handles structs field by
 * field, enums by integer width and rank-one arrays element by element, and otherwise attaches the
 * object unchanged. TryBuildCustom sends generic types to custom builders registered under their
 * generic type definition. The closure classes below adapt BuildValue into curried F# functions
 * that carry the builder and context.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
namespace Alea.CUDA
{
    public static partial class Builders
    {
        public sealed partial class IRConstantBuilder
        {
            /// <summary>
            /// Returns None unless the constant's type is generic and its generic type definition
            /// has an entry in customBuilders. In that case each registered builder for that
            /// definition is tried in list order through CustomConstantBuildApplier, and the first
            /// Some is returned. buildInner is accepted so the signature matches the other builder
            /// functions, but this path does not pass it on.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining), CompilationArgumentCounts(new int[] { 1, 1, 1, 1 })]
            internal FSharpOption<Constructs.IRValue> TryBuildCustom(FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>> buildInner, Contexts.IRModuleBuildingContext context, Constructs.IRType irType, object constant)
            {
                Type type = this.GetObjectType(constant);
                // IsGenericType must be tested first: Type.GetGenericTypeDefinition throws on a
                // non-generic type, and the && short-circuit keeps that call from running.
                if (type.IsGenericType && LanguagePrimitives.IntrinsicFunctions.CheckThis<IRConstantBuilder>(SelfRef.contents).customBuilders.ContainsKey(type.GetGenericTypeDefinition()))
                {
                    // If every registered builder answers None, TryPick yields None, and so does
                    // this method.
                    return ListModule.TryPick<ICustomConstantBuilder, Constructs.IRValue>(new CustomConstantBuildApplier(context, irType, constant), LanguagePrimitives.IntrinsicFunctions.CheckThis<IRConstantBuilder>(SelfRef.contents).customBuilders[type.GetGenericTypeDefinition()]);
                }
                else
                {
                    return null;
                }
            }

            /// <summary>
            /// Tries categories in a fixed order: struct, enum, rank-one array, then anything else.
            /// The first category the CLR type falls into decides the result. If the requested IR
            /// type does not fit that category, the method returns None, throws, or hands off to an
            /// error continuation, and it does not try the later categories.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining), CompilationArgumentCounts(new int[] { 1, 1, 1, 1 })]
            internal FSharpOption<Constructs.IRValue> BuildFromClrValue(FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>> buildInner, Contexts.IRModuleBuildingContext context, Constructs.IRType irType, object constant)
            {
                Type type = this.GetObjectType(constant);
                // Only whether this is Some decides the branch; the IR struct's own field infos
                // drive the construction below.
                FSharpOption<FieldInfo[]> opt1 = Util.CLRTypeUtil.TryGetStructFields(type);
                if (opt1 != null)
                {
                    // A struct constant can only be built against an IR struct type; any other
                    // target gives None.
                    if (irType.TryStruct != null)
                    {
                        Constructs.IRStructFieldInfo[] infos = irType.Struct.FieldInfos;
                        // Each IR field info is handed to StructFieldValueReader along with
                        // buildInner, the constant and its CLR type, in IR field order. ToList
                        // forces the lazy Seq.map so that every field value exists before
                        // BuildStructValue runs.
                        FSharpList<Constructs.IRValue> cvalues = SeqModule.ToList<Constructs.IRValue>(SeqModule.Map<Constructs.IRStructFieldInfo, Constructs.IRValue>(new StructFieldValueReader(buildInner, constant, type), infos));
                        Constructs.IRValue structConst = IRCommonInstructionBuilder.Instance.BuildStructValue(context, irType, cvalues);
                        // Records the originating CLR object on the built value, where it can
                        // later be read back through Properties.TryObject.
                        structConst.Properties.TryObject = FSharpOption<object>.Some(constant);
                        return FSharpOption<Constructs.IRValue>.Some(structConst);
                    }
                    else
                    {
                        return null;
                    }
                }

                // Enums are emitted as plain integer constants. The width and signedness come from
                // the target IR integer type, not from the enum's underlying type.
                FSharpOption<Type> opt4 = Util.CLRTypeUtil.TryEnumUnderlyingType(type);
                if (opt4 != null)
                {
                    // An enum requested as a non-integer IR type gives None.
                    if (irType.TryInteger == null)
                    {
                        return null;
                    }
                    // Precondition: the unboxing casts below only succeed when the IR integer's
                    // width and signedness match the enum's underlying type. For example, an enum
                    // backed by int aimed at a 32-bit signed IR integer unboxes as (int).
                    int bits = irType.Integer.Bits;
                    bool signed = irType.Integer.Signed;
                    // The nested switches compare bits against 8, 16, 32 and 64 in turn. For
                    // example, bits = 16 fails the first case (16 − 8 = 8), then matches the
                    // second (16 − 16 = 0) and picks short or ushort from the signed flag.
                    switch ((bits - 8))
                    {
                        case 0:
                            if (signed)
                            {
                                return FSharpOption<Constructs.IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(context, (sbyte) constant));
                            }
                            else
                            {
                                return FSharpOption<Constructs.IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(context, (byte) constant));
                            }

                        default:
                            switch ((bits - 16))
                            {
                                case 0:
                                    if (signed)
                                    {
                                        return FSharpOption<Constructs.IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(context, (short) constant));
                                    }
                                    else
                                    {
                                        return FSharpOption<Constructs.IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(context, (ushort) constant));
                                    }

                                default:
                                    switch ((bits - 32))
                                    {
                                        case 0:
                                            if (signed)
                                            {
                                                return FSharpOption<Constructs.IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(context, (int) constant));
                                            }
                                            else
                                            {
                                                return FSharpOption<Constructs.IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(context, (uint) constant));
                                            }

                                        default:
                                            switch ((bits - 64))
                                            {
                                                case 0:
                                                    if (signed)
                                                    {
                                                        return FSharpOption<Constructs.IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(context, (long) constant));
                                                    }
                                                    else
                                                    {
                                                        return FSharpOption<Constructs.IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(context, (ulong) constant));
                                                    }

                                                default:
                                                    // Any other width, such as 1 or 128 bits, has no CLR
                                                    // counterpart here and gives None.
                                                    return null;
                                            }
                                    }
                            }
                    }
                }

                // ar is true only for arrays of rank one. Multi-dimensional arrays skip this
                // branch and fall through to the plain wrapping at the end.
                bool ar;
                if (type.IsArray)
                {
                    ar = Util.CLRTypeUtil.getArrayRank(constant) == 1;
                }
                else
                {
                    ar = false;
                }
                if (ar)
                {
                    // The count and the per-index accessor are both obtained by reflection, from
                    // string-table names. The property must return a boxed int for the cast to
                    // succeed, and mget is looked up as a method taking a single int.
                    int length = (int) type.GetProperty(Resources2.StringTable.GetString2(264602)).GetGetMethod().Invoke(constant, new object[0]);
                    MethodInfo mget = type.GetMethod(Resources2.StringTable.GetString2(264618), new Type[]{typeof(int)});
                    if (irType.TryArray != null)
                    {
                        // A fixed-length IR array must match the CLR array exactly. For example, a
                        // 4-element array requested as a 3-element IR array throws here.
                        if (length != irType.Array.Length)
                        {
                            throw new Exception(Resources2.StringTable.GetString2(264638));
                        }
                        else
                        {
                            Constructs.IRType eletype = irType.Array.ElementType;
                            // Initialize calls MethodArgumentInvoker with indices 0 through length
                            // − 1, so the list keeps the CLR array's element order. The elements
                            // are built against the IR array's declared element type.
                            FSharpList<Constructs.IRValue> cvaluesRaw = ListModule.Initialize<Constructs.IRValue>(length, new MethodArgumentInvoker(buildInner, constant, mget, eletype));
                            Constructs.IRValue arrayConst = IRCommonInstructionBuilder.Instance.BuildArrayValue(context, irType, cvaluesRaw);
                            arrayConst.Properties.TryObject = FSharpOption<object>.Some(constant);
                            return FSharpOption<Constructs.IRValue>.Some(arrayConst);
                        }
                    }
                    else
                    {
                        // When an object-typed target is requested, the array IR type is derived
                        // from the constant itself. Its element IR type is built from the CLR
                        // element type, and its length equals the actual element count. The
                        // resulting value carries that derived array type, not irType.
                        if (irType.TryCLRObject != null)
                        {
                            Type dteletype = type.GetElementType();
                            Constructs.IRType irdteletype = IRTypeBuilder.Instance.Build(context, dteletype);
                            // The derived array type gets a reference hint in the Generic address
                            // space, with a TypeQualifier built from two false flags.
                            Constructs.IRType dtarrayType = Constructs.IRArrayType.Create(context.IRContext, irdteletype, length, FSharpOption<Constructs.IRRefTypeHint>.Some(new Constructs.IRRefTypeHint(new Common.TypeQualifier(false, false), Common.AddressSpace.Generic)));
                            FSharpList<Constructs.IRValue> dtcvalues = ListModule.Initialize<Constructs.IRValue>(length, new IndexedMethodInvoker(buildInner, constant, mget, irdteletype));
                            Constructs.IRValue arrayConst = IRCommonInstructionBuilder.Instance.BuildArrayValue(context, dtarrayType, dtcvalues);
                            arrayConst.Properties.TryObject = FSharpOption<object>.Some(constant);
                            return FSharpOption<Constructs.IRValue>.Some(arrayConst);
                        }
                        else
                        {
                            // Any other target type cannot hold an array. The message is formatted
                            // from the IR type and the CLR type, and ArrayConstantErrorThrower
                            // receives it; its return value becomes this method's result.
                            FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpOption<Constructs.IRValue>>> format = PrintfModule.PrintFormatToStringThen<FSharpOption<Constructs.IRValue>, FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpOption<Constructs.IRValue>>>>(new ArrayConstantErrorThrower(), new PrintfFormat<FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpOption<Constructs.IRValue>>>, Unit, string, FSharpOption<Constructs.IRValue>, Tuple<Constructs.IRType, Type>>(Resources2.StringTable.GetString2(264726)));
                            return FSharpFunc<Constructs.IRType, Type>.InvokeFast<FSharpOption<Constructs.IRValue>>(new TypeResolverFactory(format), irType, type);
                        }
                    }
                }
                else
                {
                    // Constants that are not structs, enums or rank-one arrays are attached
                    // unchanged to the requested IR type. The default Expr and Extra options are
                    // kept, and the IR type is taken as given.
                    Constructs.IRValueProperties defaults = Constructs.IRValueProperties.Default;
                    return FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(irType, new Constructs.IRValueProperties(FSharpOption<object>.Some(constant), defaults.ExprOption, defaults.ExtraOption)));
                }
            }

            /// <summary>
            /// Builds a fresh four-element list on each call, in the order ConstantBuilderPartial,
            /// ConstantBuilderCurry, ConstantBuilderPhaseFunc, ConstantBuilderContextFunc. Each
            /// entry takes buildInner and returns a curried function from context, type and value
            /// to an optional IR value. BuildValue keeps the first Some, so this order sets
            /// priority whenever more than one builder could answer.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FSharpList<FSharpFunc<FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>>, FSharpFunc<TContext, FSharpFunc<TType, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>>> GetFallbackBuilders<TContext, TType, TValue>() where TContext : Contexts.IRModuleBuildingContext where TType : Constructs.IRType
            {
                return FSharpList<FSharpFunc<FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>>, FSharpFunc<TContext, FSharpFunc<TType, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>>>.Cons(new ConstantBuilderPartial<TContext, TType, TValue>(this), FSharpList<FSharpFunc<FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>>, FSharpFunc<TContext, FSharpFunc<TType, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>>>.Cons(new ConstantBuilderCurry<TContext, TType, TValue>(this), FSharpList<FSharpFunc<FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>>, FSharpFunc<TContext, FSharpFunc<TType, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>>>.Cons(new ConstantBuilderPhaseFunc<TContext, TType, TValue>(this), FSharpList<FSharpFunc<FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>>, FSharpFunc<TContext, FSharpFunc<TType, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>>>.Cons(new ConstantBuilderContextFunc<TContext, TType, TValue>(this), FSharpList<FSharpFunc<FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>>, FSharpFunc<TContext, FSharpFunc<TType, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>>>.Empty))));
            }

            /// <summary>
            /// Generic in T so that it can stand in for any return type at the point of failure. It
            /// formats a message from the constant and its runtime type, and the ThrowingStringFunc
            /// continuation receives it. Because constant.GetType() is called directly, a null
            /// constant raises NullReferenceException before any formatting.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining), CompilationArgumentCounts(new int[] { 1, 1, 1 })]
            internal T ReportUnsupportedValue<T>(Contexts.IRModuleBuildingContext context, Constructs.IRType irType, object constant)
            {
                Type type = constant.GetType();
                FSharpFunc<object, FSharpFunc<Type, T>> format = PrintfModule.PrintFormatToStringThen<T, FSharpFunc<object, FSharpFunc<Type, T>>>(new ThrowingStringFunc<T>(), new PrintfFormat<FSharpFunc<object, FSharpFunc<Type, T>>, Unit, string, T, Tuple<object, Type>>(Resources2.StringTable.GetString2(264802)));
                return FSharpFunc<object, Type>.InvokeFast<T>(new ObjectToTypeFunc<T>(format), constant, type);
            }

            /// <summary>
            /// Entry point for building a constant. buildInner binds this builder and the context,
            /// so fallback builders can build nested values, such as struct fields or array
            /// elements, through the same path. PhaseInvoker applies each fallback in turn to
            /// buildInner, context, irType and constant. The first Some becomes the result; if
            /// every fallback gives None, ReportUnsupportedValue decides the outcome.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining), CompilationArgumentCounts(new int[] { 1, 1, 1 })]
            internal Constructs.IRValue BuildValue(Contexts.IRModuleBuildingContext context, Constructs.IRType irType, object constant)
            {
                // Activation is checked before any builder runs, so an inactive builder fails
                // before doing any work.
                LanguagePrimitives.IntrinsicFunctions.CheckThis<IRConstantBuilder>(SelfRef.contents).CheckActivation();
                FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>> buildInner = new ConstantValueBuilderFunc(this, context);
                FSharpOption<Constructs.IRValue> result = ListModule.TryPick<FSharpFunc<FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>>, FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpOption<Constructs.IRValue>>>>>, Constructs.IRValue>(new PhaseInvoker(context, irType, constant, buildInner), this.GetFallbackBuilders<Contexts.IRModuleBuildingContext, Constructs.IRType, object>());
                if (result == null)
                {
                    return this.ReportUnsupportedValue<Constructs.IRValue>(context, irType, constant);
                }
                return result.Value;
            }
        }

        /// <summary>
        /// Each Invoke returns a new IRConstantBuilder, so builders made this way share no state.
        /// </summary>
        [Serializable]
        internal class IRConstantBuilderFactory : FSharpFunc<Unit, IRConstantBuilder>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IRConstantBuilderFactory()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override IRConstantBuilder Invoke(Unit unit)
            {
                return new IRConstantBuilder();
            }
        }

        /// <summary>
        /// Two-argument closure that fixes the builder and context, so callers can build constants
        /// by IR type and value alone. Each call forwards to BuildValue.
        /// </summary>
        [Serializable]
        internal class BuildValueClosure : OptimizedClosures.FSharpFunc<Constructs.IRType, object, Constructs.IRValue>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRConstantBuilder owner;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Contexts.IRModuleBuildingContext context;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal BuildValueClosure(IRConstantBuilder owner, Contexts.IRModuleBuildingContext context)
            {
                this.owner = owner;
                this.context = context;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Constructs.IRValue Invoke(Constructs.IRType irType, object constant)
            {
                return this.owner.BuildValue(this.context, irType, constant);
            }
        }

        /// <summary>
        /// Adapts a function that takes object into one that takes T. When Invoke passes its
        /// argument on, a value-type T is boxed by the implicit conversion to object.
        /// </summary>
        [Serializable]
        internal class ObjectArgClosure<T> : FSharpFunc<T, Constructs.IRValue>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, Constructs.IRValue> inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ObjectArgClosure(FSharpFunc<object, Constructs.IRValue> inner)
            {
                this.inner = inner;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Constructs.IRValue Invoke(T arg)
            {
                return this.inner.Invoke(arg);
            }
        }

        /// <summary>
        /// Curried adapter: applying it to an IR type applies the inner function to that type, then
        /// wraps the result so that it accepts a T instead of an object.
        /// </summary>
        [Serializable]
        internal class IRTypeArgClosure<T> : FSharpFunc<Constructs.IRType, FSharpFunc<T, Constructs.IRValue>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>> inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IRTypeArgClosure(FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>> inner)
            {
                this.inner = inner;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<T, Constructs.IRValue> Invoke(Constructs.IRType irType)
            {
                FSharpFunc<object, Constructs.IRValue> applied = this.inner.Invoke(irType);
                return new ObjectArgClosure<T>(applied);
            }
        }

        /// <summary>
        /// Given a context, produces a curried context → IR type → T → IR value function.
        /// BuildValueClosure supplies the work and IRTypeArgClosure supplies the typing, so every
        /// call ends in BuildValue on the stored builder.
        /// </summary>
        [Serializable]
        internal class ConstantBuildFunction<T> : FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<Constructs.IRType, FSharpFunc<T, Constructs.IRValue>>>
        {
            public IRConstantBuilder builder;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ConstantBuildFunction(IRConstantBuilder builder)
            {
                this.builder = builder;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<Constructs.IRType, FSharpFunc<T, Constructs.IRValue>> Invoke(Contexts.IRModuleBuildingContext context)
            {
                FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>> build = new BuildValueClosure(this.builder, context);
                return new IRTypeArgClosure<T>(build);
            }
        }

        /// <summary>
        /// Holds a context, target IR type and value fixed, then applies a builder object to them.
        /// Suitable as a chooser over a list of builders held as objects.
        /// </summary>
        [Serializable]
        internal class AttributeConstantBuilderFunction : FSharpFunc<object, FSharpOption<Constructs.IRValue>>
        {
            public Contexts.IRModuleBuildingContext context;
            public Constructs.IRType type;
            public object value;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal AttributeConstantBuilderFunction(Contexts.IRModuleBuildingContext context, Constructs.IRType type, object value)
            {
                this.context = context;
                this.type = type;
                this.value = value;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<Constructs.IRValue> Invoke(object builder)
            {
                // UnboxGeneric throws if the object does not implement ICustomConstantBuilder.
                // Otherwise the builder's own Some or None is returned unchanged.
                return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<ICustomConstantBuilder>(builder).Build(this.context, this.type, this.value);
            }
        }

        [Serializable]
        internal partial class CustomBuildArguments : FSharpFunc<ICustomConstantBuilder, FSharpOption<Constructs.IRValue>>
        {
            /// <summary>
            /// Context, target IR type and CLR argument that are passed to an
            /// ICustomConstantBuilder when this function is applied to one.
            /// </summary>
            public Contexts.IRModuleBuildingContext Context;
            public Constructs.IRType TargetType;
            public object Argument;
        }
    }
}
