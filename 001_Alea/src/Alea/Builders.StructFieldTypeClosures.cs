/*
 * Adapts field-type builder functions to the curried F# function shapes used to turn CLR fields
 * into optional IR types. Each StructFieldBuilder*Closure takes a function that maps a type
 * context and CLR Type to an IRType. It passes that function, with the stored field-type builder,
 * to a Builders.FieldTypeBuildPhase method, then wraps the result so the module context, type
 * context and field are supplied one at a time, with the field parameter narrowed from FieldInfo
 * to TField. FallbackFieldTypeBuilder runs one such phase over four saved arguments, and the other
 * closures call ICustomTypeBuilder.Build, read a field value, yield None or throw an Exception
 * carrying a message.
 */
using System;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using System.Linq.Expressions;
using System.Reflection;
using IRType = Alea.Constructs.IRType;

namespace Alea
{
    public static partial class Builders
    {
        internal partial class ModuleContextFieldBuilderClosure<TField> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<TField, FSharpOption<IRType>>>> where TField : FieldInfo
        {
        /// <summary>
        /// Keeps the FieldInfo-based builder. Each later stage exposes it as taking TField, which
        /// needs no cast because TField derives from FieldInfo.
        /// </summary>
        internal ModuleContextFieldBuilderClosure(FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<FieldInfo, FSharpOption<IRType>>>> innerBuilder)
        {
            this.innerBuilder = innerBuilder;
        }
        public override FSharpFunc<IRTypeBuilderContext, FSharpFunc<TField, FSharpOption<IRType>>> Invoke(IRModuleBuildingContext arg10)
        {
            // Applying the module context once yields the type-context stage, which is handed to
            // TypeContextCurrier so the returned function keeps the TField-typed signature.
            FSharpFunc<IRTypeBuilderContext, FSharpFunc<FieldInfo, FSharpOption<IRType>>> clo2 = this.innerBuilder.Invoke(arg10);
            return new Builders.TypeContextCurrier<TField>(clo2);
        }
        }
        
        /// <summary>
        /// Entry of the phase-1 chain: given the type-mapping function, it produces a curried
        /// module-context, then type-context, then TField builder.
        /// </summary>
        [Serializable]
        internal class StructFieldBuilderClosure<TField> : FSharpFunc<FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<TField, FSharpOption<IRType>>>>> where TField : FieldInfo
        {
            /// <summary>
            /// The struct-or-union field-type builder that is passed to FieldTypeBuildPhase1 on
            /// every Invoke. It is hidden from debugger variable windows.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        	public IRStructOrUnionFieldTypeBuilder @this;
        
        internal StructFieldBuilderClosure(Builders.IRStructOrUnionFieldTypeBuilder builder)
        {
            this.@this = builder;
        }
        public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<TField, FSharpOption<IRType>>>> Invoke(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>> arg00)
        {
            // Phase 1 works on FieldInfo. The wrapper re-exposes its result with TField so it
            // matches this class's generic return type.
            FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<FieldInfo, FSharpOption<IRType>>>> clo1 = Builders.FieldTypeBuildPhase1(this.@this, arg00);
            return new Builders.ModuleContextFieldBuilderClosure<TField>(clo1);
        }
        }
        
        /// <summary>
        /// Three-argument closure that tries to build a fixed-buffer field type. Deriving from
        /// OptimizedClosures lets FSharp.Core call it with all three arguments at once, while
        /// curried application still works through the base class.
        /// </summary>
        [Serializable]
        internal class StructFieldBuilderInvokeClosure : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, IRTypeBuilderContext, FieldInfo, FSharpOption<IRType>>
        {
        	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        	public FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>> typeFunc;
        
        	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        	public Builders.IRStructOrUnionFieldTypeBuilder @this;
        
        internal StructFieldBuilderInvokeClosure(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>> typeFunc, Builders.IRStructOrUnionFieldTypeBuilder builder)
        {
            this.typeFunc = typeFunc;
            this.@this = builder;
        }

            public override FSharpOption<IRType> Invoke(IRModuleBuildingContext ctx, IRTypeBuilderContext tctx, FieldInfo info)
            {
                // Passes the stored type function and all three call arguments, in order, to
                // TryBuildFixedBuffer and returns its option result unchanged.
                return this.@this.TryBuildFixedBuffer(this.typeFunc, ctx, tctx, info);
            }
        }
        
