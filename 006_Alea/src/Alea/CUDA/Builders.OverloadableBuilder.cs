/*
 * Converts between boxed scalar values, native memory and IR types by matching an integer IR
 * type's bit width and signedness to the matching CLR type, and rebuilds enums and one-dimensional
 * arrays from native memory one element at a time. It also holds a generic keyed registry of
 * custom builders whose activation flag is a lazy value. A field-type builder resolves a struct or
 * union field's IR type by trying attribute-based rules in order, falling back to building the
 * field's declared CLR type. Results that may be absent are F# options, where a null return means
 * None.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using static Alea.CUDA.Util;
using Microsoft.FSharp.Core;
using static Alea.CUDA.Contexts;
using static Alea.CUDA.Constructs;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;

namespace Alea.CUDA
{
    public static partial class Builders
    {
        #region DistributeScalar

        /// <summary>
        /// Unboxes v to the CLR integer type named by t's width and signedness and hands it, with t
        /// and p, to a closure built around k; for example bits 16 with signed false casts v to
        /// ushort. The unboxing cast needs v to be boxed as exactly that type, or it throws
        /// InvalidCastException. Widths other than 8, 16, 32 or 64 return None.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static FSharpOption<Unit> EmitIntegerValue(FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>> k, object v, IntPtr p, IRType t, Unit s)
        {
            var bits = t.Integer.Bits;
            var signed = t.Integer.Signed;
            if (bits == 8)
            {
                if (signed)
                {
                    FSharpFunc<IRType, sbyte>.InvokeFast<IntPtr, Unit>(new IRTypeSBytePointerClosure(k), t, (sbyte)v, p);
                    return FSharpOption<Unit>.Some(null);
                }
                else
                {
                    FSharpFunc<IRType, byte>.InvokeFast<IntPtr, Unit>(new ByteValueBuilder(k), t, (byte)v, p);
                    return FSharpOption<Unit>.Some(null);
                }
            }
            else if (bits == 16)
            {
                if (signed)
                {
                    FSharpFunc<IRType, short>.InvokeFast<IntPtr, Unit>(new IRTypeInt16PointerClosure(k), t, (short)v, p);
                    return FSharpOption<Unit>.Some(null);
                }
                else
                {
                    FSharpFunc<IRType, ushort>.InvokeFast<IntPtr, Unit>(new IRTypeUInt16PointerClosure(k), t, (ushort)v, p);
                    return FSharpOption<Unit>.Some(null);
                }
            }
            // Every earlier branch returns, so this plain if behaves as an else-if.
            if (bits == 32)
            {
                if (signed)
                {
                    FSharpFunc<IRType, int>.InvokeFast<IntPtr, Unit>(new IRTypeToIntAdapter(k), t, (int)v, p);
                    return FSharpOption<Unit>.Some(null);
                }
                else
                {
                    FSharpFunc<IRType, uint>.InvokeFast<IntPtr, Unit>(new IRTypeUInt32PointerClosure(k), t, (uint)v, p);
                    return FSharpOption<Unit>.Some(null);
                }
            }
            else if (bits == 64)
            {
                if (signed)
                {
                    FSharpFunc<IRType, long>.InvokeFast<IntPtr, Unit>(new IRTypeToLongAdapter(k), t, (long)v, p);
                    return FSharpOption<Unit>.Some(null);
                }
                else
                {
                    FSharpFunc<IRType, ulong>.InvokeFast<IntPtr, Unit>(new IRTypeToULongAdapter(k), t, (ulong)v, p);
                    return FSharpOption<Unit>.Some(null);
                }
            }

            return null;
        }

        #endregion

        #region UndistributeScalar

        /// <summary>
        /// Picks the CLR integer type for t (for example 64 bits unsigned gives ulong) and calls k
        /// with t, that type and p, wrapping whatever k returns in Some. Any other width returns
        /// None without calling k.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static FSharpOption<object> GetIntegerClrType(FSharpFunc<IRType, FSharpFunc<Type,
            FSharpFunc<IntPtr, object>>> k, IRType t, IntPtr p, Unit _s)
        {
            var bits = t.Integer.Bits;
            var signed = t.Integer.Signed;
            if (bits == 8)
            {
                if (signed)
                    return FSharpOption<object>.Some(FSharpFunc<IRType, Type>.InvokeFast<IntPtr, object>(k, t, typeof(sbyte), p));
                else
                    return FSharpOption<object>.Some(FSharpFunc<IRType, Type>.InvokeFast<IntPtr, object>(k, t, typeof(byte), p));
            }
            else if (bits == 16)
            {
                if (signed)
                    return FSharpOption<object>.Some(FSharpFunc<IRType, Type>.InvokeFast<IntPtr, object>(k, t, typeof(short), p));
                else
                    return FSharpOption<object>.Some(FSharpFunc<IRType, Type>.InvokeFast<IntPtr, object>(k, t, typeof(ushort), p));
            }
            else if (bits == 32)
            {
                if (signed)
                    return FSharpOption<object>.Some(FSharpFunc<IRType, Type>.InvokeFast<IntPtr, object>(k, t, typeof(int), p));
                else
                    return FSharpOption<object>.Some(FSharpFunc<IRType, Type>.InvokeFast<IntPtr, object>(k, t, typeof(uint), p));
            }
            else if (bits == 64)
            {
                if (signed)
                    return FSharpOption<object>.Some(FSharpFunc<IRType, Type>.InvokeFast<IntPtr, object>(k, t, typeof(long), p));
                else
                    return FSharpOption<object>.Some(FSharpFunc<IRType, Type>.InvokeFast<IntPtr, object>(k, t, typeof(ulong), p));
            }

            return null;
        }
        #endregion

        #region Undistribute1DNativeArray

        /// <summary>
        /// Builds a host value of type h from memory at p, for enums and rank-one arrays only, and
        /// returns None for any other shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static FSharpOption<object> BuildArrayValue2(FSharpFunc<IRType, FSharpFunc<Type,
            FSharpFunc<IntPtr, object>>> k, IRType t, Type h, IntPtr p, Unit s)
        {
            // A non-null result means h is treated as an enum; the integer is read using the CLR
            // type chosen from t, not from the enum's own underlying type.
            var cLR = CLRTypeUtil.TryEnumUnderlyingType(h);
            if (cLR != null)
            {
                var converter = new EnumConverter(h);
                FSharpOption<object> value;
                if (t.TryInteger != null)
                {
                    value = GetIntegerClrType(k, t, p, null);
                }
                else
                {
                    value = null;
                }
                // When t is not an integer type the value is None, and the map passes None through
                // without running the converter.
                return OptionModule.Map<object, object>(converter, value);
            }
            else
            {
                // The array needs a host array type, an IR array type and rank 1 together;
                // otherwise the result is None.
                if (h.IsArray && t.TryArray != null && (t.Array.Rank == 1))
                {
                    var elementHostType = h.GetElementType();
                    var elementIRType = t.Array.ElementType;
                    // The element count comes from the IR type, not from any host value, so the
                    // new array always has the IR array's length.
                    var arrayLength = t.Array.Length;
                    var elementArray = Array.CreateInstance(elementHostType, arrayLength);
                    for (int i = 0; i < arrayLength; i++)
                    {
                        // Elements are read at fixed strides of the IR element size; with size 8
                        // and length 4 the offsets from p are 0, 8, 16 and 24.
                        var elementPtr = p + i * elementIRType.SizeInfo.size;
                        var elementObj = FSharpFunc<IRType, Type>.InvokeFast<IntPtr, object>(k, elementIRType, elementHostType, elementPtr);
                        elementArray.SetValue(elementObj, i);
                    }
                    return FSharpOption<object>.Some(elementArray);
                }
                else
                {
                    return null;
                }
            }
        }

        #endregion

        #region OverloadableBuilder

        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class OverloadableBuilder<K, CB>
        {
            /// <summary>
            /// Counts as activated once its value has been read; the value itself is always null
            /// and only the created flag matters.
            /// </summary>
            internal Lazy<Unit> activation;

            /// <summary>
            /// Maps each key to every builder registered for it, newest first.
            /// </summary>
            internal Dictionary<K, FSharpList<CB>> customBuilders;

            public OverloadableBuilder()
            {
                customBuilders = new Dictionary<K, FSharpList<CB>>();
                activation = new Lazy<Unit>(() => null);
            }

            /// <summary>
            /// Throws when the builder is still inactive after the registry reset, so callers can
            /// rely on activation having happened before they go on.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void CheckActivation()
            {
                // The first build fills the shared registry with the default builders, which
                // activates every builder.
                if (!this.Activated) Compilation.BuilderRegistry.Instance.Reset();
                if (!this.Activated)
                {
                    throw new Exception(Resources2.StringTable.GetString2(261460));
                }
            }

            /// <summary>
            /// Reading the lazy value marks it as created, which turns Activated true for the life
            /// of this object.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Activate()
            {
                Unit tmp = activation.Value;
            }

            public bool Activated
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return activation.IsValueCreated;
                }
            }

            /// <summary>
            /// Hands out the same dictionary this object holds, so changes made through it change
            /// the registry.
            /// </summary>
            public Dictionary<K, FSharpList<CB>> CustomBuilders
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return customBuilders;
                }
            }

            /// <summary>
            /// Clears only the registered builders; activation stays as it was, since a created
            /// lazy value cannot be uncreated.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Reset()
            {
                customBuilders.Clear();
            }

            /// <summary>
            /// Registering the same key again keeps the older builders and puts the new one at the
            /// head of the list. For example, registering a and then b under one key gives the list
            /// [b; a].
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Register(K key, CB customBuilder)
            {
                if (customBuilders.ContainsKey(key))
                {
                    customBuilders[key] = FSharpList<CB>.Cons(customBuilder, customBuilders[key]);
                }
                else
                {
                    customBuilders.Add(key, FSharpList<CB>.Cons(customBuilder, FSharpList<CB>.Empty));
                }
            }
        }

        #endregion

        #region NoOpUnitFunction

        /// <summary>
        /// A unit-to-unit function that does nothing; returning null is how F# unit is represented.
        /// </summary>
        [Serializable]
        internal class NoOpUnitFunction : FSharpFunc<Unit, Unit>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal NoOpUnitFunction()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Unit Invoke(Unit _arg2)
            {
                return null;
            }
        }
        #endregion

        #region IRStructOrUnionFieldTypeBuilder

        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [Sealed]
        public sealed class IRStructOrUnionFieldTypeBuilder
        {
            /// <summary>
            /// Holds the single instance that Instance hands out.
            /// </summary>
            internal static Lazy<IRStructOrUnionFieldTypeBuilder> instanceLazy;
            /// <summary>Touching the module's start-up state runs its initialiser, which sets Instance.</summary>
            static IRStructOrUnionFieldTypeBuilder()
            {
                global::Globals.BuildersStartupState.InitializationState = 0;
            }

            internal static int initState;

            public static IRStructOrUnionFieldTypeBuilder Instance
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // An initState below 5 means static start-up has not finished, and
                    // FailStaticInit throws instead of returning a half-built instance.
                    if (initState < 5)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }
                    return instanceLazy.Value;
                }
            }

            /// <summary>
            /// Resolves the IR type of the given field; nestedBuild is only used when no rule
            /// yields a type.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public IRType Build(FSharpFunc<Type, IRType> nestedBuild, IRModuleBuildingContext ctx, System.Reflection.FieldInfo info)
            {
                return ResolveFieldType(nestedBuild, ctx, info);
            }

            /// <summary>
            /// Reads the field's own attributes that implement
            /// ICustomStructOrUnionFieldTypeBuilder, without inherited ones, and returns the first
            /// Some that one of them builds. Attributes are tried in the order reflection returns
            /// them.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [CompilationArgumentCounts(new int[] { 1, 1 })]
            internal FSharpOption<IRType> TryGetCustomFieldType(IRModuleBuildingContext ctx, System.Reflection.FieldInfo info)
            {
                return ArrayModule.TryPick<object, IRType>(new CustomFieldTypeBuilderInvoker(ctx, info), info.GetCustomAttributes(typeof(ICustomStructOrUnionFieldTypeBuilder), false));
            }

            /// <summary>
            /// Does the same search on the attributes of the field's ReflectedType, the type
            /// through which the field was obtained, so a type-level attribute can choose the IR
            /// types of its fields.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [CompilationArgumentCounts(new int[] { 1, 1 })]
            internal FSharpOption<IRType> TryGetReflectedCustomFieldType(IRModuleBuildingContext ctx, System.Reflection.FieldInfo info)
            {
                var reflectedType = info.ReflectedType;
                return ArrayModule.TryPick<object, IRType>(new ReflectedCustomFieldTypeBuilderInvoker(ctx, info), reflectedType.GetCustomAttributes(typeof(ICustomStructOrUnionFieldTypeBuilder), false));
            }

            /// <summary>
            /// Builds a fresh two-rule list each call; ResolveFieldType tries
            /// AttributeFieldTypeRule first, so if both rules would match, the first one wins.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FSharpList<FSharpFunc<TContext, FSharpFunc<TField, FSharpOption<IRType>>>> GetFieldTypeRules<TContext, TField>() where TContext : IRModuleBuildingContext where TField : FieldInfo
            {
                return FSharpList<FSharpFunc<TContext, FSharpFunc<TField, FSharpOption<IRType>>>>.Cons(new AttributeFieldTypeRule<TContext, TField>(this), FSharpList<FSharpFunc<TContext, FSharpFunc<TField, FSharpOption<IRType>>>>.Cons(new FieldInfoResolverFactory<TContext, TField>(this), FSharpList<FSharpFunc<TContext, FSharpFunc<TField, FSharpOption<IRType>>>>.Empty));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [CompilationArgumentCounts(new int[] { 1, 1, 1 })]
            internal IRType ResolveFieldType(FSharpFunc<Type, IRType> nestedBuild, IRModuleBuildingContext ctx, System.Reflection.FieldInfo info)
            {
                // TryPick stops at the first rule that returns Some, and later rules are not run.
                FSharpOption<IRType> tmpResult = ListModule.TryPick<FSharpFunc<IRModuleBuildingContext, FSharpFunc<FieldInfo, FSharpOption<IRType>>>, IRType>(new FieldTypeRuleApplier(ctx, info), this.GetFieldTypeRules<IRModuleBuildingContext, System.Reflection.FieldInfo>());
                if (tmpResult == null)
                {
                    // With no rule matching, the field's declared CLR type is built through the
                    // caller's nestedBuild.
                    return nestedBuild.Invoke(info.FieldType);
                }
                return tmpResult.Value;
            }
        }
        #endregion

        #region BuilderFactoryFunction

        /// <summary>
        /// Each call creates a new field-type builder instance.
        /// </summary>
        [Serializable]
        internal class BuilderFactoryFunction : FSharpFunc<Unit, Builders.IRStructOrUnionFieldTypeBuilder>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal BuilderFactoryFunction()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Builders.IRStructOrUnionFieldTypeBuilder Invoke(Unit _arg2)
            {
                return new Builders.IRStructOrUnionFieldTypeBuilder();
            }
        }
        #endregion

        #region CustomFieldTypeBuilderInvoker

        /// <summary>
        /// Passes each attribute found on a field to its Build method, together with the context
        /// and field captured here.
        /// </summary>
        [Serializable]
        internal class CustomFieldTypeBuilderInvoker : FSharpFunc<object, FSharpOption<IRType>>
        {
            public IRModuleBuildingContext Context;

            public System.Reflection.FieldInfo Field;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CustomFieldTypeBuilderInvoker(IRModuleBuildingContext context, System.Reflection.FieldInfo field)
            {
                Context = context;
                Field = field;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<IRType> Invoke(object attribute)
            {
                // The cast throws if the attribute does not implement the interface. A None result
                // lets TryPick go on to the next attribute.
                return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<ICustomStructOrUnionFieldTypeBuilder>(attribute).Build(Context, Field);
            }
        }
        #endregion

        #region ReflectedCustomFieldTypeBuilderInvoker

        /// <summary>
        /// Works like CustomFieldTypeBuilderInvoker, but is handed attributes taken from the
        /// field's reflected type while still building for the field itself.
        /// </summary>
        [Serializable]
        internal class ReflectedCustomFieldTypeBuilderInvoker : FSharpFunc<object, FSharpOption<IRType>>
        {
            public IRModuleBuildingContext Context;

            public System.Reflection.FieldInfo Field;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ReflectedCustomFieldTypeBuilderInvoker(IRModuleBuildingContext context, System.Reflection.FieldInfo field)
            {
                Context = context;
                Field = field;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<IRType> Invoke(object attribute)
            {
                return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<ICustomStructOrUnionFieldTypeBuilder>(attribute).Build(Context, Field);
            }
        }

        #endregion

        #region FieldTypeResolver

        /// <summary>
        /// Captures a context and builder so that a field can be resolved as a one-argument
        /// function; it checks only attributes on the field itself, not on its reflected type.
        /// </summary>
        [Serializable]
        internal class FieldTypeResolver : FSharpFunc<FieldInfo, FSharpOption<IRType>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRModuleBuildingContext Context;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRStructOrUnionFieldTypeBuilder Builder;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FieldTypeResolver(IRModuleBuildingContext context, IRStructOrUnionFieldTypeBuilder builder)
            {
                Context = context;
                Builder = builder;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<IRType> Invoke(System.Reflection.FieldInfo field)
            {
                return Builder.TryGetCustomFieldType(Context, field);
            }
        }
        #endregion

        #region FieldInfoCurriedAdapter

        /// <summary>
        /// Lets a function over FieldInfo be used where a function over the narrower TField is
        /// expected; since TField derives from FieldInfo, passing the field on is a plain upcast.
        /// </summary>
        [Serializable]
        internal class FieldInfoCurriedAdapter<TField> : FSharpFunc<TField, Microsoft.FSharp.Core.FSharpOption<IRType>>
            where TField : FieldInfo
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FieldInfo, FSharpOption<IRType>> Resolver;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FieldInfoCurriedAdapter(FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpOption<IRType>> resolver)
            {
                Resolver = resolver;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<IRType> Invoke(TField field)
            {
                return Resolver.Invoke(field);
            }
        }
        #endregion
    }
}
