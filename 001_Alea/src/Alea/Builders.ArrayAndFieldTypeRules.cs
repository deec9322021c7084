/*
 * Each nested class is a serializable F# function object that performs one step of mapping CLR
 * types, objects and fields to IR types. The resolver-style classes are applied one argument at a
 * time: each applies its captured inner function to the argument it receives and wraps the
 * returned next-stage function in another class from this file. The result is a chain that runs
 * from a resolve function, through module context and type-builder context, down to a single type
 * or field. The three-argument classes skip the chain and hand all arguments at once to an
 * IRTypeBuilder method, passing along a captured resolve function. Field-level classes read a
 * field's value from the object held in the type-builder context, and two classes throw instead of
 * returning a result.
 */
using System;
using System.Reflection;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
namespace Alea
{
    public static partial class Builders
    {
        /// <summary>
        /// Invoke never returns a value: it always throws a System.Exception carrying the given
        /// string. Because its result type is an IR type option, it can be passed wherever a
        /// string-keyed lookup of that shape is expected. The Serializable attribute lets instances
        /// go through runtime serialization, which also requires every captured field to be
        /// serializable.
        /// </summary>
        [Serializable]
        internal class FailingIRTypeLookup : FSharpFunc<string, FSharpOption<Constructs.IRType>>
        {
            internal FailingIRTypeLookup()
            {
            }
        
            public override FSharpOption<Constructs.IRType> Invoke(string message)
            {
                throw new System.Exception(message);
            }
        }
        
        /// <summary>
        /// Second stage of the object-based lookup chain. It passes the object straight to the
        /// captured function and returns that result unchanged, so a None (represented by null)
        /// from the inner lookup stays None.
        /// </summary>
        [Serializable]
        internal class ObjectIRTypeLookup : FSharpFunc<object, FSharpOption<Constructs.IRType>>
        {
            /// <summary>
            /// The attribute only hides this captured function from debugger variable windows. It
            /// has no effect on behaviour at run time.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpOption<Constructs.IRType>> InnerFunc;
        
            internal ObjectIRTypeLookup(FSharpFunc<object, FSharpOption<Constructs.IRType>> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }
        
            public override FSharpOption<Constructs.IRType> Invoke(object value)
            {
                return this.InnerFunc.Invoke(value);
            }
        }
        
        /// <summary>
        /// First stage of a two-argument lookup, from CLR type to object to IR type option.
        /// Applying it to a type fixes that type and yields the object-level stage.
        /// </summary>
        [Serializable]
        internal class ObjectTypeResolver : FSharpFunc<System.Type, FSharpFunc<object, FSharpOption<Constructs.IRType>>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<System.Type, FSharpFunc<object, FSharpOption<Constructs.IRType>>> InnerFunc;
        
            internal ObjectTypeResolver(FSharpFunc<System.Type, FSharpFunc<object, FSharpOption<Constructs.IRType>>> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }
        
            public override FSharpFunc<object, FSharpOption<Constructs.IRType>> Invoke(System.Type clrType)
            {
                // A partial application happens here: the inner function receives only the type,
                // and each call returns a new ObjectIRTypeLookup around that fresh result.
                FSharpFunc<object, FSharpOption<Constructs.IRType>> clo1 = this.InnerFunc.Invoke(clrType);
                return new ObjectIRTypeLookup(clo1);
            }
        }
        
        /// <summary>
        /// A unit-taking thunk that reads one field's value from the context's current object on
        /// each call. It captures the context rather than the object, so the value reflects
        /// whatever the context holds when Invoke runs.
        /// </summary>
        [Serializable]
        internal class FieldValueProvider : FSharpFunc<Microsoft.FSharp.Core.Unit, FSharpOption<object>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public IRTypeBuilderContext Context;
            public System.Reflection.FieldInfo fieldInfo;
        
            internal FieldValueProvider(IRTypeBuilderContext context, System.Reflection.FieldInfo fieldInfo)
            {
                this.Context = context;
                this.fieldInfo = fieldInfo;
            }
        