        /// <summary>
        /// Final link of the phase-2 chain: it accepts a TField and passes it to the stored
        /// function as a FieldInfo.
        /// </summary>
        [Serializable]
        internal class FieldOptionTypeClosure<TField> : FSharpFunc<TField, FSharpOption<IRType>> where TField : FieldInfo
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        	public FSharpFunc<FieldInfo, FSharpOption<IRType>> fieldFunc;
        
        internal FieldOptionTypeClosure(FSharpFunc<FieldInfo, FSharpOption<IRType>> fieldFunc)
        {
            this.fieldFunc = fieldFunc;
        }
        public override FSharpOption<IRType> Invoke(TField arg30)
        {
            return this.fieldFunc.Invoke(arg30);
        }
        }
        
        /// <summary>
        /// Type-context stage of the phase-2 chain. Applying the context to the inner function and
        /// rewrapping the result keeps the TField parameter type for the final step.
        /// </summary>
        [Serializable]
        internal class TypeContextFieldClosure<TField> : FSharpFunc<IRTypeBuilderContext, FSharpFunc<TField, FSharpOption<IRType>>> where TField : FieldInfo
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRTypeBuilderContext, FSharpFunc<FieldInfo, FSharpOption<IRType>>> innerFunc;
            
            internal TypeContextFieldClosure(FSharpFunc<IRTypeBuilderContext, FSharpFunc<FieldInfo, FSharpOption<IRType>>> innerFunc)
            {
                this.innerFunc = innerFunc;
            }
            public override FSharpFunc<TField, FSharpOption<IRType>> Invoke(IRTypeBuilderContext arg20)
            {
                FSharpFunc<FieldInfo, FSharpOption<IRType>> clo3 = this.innerFunc.Invoke(arg20);
                return new Builders.FieldOptionTypeClosure<TField>(clo3);
            }
        }
        
        /// <summary>
        /// Module-context stage of the phase-2 chain. Each Invoke applies the context once and
        /// returns a new TypeContextFieldClosure, so every result shares the one stored builder.
        /// </summary>
        [Serializable]
        internal class ModuleContextFieldClosure<TField> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<TField, FSharpOption<IRType>>>> where TField : FieldInfo
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<FieldInfo, FSharpOption<IRType>>>> innerBuilder;
        
            internal ModuleContextFieldClosure(FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<FieldInfo, FSharpOption<IRType>>>> innerBuilder)
            {
                this.innerBuilder = innerBuilder;
            }
            public override FSharpFunc<IRTypeBuilderContext, FSharpFunc<TField, FSharpOption<IRType>>> Invoke(IRModuleBuildingContext arg10)
            {
                FSharpFunc<IRTypeBuilderContext, FSharpFunc<FieldInfo, FSharpOption<IRType>>> clo2 = this.innerBuilder.Invoke(arg10);
                return new Builders.TypeContextFieldClosure<TField>(clo2);
            }
        }
        
        /// <summary>
        /// Entry of the phase-2 chain. It has the same shape as StructFieldBuilderClosure but calls
        /// FieldTypeBuildPhase2 and wraps the result with the ModuleContextFieldClosure family.
        /// </summary>
        [Serializable]
        internal class StructFieldBuilderTypeClosure<TField> : FSharpFunc<FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<TField, FSharpOption<IRType>>>>> where TField : FieldInfo
        {
        	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        	public Builders.IRStructOrUnionFieldTypeBuilder @this;
        
        internal StructFieldBuilderTypeClosure(Builders.IRStructOrUnionFieldTypeBuilder builder)
        {
            this.@this = builder;
        }
        public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<TField, FSharpOption<IRType>>>> Invoke(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>> arg00)
        {
            FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<FieldInfo, FSharpOption<IRType>>>> clo1 = Builders.FieldTypeBuildPhase2(this.@this, arg00);
            return new Builders.ModuleContextFieldClosure<TField>(clo1);
        }
        }
        
        /// <summary>
        /// Three-argument closure for marshal-as arrays. It is built like
        /// StructFieldBuilderInvokeClosure but forwards to TryBuildMarshalAsArray.
        /// </summary>
        [Serializable]
        internal class StructFieldBuilderFunctionClosure : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, IRTypeBuilderContext, FieldInfo, FSharpOption<IRType>>
        {
        	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        	public FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>> typeFunc;
        
        	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        	public Builders.IRStructOrUnionFieldTypeBuilder @this;
        
        internal StructFieldBuilderFunctionClosure(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>> typeFunc, Builders.IRStructOrUnionFieldTypeBuilder builder)
        {
            this.typeFunc = typeFunc;
            this.@this = builder;
        }

            public override FSharpOption<IRType> Invoke(IRModuleBuildingContext ctx, IRTypeBuilderContext tctx, FieldInfo info)
            {
                // Both the type function and the builder come from the constructor, and the three
                // call arguments are passed through in the same order.
                return this.@this.TryBuildMarshalAsArray(this.typeFunc, ctx, tctx, info);
            }
        }
        
        /// <summary>
        /// Final link of the phase-3 chain. It behaves the same as FieldOptionTypeClosure.
        /// </summary>
        [Serializable]
        internal class FieldOptionInvokeClosure<TField> : FSharpFunc<TField, FSharpOption<IRType>> where TField : FieldInfo
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        	public FSharpFunc<FieldInfo, FSharpOption<IRType>> fieldFunc;
        
        internal FieldOptionInvokeClosure(FSharpFunc<FieldInfo, FSharpOption<IRType>> fieldFunc)
        {
            this.fieldFunc = fieldFunc;
        }
        public override FSharpOption<IRType> Invoke(TField arg30)
        {
            return this.fieldFunc.Invoke(arg30);
        }
        }
        
        /// <summary>
        /// Type-context stage of the phase-3 chain, returning a FieldOptionInvokeClosure around the
        /// applied inner function.
        /// </summary>
        [Serializable]
        internal class TypeContextFieldInvokeClosure<TField> : FSharpFunc<IRTypeBuilderContext, FSharpFunc<TField, FSharpOption<IRType>>> where TField : FieldInfo
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRTypeBuilderContext, FSharpFunc<FieldInfo, FSharpOption<IRType>>> innerFunc;
            
            internal TypeContextFieldInvokeClosure(FSharpFunc<IRTypeBuilderContext, FSharpFunc<FieldInfo, FSharpOption<IRType>>> innerFunc)
            {
                this.innerFunc = innerFunc;
            }
            public override FSharpFunc<TField, FSharpOption<IRType>> Invoke(IRTypeBuilderContext arg20)
            {
                FSharpFunc<FieldInfo, FSharpOption<IRType>> clo3 = this.innerFunc.Invoke(arg20);
                return new Builders.FieldOptionInvokeClosure<TField>(clo3);
            }
        }
        
        /// <summary>
        /// Module-context stage of the phase-3 chain. Each context yields a new
        /// TypeContextFieldInvokeClosure.
        /// </summary>
        [Serializable]
        internal class ModuleContextFieldInvokeClosure<TField> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<TField, FSharpOption<IRType>>>> where TField : FieldInfo
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<FieldInfo, FSharpOption<IRType>>>> innerBuilder;
        
            internal ModuleContextFieldInvokeClosure(FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<FieldInfo, FSharpOption<IRType>>>> innerBuilder)
            {
                this.innerBuilder = innerBuilder;
            }
            public override FSharpFunc<IRTypeBuilderContext, FSharpFunc<TField, FSharpOption<IRType>>> Invoke(IRModuleBuildingContext arg10)
            {
                FSharpFunc<IRTypeBuilderContext, FSharpFunc<FieldInfo, FSharpOption<IRType>>> clo2 = this.innerBuilder.Invoke(arg10);
                return new Builders.TypeContextFieldInvokeClosure<TField>(clo2);
            }
        }
        
        /// <summary>
        /// Entry of the phase-3 chain: it passes the builder and the type function to
        /// FieldTypeBuildPhase3.
        /// </summary>
        [Serializable]
        internal class StructFieldBuilderTypeInvokeClosure<TField> : FSharpFunc<FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<TField, FSharpOption<IRType>>>>> where TField : FieldInfo
        {
        	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        	public Builders.IRStructOrUnionFieldTypeBuilder @this;
        
        internal StructFieldBuilderTypeInvokeClosure(Builders.IRStructOrUnionFieldTypeBuilder builder)
        {
            this.@this = builder;
        }
        public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<TField, FSharpOption<IRType>>>> Invoke(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>> arg00)
        {
            FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<FieldInfo, FSharpOption<IRType>>>> clo1 = Builders.FieldTypeBuildPhase3(this.@this, arg00);
            return new Builders.ModuleContextFieldInvokeClosure<TField>(clo1);
        }
        }
        
        /// <summary>
        /// Holds one set of arguments and applies whichever phase-shaped function it is given to
        /// them. A StructFieldBuilder*Closure instantiated with FieldInfo has exactly the type this
        /// class accepts.
        /// </summary>
        [Serializable]
        internal class FallbackFieldTypeBuilder : FSharpFunc<FSharpFunc<FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<FieldInfo, FSharpOption<IRType>>>>>, FSharpOption<IRType>>
        {
            /// <summary>
            /// These four fields are the arguments that every phase invocation receives: type
            /// function, module context, type context and field, in that order.
            /// </summary>
            public FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>> typeFunc;
        public IRModuleBuildingContext ctx;
        public IRTypeBuilderContext tctx;
        public FieldInfo info;
        internal FallbackFieldTypeBuilder(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>> typeFunc, IRModuleBuildingContext ctx, IRTypeBuilderContext tctx, FieldInfo info)
        {
            this.typeFunc = typeFunc;
            this.ctx = ctx;
            this.tctx = tctx;
            this.info = info;
        }
        public override FSharpOption<IRType> Invoke(FSharpFunc<FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<FieldInfo, FSharpOption<IRType>>>>> phase)
        {
            // InvokeFast applies the curried phase to all four arguments in one call. FSharp.Core
            // can skip the intermediate closures when the target supports multi-argument
            // invocation, and otherwise applies the arguments one at a time.
            return FSharpFunc<FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>>, IRModuleBuildingContext>.InvokeFast<IRTypeBuilderContext, FieldInfo, FSharpOption<IRType>>(phase, this.typeFunc, this.ctx, this.tctx, this.info);
        }
        }
        
        /// <summary>
        /// Function from string to any TResult that never returns. Because it always throws, it can
        /// be used wherever a continuation of type string to TResult is required.
        /// </summary>
        [Serializable]
        internal class FormatStringCallback<TResult> : FSharpFunc<string, TResult>
        {
            internal FormatStringCallback()
        {
        }
        public override TResult Invoke(string message)
        {
            // Raises a base Exception whose message is the given string, so callers get no more
            // specific exception type.
            throw new Exception(message);
        }
        }
        
        /// <summary>
        /// Builds an IR type by treating an attribute object as an ICustomTypeBuilder and asking it
        /// to build for the captured CLR type.
        /// </summary>
        [Serializable]
        internal class CustomAttributeMatcher : FSharpFunc<object, FSharpOption<IRType>>
        {
            public IRModuleBuildingContext ctx;
        public IRTypeBuilderContext tctx;
        public Type clrType;
        internal CustomAttributeMatcher(IRModuleBuildingContext ctx, IRTypeBuilderContext tctx, Type clrType)
        {
            this.ctx = ctx;
            this.tctx = tctx;
            this.clrType = clrType;
        }
        public override FSharpOption<IRType> Invoke(object attr)
        {
            // UnboxGeneric casts the object to ICustomTypeBuilder. An attribute that does not
            // implement the interface fails here with a cast exception rather than yielding None.
            return Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<ICustomTypeBuilder>(attr).Build(this.ctx, this.tctx, this.clrType);
        }
        }
        
        /// <summary>
        /// Calls Build on the given custom builder with the captured module context, type context
        /// and CLR type, and returns its option result.
        /// </summary>
        [Serializable]
        internal class CustomTypeBuildClosure : FSharpFunc<ICustomTypeBuilder, FSharpOption<IRType>>
        {
            public IRModuleBuildingContext ctx;
        public IRTypeBuilderContext tctx;
        public Type clrType;
        internal CustomTypeBuildClosure(IRModuleBuildingContext ctx, IRTypeBuilderContext tctx, Type clrType)
        {
            this.ctx = ctx;
            this.tctx = tctx;
            this.clrType = clrType;
        }
        public override FSharpOption<IRType> Invoke(ICustomTypeBuilder builder)
        {
            return builder.Build(this.ctx, this.tctx, this.clrType);
        }
        }
        
        /// <summary>
        /// Behaves the same as CustomTypeBuildClosure: the builder is the argument, and the three
        /// contexts are captured.
        /// </summary>
        [Serializable]
        internal class CustomTypeBuilderBuildClosure : FSharpFunc<ICustomTypeBuilder, FSharpOption<IRType>>
        {
            public IRModuleBuildingContext ctx;
        public IRTypeBuilderContext tctx;
        public Type clrType;
        internal CustomTypeBuilderBuildClosure(IRModuleBuildingContext ctx, IRTypeBuilderContext tctx, Type clrType)
        {
            this.ctx = ctx;
            this.tctx = tctx;
            this.clrType = clrType;
        }
        public override FSharpOption<IRType> Invoke(ICustomTypeBuilder builder)
        {
            return builder.Build(this.ctx, this.tctx, this.clrType);
        }
        }
        
        /// <summary>
        /// String consumer with a Unit result that always throws an Exception carrying the message.
        /// </summary>
        [Serializable]
        internal class PrintSink : FSharpFunc<string, Microsoft.FSharp.Core.Unit>
        {
            internal PrintSink()
        {
        }
        public override Unit Invoke(string message)
        {
            throw new Exception(message);
        }
        }
        
        /// <summary>
        /// Forwards a FieldInfo to the stored action and returns its Unit result.
        /// </summary>
        [Serializable]
        internal class FieldInfoUnitClosure : FSharpFunc<FieldInfo, Microsoft.FSharp.Core.Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        	public FSharpFunc<FieldInfo, Microsoft.FSharp.Core.Unit> fieldAction;
        
        internal FieldInfoUnitClosure(FSharpFunc<FieldInfo, Microsoft.FSharp.Core.Unit> fieldAction)
        {
            this.fieldAction = fieldAction;
        }
        public override Unit Invoke(FieldInfo arg20)
        {
            return this.fieldAction.Invoke(arg20);
        }
        }
        
        /// <summary>
        /// Curried adapter over a Type-then-FieldInfo action. Applying the Type yields the inner
        /// function, which is wrapped in FieldInfoUnitClosure for the field step.
        /// </summary>
        [Serializable]
        internal class FieldTypeApplier : FSharpFunc<Type, FSharpFunc<FieldInfo, Microsoft.FSharp.Core.Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Type, FSharpFunc<FieldInfo, Microsoft.FSharp.Core.Unit>> typeAction;
        
            internal FieldTypeApplier(FSharpFunc<Type, FSharpFunc<FieldInfo, Microsoft.FSharp.Core.Unit>> typeAction)
            {
                this.typeAction = typeAction;
            }
            public override FSharpFunc<FieldInfo, Microsoft.FSharp.Core.Unit> Invoke(Type arg10)
            {
                FSharpFunc<FieldInfo, Microsoft.FSharp.Core.Unit> clo2 = this.typeAction.Invoke(arg10);
                return new Builders.FieldInfoUnitClosure(clo2);
            }
        }
        
        /// <summary>
        /// On demand, yields the field's value from the object held by the type context, or None
        /// when the context holds no object.
        /// </summary>
        [Serializable]
        internal class FieldValueOptionClosure : FSharpFunc<Unit, FSharpOption<object>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRTypeBuilderContext tctx;
            public FieldInfo fieldInfo;
            
            internal FieldValueOptionClosure(IRTypeBuilderContext tctx, FieldInfo fieldInfo)
            {
                this.tctx = tctx;
                this.fieldInfo = fieldInfo;
            }
            public override FSharpOption<object> Invoke(Unit _arg1)
            {
                // clrObject.Value is read on each call before the option is checked. In F#, None
                // is represented by null.
                FSharpOption<object> objectOption = this.tctx.clrObject.Value;
                if (objectOption != null) 
                {
                        FSharpOption<object> @as = objectOption;
                        object self = @as.Value;
                        // FieldInfo.GetValue reads the field from that object, and a value-type
                        // field comes back boxed inside Some.
                        return FSharpOption<object>.Some(this.fieldInfo.GetValue(self));
                }
                // Returning null yields F#'s None, which is the result whenever the type context
                // holds no object.
                return null;
            }
        }
        
        /// <summary>
        /// Returns None on every call. It matches FieldValueOptionClosure's signature but has no
        /// value to offer.
        /// </summary>
        [Serializable]
        internal class EmptyObjectOptionClosure : FSharpFunc<Unit, FSharpOption<object>>
        {
            internal EmptyObjectOptionClosure()
        {
        }
        public override FSharpOption<object> Invoke(Unit unitVar)
        {
            return null;
        }
        }
        
        /// <summary>
        /// Behaves the same as EmptyObjectOptionClosure: every Invoke yields None.
        /// </summary>
        [Serializable]
        internal class LazyLongType : FSharpFunc<Unit, FSharpOption<object>>
        {
            internal LazyLongType()
        {
        }
        public override FSharpOption<object> Invoke(Unit unitVar)
        {
            return null;
        }
        }
        
        /// <summary>
        /// Message consumer typed to return an optional IR type. It always throws an Exception
        /// carrying the message.
        /// </summary>
        [Serializable]
        internal class ThrowingOptionTypeFunction : FSharpFunc<string, FSharpOption<IRType>>
        {
            internal ThrowingOptionTypeFunction()
        {
        }
        public override FSharpOption<IRType> Invoke(string message)
        {
            throw new Exception(message);
        }
        }
    }
}
