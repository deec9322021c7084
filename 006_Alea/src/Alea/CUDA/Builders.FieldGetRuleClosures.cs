/*
 * Wraps three IRFieldGetBuilder methods (field attributes, declaring-type attributes and struct
 * field) as curried F# function values. For each method, a three-argument optimized closure
 * captures the expression-to-value function and the builder. A chain of one-argument wrappers then
 * supplies the context, then the IR object option, then the field, each stage invoking the
 * previous partial application and wrapping what it returns. The generic wrappers retype the
 * context and field parameters to the subtypes TContext and TField, because FSharpFunc is a class
 * and gives no variance. The two strategy adapters take the expression-to-value function first and
 * build the whole chain from it.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

namespace Alea.CUDA
{
    public static partial class Builders
    {
        /// <summary>
        /// Being serializable means serializing an instance also serializes its captured fields, so
        /// the expression function and builder it holds must be serializable too.
        /// </summary>
        [Serializable]
        internal class FieldAttributeGetClosure : OptimizedClosures.FSharpFunc<Contexts.IRModuleBuildingContext, FSharpOption<Constructs.IRValue>, FieldInfo, FSharpOption<Constructs.IRValue>>
        {
            /// <summary>
            /// Set once in the constructor and passed to the builder on every call; the field is
            /// public and writable, so reassigning it changes every chain already built on this
            /// closure.
            /// </summary>
            public FSharpFunc<FSharpExpr, Constructs.IRValue> ExprToValueFunc;
            public IRFieldGetBuilder FieldGetBuilder;

            internal FieldAttributeGetClosure(FSharpFunc<FSharpExpr, Constructs.IRValue> exprToValueFunc, IRFieldGetBuilder fieldGetBuilder)
            {
                ExprToValueFunc = exprToValueFunc;
                FieldGetBuilder = fieldGetBuilder;
            }

            /// <summary>
            /// Called directly when all three arguments arrive together; a one-argument Invoke on
            /// this optimized closure returns a partial application that ends up here once the
            /// object option and field are supplied, so both paths reach the same builder call.
            /// </summary>
            public override FSharpOption<Constructs.IRValue> Invoke(Contexts.IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irObject, FieldInfo field)
            {
                // The option the builder returns is handed back unchanged, including None, and no
                // wrapper in the chain inspects it.
                return FieldGetBuilder.TryBuildFromFieldAttributes(ExprToValueFunc, context, irObject, field);
            }
        }

        /// <summary>
        /// Last stage of the field-attribute chain: it only narrows the parameter type, so a
        /// function over FieldInfo can be used where a function over the subtype TField is
        /// expected.
        /// </summary>
        [Serializable]
        internal class FieldAttributeInvoker<TField> : FSharpFunc<TField, FSharpOption<Constructs.IRValue>> where TField : FieldInfo
        {
            public FSharpFunc<FieldInfo, FSharpOption<Constructs.IRValue>> FieldFunc;

            internal FieldAttributeInvoker(FSharpFunc<FieldInfo, FSharpOption<Constructs.IRValue>> fieldFunc)
            {
                FieldFunc = fieldFunc;
            }

            /// <summary>
            /// A TField is always a FieldInfo by the constraint, so it can be passed on with no
            /// conversion and no check.
            /// </summary>
            public override FSharpOption<Constructs.IRValue> Invoke(TField field)
            {
                return FieldFunc.Invoke(field);
            }
        }

        /// <summary>
        /// Middle stage: it applies the IR object option to the stored function and rewraps the
        /// resulting field function so that its parameter is typed as TField.
        /// </summary>
        [Serializable]
        internal class FieldAttributeOptionToFieldFunc<TField> : FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpOption<Constructs.IRValue>>> where TField : FieldInfo
        {
            public FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpOption<Constructs.IRValue>>> OptionFunc;

            internal FieldAttributeOptionToFieldFunc(FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpOption<Constructs.IRValue>>> optionFunc)
            {
                OptionFunc = optionFunc;
            }

            /// <summary>
            /// Each call yields a new invoker bound to this irObject, so one instance can serve
            /// many objects without them affecting each other.
            /// </summary>
            public override FSharpFunc<TField, FSharpOption<Constructs.IRValue>> Invoke(FSharpOption<Constructs.IRValue> irObject)
            {
                // Applying the option here, before any field is known, fixes it for every field
                // later passed to the returned function.
                FSharpFunc<FieldInfo, FSharpOption<Constructs.IRValue>> fieldFunc = OptionFunc.Invoke(irObject);
                return new FieldAttributeInvoker<TField>(fieldFunc);
            }
        }

        /// <summary>
        /// First stage after the adapter: it accepts the narrower TContext, passes it on as the
        /// base IRModuleBuildingContext, and builds the rest of the chain from the result.
        /// </summary>
        [Serializable]
        internal class FieldAttributeContextToOptionFunc<TContext, TField> : FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpOption<Constructs.IRValue>>>> where TContext : Contexts.IRModuleBuildingContext where TField : FieldInfo
        {
            public FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpOption<Constructs.IRValue>>>> ContextFunc;

            internal FieldAttributeContextToOptionFunc(FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpOption<Constructs.IRValue>>>> contextFunc)
            {
                ContextFunc = contextFunc;
            }

            /// <summary>
            /// Trace: adapter.Invoke(f) returns this stage; Invoke(ctx) gives a
            /// FieldAttributeOptionToFieldFunc, Invoke(obj) on that gives a FieldAttributeInvoker,
            /// and Invoke(field) on the invoker ends in TryBuildFromFieldAttributes(f, ctx, obj,
            /// field).
            /// </summary>
            public override FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpOption<Constructs.IRValue>>> Invoke(TContext context)
            {
                // ContextFunc is the three-argument closure, so this one-argument call is a
                // partial application that holds ctx until the object and field are supplied.
                FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpOption<Constructs.IRValue>>> optionFunc = ContextFunc.Invoke(context);
                return new FieldAttributeOptionToFieldFunc<TField>(optionFunc);
            }
        }

        /// <summary>
        /// Entry point of the field-attribute strategy: its first curried argument is the
        /// expression-to-value function, so a caller sees a four-argument curried function whose
        /// first result is a context function.
        /// </summary>
        [Serializable]
        internal class AttributeStrategyAdapter<TContext, TField> : FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpOption<Constructs.IRValue>>>>> where TContext : Contexts.IRModuleBuildingContext where TField : FieldInfo
        {
            /// <summary>
            /// Captured by the closure built on each Invoke, so every chain made by this adapter
            /// shares the same builder instance.
            /// </summary>
            public IRFieldGetBuilder Builder;

            internal AttributeStrategyAdapter(IRFieldGetBuilder builder)
            {
                Builder = builder;
            }

            /// <summary>
            /// Nothing here calls the builder; the builder method runs only after context, object
            /// option and field have all been applied to the returned chain.
            /// </summary>
            public override FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpOption<Constructs.IRValue>>>> Invoke(FSharpFunc<FSharpExpr, Constructs.IRValue> exprToValueFunc)
            {
                // FieldAttributeGetClosure is made once per exprToValueFunc, and the result is shared
                // by every context, object and field later applied through the returned chain.
                FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpOption<Constructs.IRValue>>>> contextFunc = new FieldAttributeGetClosure(exprToValueFunc, Builder);
                return new FieldAttributeContextToOptionFunc<TContext, TField>(contextFunc);
            }
        }

        /// <summary>
        /// Three-argument closure for the declaring-type-attribute strategy. It has the same shape
        /// as FieldAttributeGetClosure but a different builder method.
        /// </summary>
        [Serializable]
        internal class DeclaringTypeGetClosure : OptimizedClosures.FSharpFunc<Contexts.IRModuleBuildingContext, FSharpOption<Constructs.IRValue>, FieldInfo, FSharpOption<Constructs.IRValue>>
        {
            /// <summary>
            /// Passed on unchanged to TryBuildFromDeclaringTypeAttributes on every invocation.
            /// </summary>
            public FSharpFunc<FSharpExpr, Constructs.IRValue> ExprToValueFunc;
            public IRFieldGetBuilder FieldGetBuilder;

            internal DeclaringTypeGetClosure(FSharpFunc<FSharpExpr, Constructs.IRValue> exprToValueFunc, IRFieldGetBuilder fieldGetBuilder)
            {
                ExprToValueFunc = exprToValueFunc;
                FieldGetBuilder = fieldGetBuilder;
            }

            /// <summary>
            /// Both the direct three-argument call and the partial application reached through the
            /// curried chain end in this method.
            /// </summary>
            public override FSharpOption<Constructs.IRValue> Invoke(Contexts.IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irObject, FieldInfo field)
            {
                return FieldGetBuilder.TryBuildFromDeclaringTypeAttributes(ExprToValueFunc, context, irObject, field);
            }
        }

        /// <summary>
        /// Final stage of the declaring-type chain, with the same behavior as FieldAttributeInvoker.
        /// </summary>
        [Serializable]
        internal class DeclaringTypeInvoker<TField> : FSharpFunc<TField, FSharpOption<Constructs.IRValue>> where TField : FieldInfo
        {
            public FSharpFunc<FieldInfo, FSharpOption<Constructs.IRValue>> FieldFunc;

            internal DeclaringTypeInvoker(FSharpFunc<FieldInfo, FSharpOption<Constructs.IRValue>> fieldFunc)
            {
                FieldFunc = fieldFunc;
            }

            public override FSharpOption<Constructs.IRValue> Invoke(TField field)
            {
                return FieldFunc.Invoke(field);
            }
        }

        /// <summary>
        /// Applies the IR object option and wraps the resulting field function in a
        /// DeclaringTypeInvoker, so its parameter is typed as TField.
        /// </summary>
        [Serializable]
        internal class DeclaringTypeOptionToFieldFunc<TField> : FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpOption<Constructs.IRValue>>> where TField : FieldInfo
        {
            public FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpOption<Constructs.IRValue>>> OptionFunc;

            internal DeclaringTypeOptionToFieldFunc(FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpOption<Constructs.IRValue>>> optionFunc)
            {
                OptionFunc = optionFunc;
            }

            /// <summary>
            /// A new invoker is made per call, so different object options produce separate field
            /// functions.
            /// </summary>
            public override FSharpFunc<TField, FSharpOption<Constructs.IRValue>> Invoke(FSharpOption<Constructs.IRValue> irObject)
            {
                FSharpFunc<FieldInfo, FSharpOption<Constructs.IRValue>> fieldFunc = OptionFunc.Invoke(irObject);
                return new DeclaringTypeInvoker<TField>(fieldFunc);
            }
        }

        /// <summary>
        /// Accepts a TContext, forwards it as its base type to the declaring-type closure, and
        /// returns the next stage of the chain.
        /// </summary>
        [Serializable]
        internal class DeclaringTypeContextToOptionFunc<TContext, TField> : FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpOption<Constructs.IRValue>>>> where TContext : Contexts.IRModuleBuildingContext where TField : FieldInfo
        {
            public FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpOption<Constructs.IRValue>>>> ContextFunc;

            internal DeclaringTypeContextToOptionFunc(FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpOption<Constructs.IRValue>>>> contextFunc)
            {
                ContextFunc = contextFunc;
            }

            public override FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpOption<Constructs.IRValue>>> Invoke(TContext context)
            {
                // Partial application of DeclaringTypeGetClosure; the context is held until the
                // object option and field are supplied.
                FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpOption<Constructs.IRValue>>> optionFunc = ContextFunc.Invoke(context);
                return new DeclaringTypeOptionToFieldFunc<TField>(optionFunc);
            }
        }

        /// <summary>
        /// Entry point of the declaring-type strategy, built in the same way as
        /// AttributeStrategyAdapter but ending in TryBuildFromDeclaringTypeAttributes.
        /// </summary>
        [Serializable]
        internal class DeclaringTypeStrategyAdapter<TContext, TField> : FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpOption<Constructs.IRValue>>>>> where TContext : Contexts.IRModuleBuildingContext where TField : FieldInfo
        {
            public IRFieldGetBuilder Builder;

            internal DeclaringTypeStrategyAdapter(IRFieldGetBuilder builder)
            {
                Builder = builder;
            }

            public override FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpOption<Constructs.IRValue>>>> Invoke(FSharpFunc<FSharpExpr, Constructs.IRValue> exprToValueFunc)
            {
                // DeclaringTypeGetClosure is made once per exprToValueFunc, and the result is
                // shared by every context, object and field later applied through the returned
                // chain.
                FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpOption<Constructs.IRValue>>>> contextFunc = new DeclaringTypeGetClosure(exprToValueFunc, Builder);
                return new DeclaringTypeContextToOptionFunc<TContext, TField>(contextFunc);
            }
        }

        /// <summary>
        /// Three-argument closure for the struct-field strategy; apart from the builder method it
        /// calls, it works like the other two closures.
        /// </summary>
        [Serializable]
        internal class StructFieldGetClosure : OptimizedClosures.FSharpFunc<Contexts.IRModuleBuildingContext, FSharpOption<Constructs.IRValue>, FieldInfo, FSharpOption<Constructs.IRValue>>
        {
            public FSharpFunc<FSharpExpr, Constructs.IRValue> ExprToValueFunc;
            public IRFieldGetBuilder Builder;

            internal StructFieldGetClosure(FSharpFunc<FSharpExpr, Constructs.IRValue> exprToValueFunc, IRFieldGetBuilder builder)
            {
                ExprToValueFunc = exprToValueFunc;
                Builder = builder;
            }

            /// <summary>
            /// Reached either by a direct three-argument call or through
            /// StructFieldContextToOptionFunc, which applies the context first.
            /// </summary>
            public override FSharpOption<Constructs.IRValue> Invoke(Contexts.IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irObject, FieldInfo field)
            {
                // The option from TryBuildStructField is returned unchanged to whichever stage
                // made the call.
                return Builder.TryBuildStructField(ExprToValueFunc, context, irObject, field);
            }
        }

        /// <summary>
        /// Last stage of the struct-field chain: it narrows the field parameter to TField and
        /// forwards it unchanged.
        /// </summary>
        [Serializable]
        internal class StructFieldInvoker<TField> : FSharpFunc<TField, FSharpOption<Constructs.IRValue>> where TField : FieldInfo
        {
            public FSharpFunc<FieldInfo, FSharpOption<Constructs.IRValue>> FieldFunc;

            internal StructFieldInvoker(FSharpFunc<FieldInfo, FSharpOption<Constructs.IRValue>> fieldFunc)
            {
                FieldFunc = fieldFunc;
            }

            public override FSharpOption<Constructs.IRValue> Invoke(TField field)
            {
                return FieldFunc.Invoke(field);
            }
        }

        /// <summary>
        /// Applies the IR object option to the partial application, then wraps the resulting field
        /// function in a StructFieldInvoker.
        /// </summary>
        [Serializable]
        internal class StructFieldOptionToFieldFunc<TField> : FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpOption<Constructs.IRValue>>> where TField : FieldInfo
        {
            public FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpOption<Constructs.IRValue>>> OptionFunc;

            internal StructFieldOptionToFieldFunc(FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpOption<Constructs.IRValue>>> optionFunc)
            {
                OptionFunc = optionFunc;
            }

            public override FSharpFunc<TField, FSharpOption<Constructs.IRValue>> Invoke(FSharpOption<Constructs.IRValue> irObject)
            {
                FSharpFunc<FieldInfo, FSharpOption<Constructs.IRValue>> fieldFunc = OptionFunc.Invoke(irObject);
                return new StructFieldInvoker<TField>(fieldFunc);
            }
        }

        /// <summary>
        /// Accepts a TContext and starts the struct-field chain; it is given the three-argument
        /// StructFieldGetClosure, or any function of the same curried shape.
        /// </summary>
        [Serializable]
        internal class StructFieldContextToOptionFunc<TContext, TField> : FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpOption<Constructs.IRValue>>>> where TContext : Contexts.IRModuleBuildingContext where TField : FieldInfo
        {
            public FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpOption<Constructs.IRValue>>>> ContextFunc;

            internal StructFieldContextToOptionFunc(FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpOption<Constructs.IRValue>>>> contextFunc)
            {
                ContextFunc = contextFunc;
            }

            public override FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpOption<Constructs.IRValue>>> Invoke(TContext context)
            {
                // Because ContextFunc is declared with the base context type, the call compiles
                // for any TContext permitted by the constraint.
                FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpOption<Constructs.IRValue>>> optionFunc = ContextFunc.Invoke(context);
                return new StructFieldOptionToFieldFunc<TField>(optionFunc);
            }
        }
    }
}