            public override FSharpOption<object> Invoke(Microsoft.FSharp.Core.Unit unitValue)
            {
                // F# represents None as null, so a null option here means the context holds no
                // object at all.
                FSharpOption<object> option = this.Context.clrObject.Value;
                // Covers Some(null): an object slot exists but holds null. There is nothing to
                // read a field from, so the result is None rather than a reflection call on a null
                // instance.
                if (option != null &&
                    LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<object>(option.Value, null))
                {
                    return null;
                }
                else if (option != null)
                {
                    // The field is read by reflection from the held object. A null field value
                    // also maps to None, so the thunk returns Some only for a non-null value. For
                    // example, a string field holding "abc" gives Some("abc"), while the same
                    // field set to null gives None.
                    System.Object systemObject = option.Value;
                    System.Object thisValue = this.fieldInfo.GetValue(systemObject);
                    if (null != thisValue)
                    {
                        return FSharpOption<object>.Some(thisValue);
                    }
                    return null;
                }
                // No object in the context at all, so the result is None.
                return null;
            }
        }
        
        /// <summary>
        /// Field-level counterpart of FailingIRTypeLookup. Invoke always throws with the given
        /// string, and its result type matches a lookup yielding an optional (name, IR type) pair.
        /// </summary>
        [Serializable]
        internal class FailingTypedFieldLookup : FSharpFunc<string, FSharpOption<Tuple<string, Constructs.IRType>>>
        {
            internal FailingTypedFieldLookup()
            {
            }
        
            public override FSharpOption<Tuple<string, Constructs.IRType>> Invoke(string message)
            {
                throw new System.Exception(message);
            }
        }
        
        /// <summary>
        /// Second stage of the field lookup chain. It forwards the FieldInfo unchanged and returns
        /// the inner result as is, including None.
        /// </summary>
        [Serializable]
        internal class FieldInfoLookup : FSharpFunc<System.Reflection.FieldInfo, FSharpOption<Tuple<string, Constructs.IRType>>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<System.Reflection.FieldInfo, FSharpOption<Tuple<string, Constructs.IRType>>> InnerFunc;
        
            internal FieldInfoLookup(FSharpFunc<System.Reflection.FieldInfo, FSharpOption<Tuple<string, Constructs.IRType>>> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }
        
            public override FSharpOption<Tuple<string, Constructs.IRType>> Invoke(System.Reflection.FieldInfo fieldInfo)
            {
                return this.InnerFunc.Invoke(fieldInfo);
            }
        }
        
        /// <summary>
        /// First stage of the field lookup chain. It applies the inner function to the declaring
        /// CLR type and wraps the per-field function that comes back.
        /// </summary>
        [Serializable]
        internal class FieldTypeResolver : FSharpFunc<System.Type, FSharpFunc<System.Reflection.FieldInfo, FSharpOption<Tuple<string, Constructs.IRType>>>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<System.Type, FSharpFunc<System.Reflection.FieldInfo, FSharpOption<Tuple<string, Constructs.IRType>>>> InnerFunc;
        
            internal FieldTypeResolver(FSharpFunc<System.Type, FSharpFunc<System.Reflection.FieldInfo, FSharpOption<Tuple<string, Constructs.IRType>>>> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }
        
            public override FSharpFunc<System.Reflection.FieldInfo, FSharpOption<Tuple<string, Constructs.IRType>>> Invoke(System.Type clrType)
            {
                FSharpFunc<System.Reflection.FieldInfo, FSharpOption<Tuple<string, Constructs.IRType>>> clo1 = this.InnerFunc.Invoke(clrType);
                return new FieldInfoLookup(clo1);
            }
        }
        
        /// <summary>
        /// Per-field closure that captures the resolve function, the context, the CLR type and two
        /// flags. Invoke passes on only the first three of these.
        /// </summary>
        [Serializable]
        internal class IRTypeResolver : FSharpFunc<System.Reflection.FieldInfo, FSharpOption<Tuple<string, Constructs.IRType>>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<IRTypeBuilderContext, FSharpFunc<System.Type, Constructs.IRType>> ResolveFunc;
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public IRTypeBuilderContext Context;
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public System.Type clrType;
            public bool isGeneratedType;
            public bool isUserType;
        
            internal IRTypeResolver(FSharpFunc<IRTypeBuilderContext, FSharpFunc<System.Type, Constructs.IRType>> resolveFunc, IRTypeBuilderContext context, System.Type clrType, bool isGeneratedType, bool isUserType)
            {
                this.ResolveFunc = resolveFunc;
                this.Context = context;
                this.clrType = clrType;
                this.isGeneratedType = isGeneratedType;
                this.isUserType = isUserType;
            }

            /// <summary>
            /// A field's IR type is built from the field's value in the object being built, which becomes
            /// the context object of the field type; a delegate that captures that object again is a self
            /// reference.
            /// </summary>
            public override FSharpOption<Tuple<string, Constructs.IRType>> Invoke(System.Reflection.FieldInfo field)
            {
                // Unlike FieldValueProvider, this does no None check. The context must already
                // hold Some object, because taking .Value of a None (a null option) throws. A null
                // field value is not filtered here and becomes Some(null).
                object value = field.GetValue(this.Context.clrObject.Value.Value);
                // The value is wrapped in an already evaluated lazy, so no later reflection read
                // takes place. Whatever was read at this moment is what BuildSelfReferenceField
                // sees.
                var fieldValue = Microsoft.FSharp.Control.LazyExtensions.CreateFromValue<FSharpOption<object>>(FSharpOption<object>.Some(value));
                // The field's own name is used as the name part of the result. The trailing null
                // is F#'s None for the last parameter.
                return Builders.BuildSelfReferenceField(this.ResolveFunc, this.Context, this.clrType, field, field.Name, fieldValue, FSharpOption<object>.Some(value), null);
            }
        }
        
        /// <summary>
        /// An optimized three-argument closure, so F# callers can supply the module context, type
        /// context and CLR type in one call without building intermediate closures. Each call goes
        /// to the captured builder's BuildClrObjectType with the captured resolve function in
        /// front.
        /// </summary>
        [Serializable]
        internal class IRTypeBuildFunction : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<IRModuleBuildingContext, IRTypeBuilderContext, System.Type, FSharpOption<Constructs.IRType>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<IRTypeBuilderContext, FSharpFunc<System.Type, Constructs.IRType>> ResolveFunc;
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Builders.IRTypeBuilder @this;
        
            internal IRTypeBuildFunction(FSharpFunc<IRTypeBuilderContext, FSharpFunc<System.Type, Constructs.IRType>> resolveFunc, Builders.IRTypeBuilder builder)
            {
                this.ResolveFunc = resolveFunc;
                this.@this = builder;
            }

            public override FSharpOption<Constructs.IRType> Invoke(IRModuleBuildingContext ctx, IRTypeBuilderContext typeCtx, System.Type clrType)
            {
                return this.@this.BuildClrObjectType(this.ResolveFunc, ctx, typeCtx, clrType);
            }
        }
        
        /// <summary>
        /// Last stage of the chain started by GenericBuilderLookup. It accepts T and hands it to an
        /// inner function that takes System.Type. The cast through object cannot fail, because T is
        /// constrained to derive from System.Type.
        /// </summary>
        [Serializable]
        internal class GenericTypeLookup<T> : FSharpFunc<T, FSharpOption<Constructs.IRType>>  where T : System.Type
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<System.Type, FSharpOption<Constructs.IRType>> InnerFunc;
        
            internal GenericTypeLookup(FSharpFunc<System.Type, FSharpOption<Constructs.IRType>> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }
        
            public override FSharpOption<Constructs.IRType> Invoke(T clrType)
            {
                return this.InnerFunc.Invoke((System.Type) (object) clrType);
            }
        }
        
        /// <summary>
        /// Third stage of that chain. It fixes the type-builder context and wraps the returned
        /// type-level function so that it accepts T.
        /// </summary>
        [Serializable]
        internal class GenericContextLookup<T> : FSharpFunc<IRTypeBuilderContext, FSharpFunc<T, FSharpOption<Constructs.IRType>>>  where T : System.Type
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<IRTypeBuilderContext, FSharpFunc<System.Type, FSharpOption<Constructs.IRType>>> InnerFunc;
        
            internal GenericContextLookup(FSharpFunc<IRTypeBuilderContext, FSharpFunc<System.Type, FSharpOption<Constructs.IRType>>> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }
        
            public override FSharpFunc<T, FSharpOption<Constructs.IRType>> Invoke(IRTypeBuilderContext context)
            {
                var clo3 = this.InnerFunc.Invoke(context);
                return new GenericTypeLookup<T>(clo3);
            }
        }
        
        /// <summary>
        /// Second stage of that chain. It fixes the module context and wraps the returned
        /// context-level function in GenericContextLookup.
        /// </summary>
        [Serializable]
        internal class GenericModuleLookup<T> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<T, FSharpOption<Constructs.IRType>>>>  where T : System.Type
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<System.Type, FSharpOption<Constructs.IRType>>>> InnerFunc;
        
            internal GenericModuleLookup(FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<System.Type, FSharpOption<Constructs.IRType>>>> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }
        
            public override FSharpFunc<IRTypeBuilderContext, FSharpFunc<T, FSharpOption<Constructs.IRType>>> Invoke(IRModuleBuildingContext moduleContext)
            {
                var clo2 = this.InnerFunc.Invoke(moduleContext);
                return new GenericContextLookup<T>(clo2);
            }
        }
        
        /// <summary>
        /// Outermost stage. Given a resolve function, it calls BuildCustomTypeLookup with the
        /// captured builder, which yields an untyped module-to-context-to-type chain. Each level is
        /// then rewrapped so that the innermost function accepts T. Nothing is resolved until all
        /// arguments have been supplied.
        /// </summary>
        [Serializable]
        internal class GenericBuilderLookup<T> : FSharpFunc<FSharpFunc<IRTypeBuilderContext, FSharpFunc<System.Type, Constructs.IRType>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<T, FSharpOption<Constructs.IRType>>>>>  where T : System.Type
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Builders.IRTypeBuilder @this;
        
            internal GenericBuilderLookup(Builders.IRTypeBuilder builder)
            {
                this.@this = builder;
            }
        
            public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<T, FSharpOption<Constructs.IRType>>>> Invoke(FSharpFunc<IRTypeBuilderContext, FSharpFunc<System.Type, Constructs.IRType>> resolveFunc)
            {
                var clo1 = Builders.BuildCustomTypeLookup(this.@this, resolveFunc);
                return new GenericModuleLookup<T>(clo1);
            }
        }
        
        /// <summary>
        /// Three-argument closure like IRTypeBuildFunction. It forwards everything to
        /// TryBuildFromCustomBuilders, so its None or Some result is whatever that method returns.
        /// </summary>
        [Serializable]
        internal class IRTypeBuildClosure : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<IRModuleBuildingContext, IRTypeBuilderContext, System.Type, FSharpOption<Constructs.IRType>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<IRTypeBuilderContext, FSharpFunc<System.Type, Constructs.IRType>> ResolveFunc;
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Builders.IRTypeBuilder @this;
        
            internal IRTypeBuildClosure(FSharpFunc<IRTypeBuilderContext, FSharpFunc<System.Type, Constructs.IRType>> resolveFunc, Builders.IRTypeBuilder builder)
            {
                this.ResolveFunc = resolveFunc;
                this.@this = builder;
            }

            public override FSharpOption<Constructs.IRType> Invoke(IRModuleBuildingContext ctx, IRTypeBuilderContext typeCtx, System.Type clrType)
            {
                return this.@this.TryBuildFromCustomBuilders(this.ResolveFunc, ctx, typeCtx, clrType);
            }
        }
        
        /// <summary>
        /// Innermost stage of the chain built by ArrayTypeRule. It has the same shape as
        /// GenericTypeLookup, and the cast to System.Type likewise cannot fail.
        /// </summary>
        [Serializable]
        internal class GenericTypeOptionLookup<T> : FSharpFunc<T, FSharpOption<Constructs.IRType>>  where T : System.Type
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<System.Type, FSharpOption<Constructs.IRType>> InnerFunc;
        
            internal GenericTypeOptionLookup(FSharpFunc<System.Type, FSharpOption<Constructs.IRType>> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }
        
            public override FSharpOption<Constructs.IRType> Invoke(T clrType)
            {
                return this.InnerFunc.Invoke((System.Type) (object) clrType);
            }
        }
        
        /// <summary>
        /// Fixes the type-builder context for the ArrayTypeRule chain and wraps the type-level
        /// result so that it accepts T.
        /// </summary>
        [Serializable]
        internal class GenericContextTypeLookup<T> : FSharpFunc<IRTypeBuilderContext, FSharpFunc<T, FSharpOption<Constructs.IRType>>>  where T : System.Type
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<IRTypeBuilderContext, FSharpFunc<System.Type, FSharpOption<Constructs.IRType>>> InnerFunc;
        
            internal GenericContextTypeLookup(FSharpFunc<IRTypeBuilderContext, FSharpFunc<System.Type, FSharpOption<Constructs.IRType>>> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }
        
            public override FSharpFunc<T, FSharpOption<Constructs.IRType>> Invoke(IRTypeBuilderContext context)
            {
                var clo3 = this.InnerFunc.Invoke(context);
                return new GenericTypeOptionLookup<T>(clo3);
            }
        }
        
        /// <summary>
        /// Fixes the module context for the ArrayTypeRule chain and wraps the result in
        /// GenericContextTypeLookup.
        /// </summary>
        [Serializable]
        internal class GenericModuleContextLookup<T> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<T, FSharpOption<Constructs.IRType>>>>  where T : System.Type
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<System.Type, FSharpOption<Constructs.IRType>>>> InnerFunc;
        
            internal GenericModuleContextLookup(FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<System.Type, FSharpOption<Constructs.IRType>>>> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }
        
            public override FSharpFunc<IRTypeBuilderContext, FSharpFunc<T, FSharpOption<Constructs.IRType>>> Invoke(IRModuleBuildingContext moduleContext)
            {
                var clo2 = this.InnerFunc.Invoke(moduleContext);
                return new GenericContextTypeLookup<T>(clo2);
            }
        }
        
        /// <summary>
        /// Outermost stage of a second chain parallel to GenericBuilderLookup. The only difference
        /// is that the untyped chain comes from BuildGenericCustomTypeLookup, not
        /// BuildCustomTypeLookup. The order of application is: resolve function, then module
        /// context, then type-builder context, then T.
        /// </summary>
        [Serializable]
        internal class ArrayTypeRule<T> : FSharpFunc<FSharpFunc<IRTypeBuilderContext, FSharpFunc<System.Type, Constructs.IRType>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<T, FSharpOption<Constructs.IRType>>>>>  where T : System.Type
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Builders.IRTypeBuilder @this;
        
            internal ArrayTypeRule(Builders.IRTypeBuilder builder)
            {
                this.@this = builder;
            }
        
            public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<T, FSharpOption<Constructs.IRType>>>> Invoke(FSharpFunc<IRTypeBuilderContext, FSharpFunc<System.Type, Constructs.IRType>> resolveFunc)
            {
                // The builder and the resolve function are bound once here. Each later stage only
                // adds the next argument.
                var clo1 = Builders.BuildGenericCustomTypeLookup(this.@this, resolveFunc);
                return new GenericModuleContextLookup<T>(clo1);
            }
        }
        
        /// <summary>
        /// Three-argument closure that forwards to TryBuildFromGenericCustomBuilders with the
        /// captured resolve function. This is the one-call counterpart of the ArrayTypeRule chain's
        /// builder method.
        /// </summary>
        [Serializable]
        internal class IRTypeBuilderClosure : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<IRModuleBuildingContext, IRTypeBuilderContext, System.Type, FSharpOption<Constructs.IRType>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<IRTypeBuilderContext, FSharpFunc<System.Type, Constructs.IRType>> ResolveFunc;
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Builders.IRTypeBuilder @this;
        
            internal IRTypeBuilderClosure(FSharpFunc<IRTypeBuilderContext, FSharpFunc<System.Type, Constructs.IRType>> resolveFunc, Builders.IRTypeBuilder builder)
            {
                this.ResolveFunc = resolveFunc;
                this.@this = builder;
            }

            public override FSharpOption<Constructs.IRType> Invoke(IRModuleBuildingContext ctx, IRTypeBuilderContext typeCtx, System.Type clrType)
            {
                return this.@this.TryBuildFromGenericCustomBuilders(this.ResolveFunc, ctx, typeCtx, clrType);
            }
        }
        
        /// <summary>
        /// Innermost stage of a third typed chain. It accepts T and passes it on as System.Type, a
        /// cast that always succeeds under the constraint.
        /// </summary>
        [Serializable]
        internal class TypedLookupFunc<T> : FSharpFunc<T, FSharpOption<Constructs.IRType>>  where T : System.Type
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<System.Type, FSharpOption<Constructs.IRType>> InnerFunc;
        
            internal TypedLookupFunc(FSharpFunc<System.Type, FSharpOption<Constructs.IRType>> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }
        
            public override FSharpOption<Constructs.IRType> Invoke(T clrType)
            {
                return this.InnerFunc.Invoke((System.Type) (object) clrType);
            }
        }
        
        /// <summary>
        /// Fixes the type-builder context and wraps the returned type-level function in
        /// TypedLookupFunc.
        /// </summary>
        [Serializable]
        internal class TypedContextLookupFunc<T> : FSharpFunc<IRTypeBuilderContext, FSharpFunc<T, FSharpOption<Constructs.IRType>>>  where T : System.Type
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<IRTypeBuilderContext, FSharpFunc<System.Type, FSharpOption<Constructs.IRType>>> InnerFunc;
        
            internal TypedContextLookupFunc(FSharpFunc<IRTypeBuilderContext, FSharpFunc<System.Type, FSharpOption<Constructs.IRType>>> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }
        
            public override FSharpFunc<T, FSharpOption<Constructs.IRType>> Invoke(IRTypeBuilderContext context)
            {
                var clo3 = this.InnerFunc.Invoke(context);
                return new TypedLookupFunc<T>(clo3);
            }
        }
        
        /// <summary>
        /// Outermost shown stage of the third typed chain. It takes a ready-made untyped
        /// module-level function rather than a builder, and yields TypedContextLookupFunc after the
        /// module context is applied.
        /// </summary>
        [Serializable]
        internal class TypedModuleLookupFunc<T> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<T, FSharpOption<Constructs.IRType>>>>  where T : System.Type
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<System.Type, FSharpOption<Constructs.IRType>>>> InnerFunc;
        
            internal TypedModuleLookupFunc(FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<System.Type, FSharpOption<Constructs.IRType>>>> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }
        
            public override FSharpFunc<IRTypeBuilderContext, FSharpFunc<T, FSharpOption<Constructs.IRType>>> Invoke(IRModuleBuildingContext moduleContext)
            {
                // Each module context gives a new inner function. The wrapper is therefore rebuilt
                // per call, and no stage is cached.
                var clo2 = this.InnerFunc.Invoke(moduleContext);
                return new TypedContextLookupFunc<T>(clo2);
            }
        }
    }
}
